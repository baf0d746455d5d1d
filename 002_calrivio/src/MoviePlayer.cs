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
        // Only the streaming-assets BinaryAssets folder is checked, while Play passes MovieName
        // unprefixed.
        string path = Application.streamingAssetsPath + "/BinaryAssets/" + MovieName;
        if (File.Exists(path))
        {
            return true;
        }

        return false;
    }
}
