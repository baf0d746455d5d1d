using UnityEngine;
using System.IO;

public class MoviePlayer : MonoBehaviour
{
    public string MovieName = "LOGO.mp4";
    public FullScreenMovieControlMode Mode = FullScreenMovieControlMode.Hidden;
    public bool AutoPlay = true;

    void Awake()
    {
        if (AutoPlay)
        {
            Play();
        }
    }

    public void Play()
    {
        if (IsMovieExist())
        {
            Handheld.PlayFullScreenMovie(MovieName, Color.black, Mode);
        }
        else
        {
            print("The movie, which named [" + MovieName + "], is not exist!");
        }
    }

    bool IsMovieExist()
    {
        // The streaming-assets root is checked, matching the path Play passes; on Android the
        // streaming assets are packed and cannot be checked with File.Exists.
        if (Application.platform == RuntimePlatform.Android)
        {
            return true;
        }
        string path = Application.streamingAssetsPath + "/" + MovieName;
        if (File.Exists(path))
        {
            return true;
        }

        return false;
    }
}
