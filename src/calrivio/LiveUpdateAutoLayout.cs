using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    /// <summary>
    /// Keeps a layout group current while children come and go. It counts the active RectTransforms
    /// under LayoutRoot each frame, and when the count changes it turns the group off for one
    /// frame, then back on.
    /// </summary>
    public class LiveUpdateAutoLayout : MonoBehaviour
    {
        public Transform LayoutRoot;
        private HorizontalOrVerticalLayoutGroup _layoutGroup;
        private int _recordCount;

        void Update()
        {
            if (_layoutGroup == null)
            {
                _layoutGroup = GetComponent<HorizontalOrVerticalLayoutGroup>();
            }

            if (_layoutGroup != null && gameObject.activeSelf && this.enabled)
            {
                int count = GetChildCount();
                if (count != _recordCount)
                {
                    _recordCount = count;
                    _layoutGroup.enabled = false;
                    StartCoroutine(RefreshLayout());
                }
            }
        }

        System.Collections.IEnumerator RefreshLayout()
        {
            yield return null;
            
            // Turning the group back on after the wait makes it lay out the changed children
            // again.
            _layoutGroup.enabled = true;
        }

        int GetChildCount()
        {
            if (LayoutRoot == null)
            {
                return 0;
            }

            // The count includes LayoutRoot's own RectTransform and leaves out inactive objects. A
            // null root counts as 0.
            RectTransform[] subs = LayoutRoot.GetComponentsInChildren<RectTransform>(false);
            
            return subs.Length;
        }
    }
}
