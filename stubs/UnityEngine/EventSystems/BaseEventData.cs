// Stand-in for Unity's UnityEngine.EventSystems.BaseEventData: the data of a UI event, handed to
// handlers by whoever drives the event.
namespace UnityEngine.EventSystems
{
    public class BaseEventData : AbstractEventData
    {
        readonly EventSystem m_EventSystem;
        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
        public EventSystem currentInputModule { get { return m_EventSystem; } }
        public GameObject selectedObject { get; set; }
    }
}
