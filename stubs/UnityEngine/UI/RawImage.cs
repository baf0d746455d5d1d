// Stand-in for Unity's UnityEngine.UI.RawImage: a texture and its uv rect, drawn as one quad.
namespace UnityEngine.UI
{
    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture { get { return m_Texture; } set { if (m_Texture == value) return; m_Texture = value; SetVerticesDirty(); SetMaterialDirty(); } }
        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }
        public override Texture mainTexture { get { return m_Texture != null ? m_Texture : base.mainTexture; } }

        public override void SetNativeSize()
        {
            // Unity rounds this size and first collapses anchorMax onto anchorMin.
            if (m_Texture != null) rectTransform.sizeDelta = new Vector2(m_Texture.width * m_UVRect.width, m_Texture.height * m_UVRect.height);
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            AddQuad(vh, rectTransform.rect, color, m_UVRect);
        }
    }
}
