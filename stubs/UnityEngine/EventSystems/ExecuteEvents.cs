// Stand-in for Unity's UnityEngine.EventSystems.ExecuteEvents: sends an event to the handlers of
// one GameObject (its active components that implement the handler interface).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, e) => h.OnPointerDown((PointerEventData)e); } }
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, e) => h.OnPointerUp((PointerEventData)e); } }
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, e) => h.OnPointerClick((PointerEventData)e); } }
        public static EventFunction<IBeginDragHandler> beginDragHandler { get { return (h, e) => h.OnBeginDrag((PointerEventData)e); } }
        public static EventFunction<IDragHandler> dragHandler { get { return (h, e) => h.OnDrag((PointerEventData)e); } }
        public static EventFunction<IEndDragHandler> endDragHandler { get { return (h, e) => h.OnEndDrag((PointerEventData)e); } }

        /// <summary>Calls functor on each handler of target; true when at least one handled it.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null) return false;
            var handlers = new List<T>();
            foreach (Component c in target.GetComponents<Component>())
                if (c is T h && (!(c is Behaviour b) || b.isActiveAndEnabled)) handlers.Add(h);
            foreach (T h in handlers)
            {
                try { functor(h, eventData); }
                catch (System.Exception ex) { Debug.LogException(ex); }
            }
            return handlers.Count > 0;
        }

        /// <summary>The first object from root upward that has a handler of T.</summary>
        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (Transform t = root != null ? root.transform : null; t != null; t = t.parent)
                foreach (Component c in t.GetComponents<Component>())
                    if (c is T && (!(c is Behaviour b) || b.isActiveAndEnabled)) return t.gameObject;
            return null;
        }
    }
}
