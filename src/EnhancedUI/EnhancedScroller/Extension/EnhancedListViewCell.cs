/*
 * Cell view whose refresh is handed to an onRefreshCellView callback set from outside. On recycle
 * the callback is dropped, so a pooled cell no longer calls back to its former owner. Any
 * UIWindowBehaviour on the cell is recycled manually as well.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LuaInterface;

namespace EnhancedUI.EnhancedScroller.Extension
{
    public class EnhancedListViewCell : EnhancedScrollerCellView
    {
        [HideInInspector]
        [NonSerialized]
        public UnityAction<GameObject> onRefreshCellView;
        [NoToLuaAttribute]

        public override void RefreshCellView()
        {
            if (null != onRefreshCellView)
            {
                onRefreshCellView(this.gameObject);
            }
        }

        [NoToLuaAttribute]
        public override void RecycleCellView()
        {
            onRefreshCellView = null;
            var script = base.GetComponent<UIWindowBehaviour>();
            if (null != script)
            {
                script.ManualRecycle();
            }
        }
    }
}
