/*
 * Marks each non-null entry of the public List as DontDestroyOnLoad once at Start, so those
 * objects survive scene changes.
 */
using UnityEngine;


//用于存放不需要销毁的对象，通过设定PrefabList来实现加载和资源的预先存放
[LuaInterface.NoToLuaAttribute]
public class DoNotDestroyList : MonoBehaviour
{
    public GameObject[] List;
    // Use this for initialization
    void Start()
    {
        if (List == null)
            return;

        foreach (GameObject obj in List)
        {
            if (obj)
                DontDestroyOnLoad(obj);
        }
    }
}
