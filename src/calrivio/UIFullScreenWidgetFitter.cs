using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Scales a UI widget laid out for StandardResolution to the real screen. Fit() applies the
    /// stretch at once; setting DoFit fits on the next frame (after CanvasUpdate seconds when
    /// WaitUntil is set). IsFitAll fits each child of Target instead of Target itself.
    /// </summary>
    public class UIFullScreenWidgetFitter : MonoBehaviour
    {
        public enum AlignMethod { Center, Min, Max }
        public enum StretchMethod { None, Fill, Cover, Inside }
        public enum IgnoreMethod { None, Width, Height }

        public bool IsFitAll = false;
        public Vector2 StandardResolution = new Vector2(1280, 720);
        public Vector2 AlignOffsetW = Vector2.zero;
        public Vector2 AlignOffsetH = Vector2.zero;
        public Transform Target;
        public float CanvasUpdate = 0f;
        public AlignMethod alignWidth = AlignMethod.Center;
        public AlignMethod alignHeight = AlignMethod.Center;
        public StretchMethod stretcher = StretchMethod.Cover;
        public IgnoreMethod ignorer = IgnoreMethod.None;
        public bool WaitUntil = false;
        public bool DoFit = false;

        private float m_FitTime = -1f;

        void Update()
        {
            if (!DoFit)
                return;
            if (m_FitTime < 0f)
                m_FitTime = Time.time + (WaitUntil ? CanvasUpdate : 0f);
            if (Time.time < m_FitTime)
                return;
            DoFit = false;
            m_FitTime = -1f;
            Fit();
        }

        public void Fit()
        {
            Transform t = Target != null ? Target : transform;
            if (!IsFitAll)
            {
                FitOne(t);
                return;
            }
            for (int i = 0; i < t.childCount; i++)
                FitOne(t.GetChild(i));
        }

        void FitOne(Transform t)
        {
            float w = ignorer == IgnoreMethod.Width ? 1f : Screen.width / StandardResolution.x;
            float h = ignorer == IgnoreMethod.Height ? 1f : Screen.height / StandardResolution.y;
            switch (stretcher)
            {
                case StretchMethod.None: w = h = 1f; break;
                case StretchMethod.Cover: w = h = Mathf.Max(w, h); break;
                case StretchMethod.Inside: w = h = Mathf.Min(w, h); break;
            }
            t.localScale = new Vector3(w, h, 1f);
            // The widget's overhang past the screen edge, in its standard units, placed by the
            // align methods: Min keeps its low edge at the screen's, Max its high edge.
            float ow = StandardResolution.x * (w - Screen.width / StandardResolution.x) / 2f;
            float oh = StandardResolution.y * (h - Screen.height / StandardResolution.y) / 2f;
            t.localPosition = new Vector3(Align(alignWidth, ow, AlignOffsetW), Align(alignHeight, oh, AlignOffsetH), t.localPosition.z);
        }

        static float Align(AlignMethod m, float overhang, Vector2 offset)
        {
            switch (m)
            {
                case AlignMethod.Min: return overhang + offset.x;
                case AlignMethod.Max: return -overhang + offset.y;
            }
            return 0f;
        }
    }
}
