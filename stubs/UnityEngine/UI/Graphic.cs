// Stand-in for Unity's UnityEngine.UI.Graphic: colour, material and raycast settings, its depth in
// the drawing order, and the mesh rebuild: a dirty graphic rebuilt (Rebuild, or
// Canvas.ForceUpdateCanvases) fills a VertexHelper with OnPopulateMesh, lets its mesh modifiers
// change it, and hands the vertices to its CanvasRenderer. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

    [RequireComponent(typeof(RectTransform)), RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour
    {
        static Material s_DefaultUI;
        static readonly HashSet<Graphic> s_Dirty = new HashSet<Graphic>();

        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        bool m_VertsDirty, m_MaterialDirty;

        public static Material defaultGraphicMaterial
        {
            get { return s_DefaultUI ?? (s_DefaultUI = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" }); }
        }

        public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer
        {
            get { CanvasRenderer cr = GetComponent<CanvasRenderer>(); return cr != null ? cr : gameObject.AddComponent<CanvasRenderer>(); }
        }

        /// <summary>The place in the drawing order among the active graphics under the same root; -1 when not drawn.</summary>
        public int depth
        {
            get
            {
                if (!IsActive()) return -1;
                int n = 0;
                // Counted here by walking the hierarchy from the root in order and counting the
                // active graphics met before this one; Unity reads it from the CanvasRenderer's
                // absoluteDepth instead.
                return FindDepth(transform.root, ref n);
            }
        }
        int FindDepth(Transform t, ref int n)
        {
            if (!t.gameObject.activeInHierarchy) return -1;
            foreach (Graphic g in t.GetComponents<Graphic>())
            {
                if (g == this) return n;
                if (g.IsActive()) n++;
            }
            for (int i = 0; i < t.childCount; i++)
            {
                int d = FindDepth(t.GetChild(i), ref n);
                if (d >= 0) return d;
            }
            return -1;
        }

        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set { if (m_Material == value) return; m_Material = value; SetMaterialDirty(); }
        }
        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return Texture2D.whiteTexture; } }

        public virtual void SetNativeSize() { }
        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// Does nothing in this stub; Unity's version marks the layout for rebuild.
        /// </summary>
        public virtual void SetLayoutDirty() { }
        /// <summary>
        /// Dirty graphics wait in a static set until Rebuild or RebuildDirty runs; Unity registers
        /// them with its canvas update loop, so here nothing rebuilds on its own.
        /// </summary>
        public virtual void SetVerticesDirty() { m_VertsDirty = true; s_Dirty.Add(this); }
        public virtual void SetMaterialDirty() { m_MaterialDirty = true; s_Dirty.Add(this); }

        public virtual void Rebuild(CanvasUpdate update)
        {
            if (update != CanvasUpdate.PreRender) return;
            if (m_VertsDirty) { UpdateGeometry(); m_VertsDirty = false; }
            if (m_MaterialDirty) { UpdateMaterial(); m_MaterialDirty = false; }
        }
        /// <summary>Rebuilds every dirty graphic that is active (Canvas.ForceUpdateCanvases).</summary>
        internal static void RebuildDirty()
        {
            var list = new List<Graphic>(s_Dirty);
            s_Dirty.Clear();
            foreach (Graphic g in list) if (g != null && g.IsActive()) g.Rebuild(CanvasUpdate.PreRender);
        }

        protected virtual void UpdateGeometry()
        {
            var vh = new VertexHelper();
            OnPopulateMesh(vh);
            foreach (Component c in GetComponents<Component>())
                if (c is IMeshModifier m && (!(c is Behaviour b) || b.enabled)) m.ModifyMesh(vh);
            var stream = new List<UIVertex>();
            vh.GetUIVertexStream(stream);
            // Hands a triangle stream to SetVertices; Unity fills a Mesh and passes it with
            // SetMesh.
            canvasRenderer.SetVertices(stream);
        }
        protected virtual void UpdateMaterial()
        {
            canvasRenderer.materialCount = 1;
            canvasRenderer.SetMaterial(materialForRendering, 0);
            canvasRenderer.SetTexture(mainTexture);
        }
        /// <summary>A quad over the rect, in this graphic's colour.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform != null ? rectTransform.rect : new Rect();
            vh.Clear();
            AddQuad(vh, r, color, new Rect(0f, 0f, 1f, 1f));
        }
        internal static void AddQuad(VertexHelper vh, Rect r, Color32 c, Rect uv)
        {
            int i = vh.currentVertCount;
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(uv.xMin, uv.yMin));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(uv.xMin, uv.yMax));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(uv.xMax, uv.yMax));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(uv.xMax, uv.yMin));
            vh.AddTriangle(i, i + 1, i + 2);
            vh.AddTriangle(i + 2, i + 3, i);
        }

        protected override void OnEnable() { SetAllDirty(); }
        protected override void OnDisable() { s_Dirty.Remove(this); CanvasRenderer cr = GetComponent<CanvasRenderer>(); if (cr != null) cr.Clear(); }
        protected override void OnRectTransformDimensionsChange() { SetVerticesDirty(); }
    }
}
