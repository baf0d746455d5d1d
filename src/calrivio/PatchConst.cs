/*
 * Serializable asset that stores three version strings, which default to "1", and three record or
 * directory strings, which default to empty.
 */
using UnityEngine;

namespace calrivio
{
    [System.Serializable]
    public class PatchConst : ScriptableObject
    {
        [SerializeField]
        public string AssetVersion = "1";
        [SerializeField]
        public string AppMinVersion = "1";
        [SerializeField]
        public string LauncherVersion = "1";
        [HideInInspector, SerializeField]
        public string RecordAssetFile = string.Empty;
        [SerializeField]
        public string BranchVerDir = string.Empty;        
        [SerializeField]
        public string RecordCSharpMD5 = string.Empty;
    }
}
