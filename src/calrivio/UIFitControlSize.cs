/*
 * Sizes AffectTarget from this RectTransform's sizeDelta plus Padding and the summed sizeDelta of
 * the extra rects, rerunning on enable and whenever this rect changes size. CanvasScalerAdjuster
 * separately picks a CanvasScaler's match axis from the screen aspect, once at Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace calrivio
{
    [AddComponentMenu("UI/FitControlSize (calrivio)")]
    public class UIFitControlSize : UIBehaviour
    {
        public RectTransform AffectTarget;
        public RectTransform[] addOtherSourceRects ;

        public float EffectTargetDefaultWidth;
        public float EffectTargetDefaultHeight;
        public float m_maxWidth = -1f;
        public float m_maxHeight = -1f;
        public float m_minWidth = -1f;
        public float m_minHeight = -1f;
        public Vector2 Padding;

        Vector2 otherVecs = new Vector2();
        public void CalcFitSize()
        {
            if (!enabled) return;
            if (null == AffectTarget) return;
            RectTransform rt = GetComponent<RectTransform>();
            if (null == rt) return;

            // 需要加入其他额外的条件框的尺寸
            otherVecs = Vector2.zero;
            RectTransform otherRect = null;
            if (null!=addOtherSourceRects && addOtherSourceRects.Length>0)
            {
                for (int i=0;i<addOtherSourceRects.Length;i++)
                {
                    otherRect = addOtherSourceRects[i];
                    otherVecs += otherRect.sizeDelta;
                }
            }

            float sourceWidth = rt.sizeDelta.x;
            float sourceHeight=rt.sizeDelta.y;
            Vector2 fittedSize =  rt.sizeDelta + Padding + otherVecs;
            // The minimum is a threshold, not a floor: at or below it, the default size replaces
            // the fitted one. Example: size (100, 40), Padding (20, 10), extras (30, 0) and
            // maximum width 120 give fitted (150, 50) and final (120, 50).
            float targetWidth = sourceWidth> m_minWidth ? fittedSize.x : EffectTargetDefaultWidth;
            float targetHeight= sourceHeight>m_minHeight ? fittedSize.y : EffectTargetDefaultHeight;
            // A maximum of -1 leaves that axis unclamped.
            if (m_maxWidth != -1 && targetWidth > m_maxWidth) targetWidth = m_maxWidth;
            if (m_maxHeight != -1 && targetHeight > m_maxHeight) targetHeight = m_maxHeight;
            AffectTarget.sizeDelta = new Vector2(targetWidth, targetHeight);
        }
        protected override void OnRectTransformDimensionsChange()
        {
            base.OnRectTransformDimensionsChange();
            CalcFitSize();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            CalcFitSize();
        }
    }

    public class CanvasScalerAdjuster : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {
            UnityEngine.UI.CanvasScaler cs = GetComponent<UnityEngine.UI.CanvasScaler>();
            if (null!=cs)
            {
                
                Vector2 refRes = cs.referenceResolution;
                float cw = Screen.width;
                float ch = Screen.height;
                // 0 matches width and 1 matches height. A 2400x1080 screen against a 1920x1080
                // reference is wider, so width is matched.
                cs.matchWidthOrHeight = ((cw / ch) > (refRes.x / refRes.y)) ? 0 : 1;
            }
        }
    }
}
