using UnityEngine;

/// <summary>
/// The client's handle on the Android side: the Unity player's activity, through which the SDK
/// bridges call the Java methods the activity defines. Null where no Java side answers.
/// </summary>
public static class calrivioLuaAndroid
{
    private static AndroidJavaObject m_Activity;

    public static object unityPlayerActivity
    {
        get
        {
            if (m_Activity == null)
            {
                using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    m_Activity = player.GetStatic<AndroidJavaObject>("currentActivity");
                }
            }
            return m_Activity;
        }
    }
}
