// Stand-in for Unity's UnityEngine.UI.Mask: its settings; children are not clipped here.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Mask : UIBehaviour
    {
        [SerializeField] bool m_ShowMaskGraphic = true;
        /// <summary>
        /// Unlike Unity's setter, this one doesn't mark the Graphic's material dirty.
        /// </summary>
        public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; } }
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
    }
}
