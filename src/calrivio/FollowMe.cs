/*
 * Each LateUpdate, places an object at an offset from a target transform and can scale it by its
 * distance from the main camera. The target is a directly assigned Transform or, when that is
 * null, the view of an entity found by EntityId through EntityManager, with the lookup cached. Get
 * attaches the component on demand. OnRecycle clears the target, offset and id, so a pooled
 * instance starts with no target.
 */
using UnityEngine;

namespace calrivio
{
    public class FollowMe : IRecyclableComponent
    {
        public Transform WorldTransform;
        public Vector3 WorldOffset;
        public bool AutoScale = true;
        public long  EntityId;
        EntityViewComponent m_cachedEntityView;

        public Transform worldTransform
        {
            get
            {
                if (null != WorldTransform)
                {
                    return WorldTransform;
                }

                // EntityId 0 means there is no entity, so this returns the null WorldTransform.
                if (EntityId == 0)
                {
                    return WorldTransform;
                }

                // The cached view is reused only while it still carries the same EntityId. A
                // changed id, or a view that now holds another entity, triggers a new lookup.
                if (null != m_cachedEntityView && m_cachedEntityView.EntityId == EntityId 
                    && null != m_cachedEntityView.gameObject)
                {
                    return m_cachedEntityView.transform;
                }

                m_cachedEntityView = TSingleton<EntityManager>.Me.GetEntityViewComponent(EntityId) as EntityViewComponent;
                if (null == m_cachedEntityView)
                {
                    return null;
                }

                return m_cachedEntityView.transform;
            }
        }

        void LateUpdate()
        {
            UpdatePosition();
            if (AutoScale)
            {
                AutoScaleName();
            }
        }

        void AutoScaleName()
        {
            if (null == this.gameObject)
            {
                return;
            }

            var cameraObj = CameraController.mainCamera;
            if (null == cameraObj)
            {
                return;
            }

            // Scale grows linearly with distance: 10 units away gives 1 and 25 units gives 2.5. A
            // distance of 0 gives scale 0.
            float distance = (Vector3.Distance(cameraObj.transform.position, transform.position));
            float currentScale = 0.0f;
            if (distance > 0)
            {
                currentScale = distance / 10.0f;
            }

            transform.localScale = new Vector3(currentScale, currentScale, currentScale);
        }

        void UpdatePosition()
        {
            Transform t = worldTransform;
            Vector3 wpos = Vector3.zero;
            if (t != null)
            {
                wpos = worldTransform.TransformPoint(WorldOffset);
                transform.position = wpos;
            }
        }

        public static FollowMe Get(GameObject obj)
        {
            FollowMe fm = obj.GetComponent<FollowMe>();
            if (null == fm)
            {
                fm = obj.AddComponent<FollowMe>();
            }
            return fm;
        }

        void OnDisable()
        {
            m_cachedEntityView = null;
        }

        protected override void OnRecycle()
        {
            WorldTransform = null;
            m_cachedEntityView = null;
            WorldOffset=Vector3.zero;
            EntityId = 0;
        }
    }
}
