// Stand-in for Unity's UnityEngine.EventSystems.BaseEventData: the data of a UI event, handed to
// handlers by whoever drives the event.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
    }
}
