// Stand-in for Unity's UnityEngine.Video.VideoPlayer: the component and its event delegate types;
// it plays nothing.
namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
    }
}
