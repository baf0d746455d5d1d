// Stand-in for Unity's UnityEngine.UI.Selectable: the interactable flag and the target graphic of
// the UI controls; no transitions are drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        [SerializeField] bool m_Interactable = true;
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }

        /// <summary>Interactable, and no CanvasGroup above turns interaction off.</summary>
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.interactable) return false;
                if (g != null && g.ignoreParentGroups) break;
            }
            return true;
        }
    }
}
