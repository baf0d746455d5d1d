// Stand-in for Unity's UnityEngine.UI.Image: sprite and fill settings, held as set; its mesh is
// the Graphic's quad.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }

        static Material s_ETC1DefaultUI;
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;

        public static Material defaultETC1GraphicMaterial
        {
            get { return s_ETC1DefaultUI ?? (s_ETC1DefaultUI = new Material(Shader.Find("UI/DefaultETC1")) { name = "Default UI Material ETC1" }); }
        }

        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite == value) return; m_Sprite = value; SetAllDirty(); } }
        public Sprite overrideSprite { get; set; }
        /// <summary>
        /// These are only stored; unlike Unity, which shapes the mesh by them, this stub always
        /// draws the plain Graphic quad.
        /// </summary>
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
        public bool fillClockwise { get; set; } = true;
        public int fillOrigin { get; set; }
        public bool fillCenter { get; set; } = true;
        public bool preserveAspect { get; set; }
        public override Texture mainTexture { get { Sprite s = overrideSprite ?? m_Sprite; return s != null && s.texture != null ? s.texture : base.mainTexture; } }

        public override void SetNativeSize()
        {
            if (m_Sprite == null) return;
            rectTransform.sizeDelta = m_Sprite.rect.size;
        }
    }
}
