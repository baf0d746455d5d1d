using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Decides which entity views are shown: around the main player, the nearest MaxShowActorNum
    /// views within maxShowActorDist are shown and the others hidden (pets too when HidePet), and
    /// the nearest maxShowEffectNum shown views keep their effects. It refreshes every
    /// refreshHideInterval seconds from BackgroundWorker; Lua sets its limits.
    /// </summary>
    public class EntityVisibilityManager : MonoBehaviour
    {
        public static EntityVisibilityManager Me;

        public float refreshSkipInterval = 0.5f;
        public float refreshHideInterval = 0.5f;
        public float refreshMaxShowActorNumInterval = 1f;
        public float ignoreRefreshMaxShowActorNumInterval = 5f;
        public float refreshEffectLODInterval = 1f;
        public float ignoreEffectLODInterval = 5f;
        public int maxShowWingNum = 10;
        public int maxShowTreasureNum = 10;
        public int maxShowEffectNum = 10;
        public int maxShowTitleNum = 20;
        public float maxShowActorDist = 30f;
        public float maxShowWingDist = 20f;
        public float maxShowTreasureDist = 20f;
        public float showTitleDist = 15f;
        public float hideTitleDist = 20f;
        public bool showSkipTitle;
        public bool showSkipShadowQuad;
        public int MaxShowActorNum = 30;
        public bool HidePet;

        private float m_NextRefreshTime;
        private List<KeyValuePair<float, EntityView>> m_Views = new List<KeyValuePair<float, EntityView>>();

        void Awake()
        {
            if (Me == null)
            {
                Me = this;
            }
        }

        void OnDestroy()
        {
            if (Me == this)
            {
                Me = null;
            }
        }

        /// <summary>
        /// Whether an entity created now at newCreatePos starts shown: the main player always; a
        /// pet not while HidePet; others when near enough and the shown count is under the limit.
        /// </summary>
        public bool InitEntityCreateVisiable(long entityId, Vector3 newCreatePos, int entityType, int entitySubType)
        {
            long playerId = EntityManager.Me.GetPlayerId();
            if (entityId == playerId)
            {
                return true;
            }
            if (HidePet && entityType == (int)EntityType.tEntity_Class_Pet)
            {
                return false;
            }
            EntityView player = EntityView.GetEntityView(playerId);
            if (player == null)
            {
                return true;
            }
            int shown = 0;
            foreach (GameObject go in EntityManager.Me.GetAllEntities())
            {
                EntityView view = EntityView.GetEntityViewFromGameObject(go);
                if (view != null && view != player && view.Visiable)
                {
                    ++shown;
                }
            }
            return shown < MaxShowActorNum && Vector3.Distance(player.position, newCreatePos) <= maxShowActorDist;
        }

        /// <summary>Refreshes the shown views of the current manager, if there is one.</summary>
        public static void UpdateVisibility()
        {
            if (Me != null && Me.isActiveAndEnabled && Time.time >= Me.m_NextRefreshTime)
            {
                Me.m_NextRefreshTime = Time.time + Me.refreshHideInterval;
                Me.Refresh();
            }
        }

        public void Refresh()
        {
            long playerId = EntityManager.Me.GetPlayerId();
            EntityView player = EntityView.GetEntityView(playerId);
            m_Views.Clear();
            foreach (GameObject go in EntityManager.Me.GetAllEntities())
            {
                EntityView view = EntityView.GetEntityViewFromGameObject(go);
                if (view == null || view == player)
                {
                    continue;
                }
                float dist = player != null ? Vector3.Distance(player.position, view.position) : 0f;
                m_Views.Add(new KeyValuePair<float, EntityView>(dist, view));
            }
            m_Views.Sort((a, b) => a.Key.CompareTo(b.Key));

            int shown = 0;
            foreach (var item in m_Views)
            {
                EntityView view = item.Value;
                bool pet = view.Property.EntityType == (int)EntityType.tEntity_Class_Pet;
                bool show = !(HidePet && pet) && item.Key <= maxShowActorDist && shown < MaxShowActorNum;
                view.Culled = !show;
                if (show)
                {
                    view.SetEffectsVisiable(shown < maxShowEffectNum);
                    ++shown;
                }
            }
            m_Views.Clear();
        }
    }
}
