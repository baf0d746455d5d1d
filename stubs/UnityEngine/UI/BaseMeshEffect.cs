// Stand-in for Unity's UnityEngine.UI.BaseMeshEffect: the base of the mesh modifiers that work
// on the real vertex lists of the Graphic beside them.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        Graphic m_Graphic;
        protected Graphic graphic { get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); } }

        protected override void OnEnable() { if (graphic != null) graphic.SetVerticesDirty(); }
        protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); }

        public virtual void ModifyMesh(Mesh mesh)
        {
            using (var vh = new VertexHelper(mesh))
            {
                ModifyMesh(vh);
                vh.FillMesh(mesh);
            }
        }
        public abstract void ModifyMesh(VertexHelper vh);
    }
}
