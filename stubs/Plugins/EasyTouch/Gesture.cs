// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.Gesture: the data of a touch gesture, handed to
// listeners by whoever drives the touches.
namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
    }
}
