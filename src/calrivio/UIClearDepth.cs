/*
 * Keeps a static list of enabled instances and, on every enable or disable, shows only the one
 * with the highest render depth. All the others are culled. While any instance still has a
 * negative depth, all instances are drawn and LateUpdate retries until depths are set. A static
 * flag blocks re-entry while an adjustment is running.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace calrivio
{
    [AddComponentMenu("UI/ClearDepth (calrivio)")]
    public class UIClearDepth : MaskableGraphic
    {
        /// <summary>
		/// List of active filters.
		/// 已激活Widget列表
		/// </summary>
		private static List<UIClearDepth> ACTIVE_LIST = new List<UIClearDepth>();
        /// <summary>
        /// 控制激活中的同一层面元素调整正在进行中
        /// </summary>
        protected static bool ActiveElementAdjusting = false;
        /// <summary>
        /// Set while some enabled instance has no render depth assigned yet.
        /// </summary>
        private static bool DepthPending = false;

        protected override void OnEnable()
        {
            // The instance is added before ActiveTopElement runs, so a newly enabled element takes
            // part in the depth comparison.
            ACTIVE_LIST.Add(this);
            base.OnEnable();
            ActiveTopElement();
        }

        protected override void OnDisable()
        {
            ACTIVE_LIST.Remove(this);
            base.OnDisable();
            ActiveTopElement();
        }

        protected virtual void LateUpdate()
        {
            if (DepthPending)
            {
                ActiveTopElement();
            }
        }

        public static void ActiveTopElement()
        {
            if (ActiveElementAdjusting)
            {
                return;
            }
            if (ACTIVE_LIST.Count == 0)
            {
                return;
            }
            ActiveElementAdjusting = true;
            // A negative depth means the instance has not been placed yet. The flag set here makes
            // every instance's LateUpdate call this method again.
            DepthPending = ACTIVE_LIST.Exists(cd => cd.depth < 0);
            if (DepthPending)
            {
                // Depths are assigned only after the canvas has been rebuilt; draw all and evaluate again later.
                foreach (UIClearDepth cd in ACTIVE_LIST)
                {
                    cd.canvasRenderer.cull = false;
                }
                ActiveElementAdjusting = false;
                return;
            }
            ACTIVE_LIST.Sort((UIClearDepth cd0, UIClearDepth cd1) =>
                {
                    // Sorts by descending depth, so index 0 holds the front-most element, which
                    // stays visible while every other entry is culled.
                    return cd1.depth.CompareTo(cd0.depth);
                }
            );
            ACTIVE_LIST[0].canvasRenderer.cull = false;
            for (int i = 1; i < ACTIVE_LIST.Count; i++)
            {
                ACTIVE_LIST[i].canvasRenderer.cull = true;
            }
            ActiveElementAdjusting = false;
        }
    }
}
