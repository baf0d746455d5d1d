// Stand-in for Unity's UnityEngine.UI.Outline: four shadow passes, one per diagonal.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Outline : Shadow
    {
        protected Outline() { }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            int start = 0, end = verts.Count;
            float x = effectDistance.x, y = effectDistance.y;
            ApplyShadowZeroAlloc(verts, effectColor, start, end, x, y);
            start = end; end = verts.Count;
            ApplyShadowZeroAlloc(verts, effectColor, start, end, x, -y);
            start = end; end = verts.Count;
            ApplyShadowZeroAlloc(verts, effectColor, start, end, -x, y);
            start = end; end = verts.Count;
            ApplyShadowZeroAlloc(verts, effectColor, start, end, -x, -y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }
    }
}
