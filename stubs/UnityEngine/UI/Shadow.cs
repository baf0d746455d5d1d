// Stand-in for Unity's UnityEngine.UI.Shadow: a mesh effect on the real vertex lists.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Shadow : BaseMeshEffect
    {
        [SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);
        [SerializeField] bool m_UseGraphicAlpha = true;

        protected Shadow() { }

        public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; if (graphic != null) graphic.SetVerticesDirty(); } }
        public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; if (graphic != null) graphic.SetVerticesDirty(); } }
        public bool useGraphicAlpha { get { return m_UseGraphicAlpha; } set { m_UseGraphicAlpha = value; if (graphic != null) graphic.SetVerticesDirty(); } }

        /// <summary>
        /// For each vertex in [start, end): appends an untouched copy, then moves the vertex by (x, y)
        /// and gives it the shadow colour (its alpha scaled by the vertex's own when useGraphicAlpha).
        /// </summary>
        protected void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
        {
            int needed = verts.Count + end - start;
            if (verts.Capacity < needed) verts.Capacity = needed;
            for (int i = start; i < end; ++i)
            {
                UIVertex vt = verts[i];
                verts.Add(vt);
                Vector3 v = vt.position;
                v.x += x;
                v.y += y;
                vt.position = v;
                Color32 c = color;
                if (m_UseGraphicAlpha) c.a = (byte)(c.a * verts[i].color.a / 255);
                vt.color = c;
                verts[i] = vt;
            }
        }
        protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
        {
            ApplyShadowZeroAlloc(verts, color, start, end, x, y);
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var output = new List<UIVertex>();
            vh.GetUIVertexStream(output);
            ApplyShadow(output, effectColor, 0, output.Count, effectDistance.x, effectDistance.y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(output);
        }
    }
}
