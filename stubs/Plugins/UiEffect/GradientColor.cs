// Stand-in for the UiEffect plug-in's UiEffect.GradientColor: a mesh effect that tints each vertex
// by its place in the mesh's bounds (or, with splitTextGradient, in its own glyph quad): bottom to
// top, then left to right, each shifted by its offset; the two tints multiply the vertex colour.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UiEffect
{
    [AddComponentMenu("UI/Effects/Gradient Color")]
    public class GradientColor : BaseMeshEffect
    {
        public Color colorTop = Color.white;
        public Color colorBottom = Color.white;
        public Color colorLeft = Color.white;
        public Color colorRight = Color.white;
        [Range(-1f, 1f)] public float gradientOffsetVertical;
        [Range(-1f, 1f)] public float gradientOffsetHorizontal;
        public bool splitTextGradient;

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive() || vh.currentVertCount == 0) return;
            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            Rect bounds = Bounds(verts, 0, verts.Count);
            for (int i = 0; i < verts.Count; i++)
            {
                if (splitTextGradient && i % 6 == 0) bounds = Bounds(verts, i, Mathf.Min(6, verts.Count - i));
                UIVertex v = verts[i];
                float x = bounds.width > 0f ? (v.position.x - bounds.xMin) / bounds.width : 0f;
                float y = bounds.height > 0f ? (v.position.y - bounds.yMin) / bounds.height : 0f;
                Color tint = Color.Lerp(colorBottom, colorTop, y + gradientOffsetVertical) * Color.Lerp(colorLeft, colorRight, x + gradientOffsetHorizontal);
                v.color = (Color)v.color * tint;
                verts[i] = v;
            }
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }

        static Rect Bounds(List<UIVertex> verts, int start, int count)
        {
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            for (int i = start; i < start + count; i++)
            {
                Vector3 p = verts[i].position;
                minX = Mathf.Min(minX, p.x); maxX = Mathf.Max(maxX, p.x);
                minY = Mathf.Min(minY, p.y); maxY = Mathf.Max(maxY, p.y);
            }
            return Rect.MinMaxRect(minX, minY, maxX, maxY);
        }
    }
}
