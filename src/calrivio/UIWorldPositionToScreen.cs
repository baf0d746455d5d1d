/*
 * Each LateUpdate, pins a UI element over a world point. The point comes from an explicit
 * transform, otherwise from the entity view found by EntityId, otherwise from Position, and
 * WorldOffset is added to it. The scene camera projects the point to screen space, and the UI
 * camera maps it back into the parent's local space, where ScreenOffset is added. Updates are
 * skipped while the whole-pixel screen position is unchanged, and recycling resets the targets so
 * the component can be reused.
 */
namespace calrivio {
    using System;
    using UnityEngine;

    public class UIWorldPositionToScreen : IRecyclableComponent
    {
        public UnityEngine.Vector3 Position = Vector3.zero;
        public UnityEngine.Transform WorldTransform;
        public UnityEngine.Camera UICamera;
        public UnityEngine.Vector3 WorldOffset;
        public UnityEngine.Vector3 ScreenOffset;
        public Int64 EntityId;

        private UnityEngine.Camera m_sceneCamera;
        /// <summary>
        /// Falls back to the controller's main camera until one is assigned. A null assignment
        /// makes the next read fall back again.
        /// </summary>
        public UnityEngine.Camera SceneCamera {
            get {
                if (null == m_sceneCamera) {
                    m_sceneCamera = CameraController.mainCamera;
                }
                return m_sceneCamera;
            }
            set {
                m_sceneCamera = value;
            }
        }
        public static UIWorldPositionToScreen Get(GameObject obj)
        {
            UIWorldPositionToScreen worldPosToScreen = obj.GetComponent<UIWorldPositionToScreen>();
            if (null == worldPosToScreen)
            {
                worldPosToScreen = obj.AddComponent<UIWorldPositionToScreen>();
            }
            return worldPosToScreen;
        }

        private EntityViewComponent m_cachedEntityView;
        /// <summary>
        /// An explicit WorldTransform takes priority. With EntityId 0 the result is null. The
        /// cached entity view is reused only while its id matches and its GameObject still exists;
        /// otherwise it is fetched again from the entity manager.
        /// </summary>
        public UnityEngine.Transform worldTransform {
            get {
                if (null != WorldTransform) {
                    return WorldTransform;
                }
                if (0 == EntityId) {
                    return WorldTransform;
                }
                if (null != m_cachedEntityView && m_cachedEntityView.EntityId == EntityId && null != m_cachedEntityView.gameObject) {
                    return m_cachedEntityView.transform;
                }
                m_cachedEntityView = EntityManager.Me.GetEntityViewComponent(EntityId) as EntityViewComponent;
                if (null == m_cachedEntityView) {
                    return null;
                }
                return m_cachedEntityView.transform;
            }
        }

        private UnityEngine.Vector2Int m_LastScreenPostion;

        void UpdatePosition()
        {
            
            if (null == UICamera || null == SceneCamera)
            {
                return;
            }

            var wt = worldTransform;
            var newPostion = Vector3.zero;
            if (null != wt) {
                newPostion = wt.position;
            } else {
                newPostion = Position;
            }
            newPostion += WorldOffset;

            Vector3 viewPortPoint = SceneCamera.WorldToScreenPoint(newPostion);
            // A negative z means the point is behind the camera. The element is moved far off to
            // the side, and the last position is set to a sentinel so the next visible frame
            // always updates.
            if (viewPortPoint.z < 0)
            {
                transform.localPosition = new Vector3(5000f, 0f, 0f);
                m_LastScreenPostion = new Vector2Int(int.MinValue, int.MinValue);
                return;
            }
            // Screen coordinates are truncated to whole pixels: (640.7, 360.2) and (640.9, 360.4)
            // both give (640, 360), so the second frame does no work.
            if ((int)viewPortPoint.x == m_LastScreenPostion.x && (int)viewPortPoint.y == m_LastScreenPostion.y) {
                return;
            }
            m_LastScreenPostion = new Vector2Int((int)viewPortPoint.x, (int)viewPortPoint.y);

            // The screen point keeps the scene camera's depth. The element's parent must not be
            // null, because the result is converted into its local space.
            var p = UICamera.ScreenToWorldPoint(viewPortPoint);

            Vector3 localPosition = transform.parent.InverseTransformPoint(p);

            localPosition.x += ScreenOffset.x;
            localPosition.y += ScreenOffset.y;
            localPosition.z = 0;
            transform.localPosition = localPosition;
        }

        private void LateUpdate()
        {
            UpdatePosition();
        }

        void OnDisable()
        {
            // Resets the last-pixel key so the first update after re-enable recomputes the
            // position, and drops the cached entity view.
            m_LastScreenPostion = Vector2Int.zero;
            m_cachedEntityView = null;
        }

        protected override void OnRecycle()
        {
            WorldTransform = null;
            UICamera = null;
            WorldOffset = Vector3.zero;
            ScreenOffset = Vector3.zero;
            EntityId = 0;
            m_cachedEntityView = null;
            m_sceneCamera = null;
            m_LastScreenPostion = Vector2Int.zero;
        }
    }
}
