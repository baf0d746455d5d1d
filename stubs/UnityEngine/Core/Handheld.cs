// Stand-in for Unity's UnityEngine.Handheld: there is no device screen, so a full-screen movie
// is not shown; the call returns at once, as it does when the movie ends.
namespace UnityEngine
{
    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }

    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            return true;
        }
    }
}
