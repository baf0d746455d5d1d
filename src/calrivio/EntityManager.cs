/*
 * Keeps a registry of live entity GameObjects keyed by id, a static map of lightweight tiny
 * entities, and a pool of deactivated monster views waiting to be reused. Destroying a view either
 * shuts it down fully or, for a monster with a resource id and an attached skeleton while the
 * cache is open, deactivates it and queues it with a timestamp. RecreateEntityView later takes a
 * matching pooled view back out by resource id, model flag and layer. UpdateEntityViewCache
 * releases the oldest pooled views once they have waited long enough, and the allowed wait shrinks
 * as the pool grows. Registry size also sets or clears bit 0 of EntityView.CrowdedTogetherFlag.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace calrivio
{
    public class EntityManager : TSingleton<EntityManager>
    {
        /// <summary>
        /// Static, so one map is shared by every instance; keyed by entity id, with an initial
        /// capacity of 64.
        /// </summary>
        public static Dictionary<long, TinyEntityObject> TinyEntityMap = new Dictionary<long, TinyEntityObject>(64);

        /// <summary>
        /// Registry of live entities by id; a duplicate id is rejected rather than replaced.
        /// </summary>
        private Dictionary<long, GameObject> m_Entities = new Dictionary<long, GameObject>();

        /// <summary>
        /// Zero means no main player; RemoveEntity and DestroyAllEntity reset it when that id goes
        /// away.
        /// </summary>
        private long m_PlayerId = 0;
        /// <summary>
        /// Pool size above which every pooled view gets only the minimum 5-second wait.
        /// </summary>
        private int MaxRecycleCount = 30;
        /// <summary>
        /// Seconds a pooled view may wait when the pool is nearly empty, scaled down linearly as
        /// the pool fills.
        /// </summary>
        private int MaxCacheTime = 300;
        /// <summary>
        /// Start time of the last cache pass, used for the one-second throttle and the 5 ms work
        /// budget.
        /// </summary>
        private float mUpdateCacheTime = 0;
        /// <summary>
        /// Ordered oldest first, because RecycleEntityView appends; UpdateEntityViewCache relies on
        /// this to stop at the first entry that is still too young.
        /// </summary>
        private List<EntityViewRecycleInfo> m_RecycledView = new List<EntityViewRecycleInfo>();
        /// <summary>
        /// While true, no view is pooled or reused.
        /// </summary>
        private bool mCacheClosed;

        public int EntityCount
        {
            get { return m_Entities.Count; }
        }

        public void AddEntity(GameObject entity, long entityId)
        {
            if (null == entity)
            {
                return;
            }

            if (m_Entities.ContainsKey(entityId))
            {
                Debug.LogError("EntityManager.AddEntity( " + entityId + " ) exists");
                return;
            }

            m_Entities.Add(entityId, entity);
            // Sets bit 0 above 50 entities, while RemoveEntity clears it only below 30, so between
            // 30 and 50 the flag keeps its previous state.
            if (m_Entities.Count > 50)
            {
                EntityView.CrowdedTogetherFlag = (int)MathTools.set_bit((uint)EntityView.CrowdedTogetherFlag, 0);
            }
        }
        
        public void SetMainPlayer(long id)
        {
            m_PlayerId = id;
        }

        public void RemoveEntity(long entityId)
        {
            // Removing an unknown id does nothing, but the crowding check below still runs.
            m_Entities.Remove(entityId);
            if (entityId == m_PlayerId)
            {
                m_PlayerId = 0;
            }

            if (m_Entities.Count < 30)
            {
                EntityView.CrowdedTogetherFlag = (int)MathTools.clr_bit((uint)EntityView.CrowdedTogetherFlag, 0);
            }
        }

        public void DestroyEntity(long entityId)
        {
            // The tiny entity is removed even when no full entity exists for this id.
            RemoveTinyEntity(entityId);

            GameObject entity = null;
            // The lookup must come before RemoveEntity, because afterwards the GameObject can no
            // longer be found.
            m_Entities.TryGetValue(entityId, out entity);
            RemoveEntity(entityId);
            if (null == entity)
            {
                return;
            }

            // Shutdown order is: close the view handle, run the pre-shutdown and shutdown hooks,
            // then destroy the GameObject. ReleaseRecycledEntityView follows the same order.
            IEntityViewComponent c = entity.GetComponent<IEntityViewComponent>();
            XEntityView.CloseHandle(c.entityView.handle, true);
            c.PreShutDownEntity();
            c.ShutDownEntity();
            GameObject.Destroy(entity);
        }

        public void DestroyEntityView(long entityid)
        {
            RemoveTinyEntity(entityid);

            GameObject entity = null;
            if (!m_Entities.TryGetValue(entityid, out entity))
            {
                return;
            }

            IEntityViewComponent c = entity.GetComponent<IEntityViewComponent>();
            EntityType type = (EntityType)c.Property.EntityType;
            // Only a monster with a nonzero ResID and an attached skeleton, while the cache is
            // open, goes to the pool. Anything else is destroyed outright.
            if (!IsRecycle(type) || c.ResID == 0 || !c.skeletonAttached || mCacheClosed)
            {
                DestroyEntity(entityid);
                return;
            }

            // Detaching means the pooled view is not moved or destroyed along with its former
            // parent.
            if (null != c.transform.parent)
            {
                c.transform.SetParent(null, false);
            }

            // The entity leaves the registry before EntityID is zeroed, because RemoveEntity needs
            // the real id.
            RemoveEntity(c.EntityID);
            c.PreRecycleEntity();
            c.RecycleEntity();
            c.EntityID = 0;
            c.gameObject.SetActive(false);
            RecycleEntityView(c.ResID, c.HighModel, c);
        }

        ///recycling the EntityView
        private void RecycleEntityView(int resid, bool highModel, IEntityViewComponent view)
        {
            EntityViewRecycleInfo info = new EntityViewRecycleInfo();
            // Real time is used, so pool ageing ignores the game time scale.
            info.destroyTime = Time.realtimeSinceStartup;
            info.ResID = resid;
            info.HighModel = highModel;
            info.view = view;
            // Marks membership in the pool; ReleaseRecycledEntityView and OnReleaseRecycleEntity
            // clear it again.
            view.Recycled = true;
            m_RecycledView.Add(info);
        }

        public IEntityViewComponent RecreateEntityView(int entityType, int nResID, long uid, Vector3 pos, string[] parts, string layer, bool highModel)
        {
            if (mCacheClosed || !IsRecycle((EntityType)entityType))
            {
                return null;
            }

            // The layer name is resolved once and used both to match a pooled view and to reapply
            // the layer.
            int nlayer = LayerMask.NameToLayer(layer);
            //reuse the EntityView
            IEntityViewComponent c = ReuseEntityView(nResID, highModel, nlayer);
            // Null tells the caller that no compatible pooled view exists and a fresh one is
            // needed.
            if (c == null)
            {
                return null;
            }

            c.ReInitProperty(entityType);
            // Names have the form layer_uid. The old first segment is compared with the new layer
            // to decide whether the layer must be set again across the hierarchy.
            string[] mask = c.gameObject.name.Split('_');
            c.gameObject.name = layer + "_" + uid;
            if (mask[0] != layer)
            {
                CoreUtility.setGameObject_layer(c.gameObject.transform, nlayer);
            }

            c.EntityID = uid;
            c.PreReuseEntity();
            c.entityView.position = pos;
            c.DebugCreatePosition = pos;
            // Closes the handle with false, unlike the true used on the destroy and release paths.
            XEntityView.CloseHandle(c.entityView.handle, false);

            if (!c.gameObject.activeSelf)
            {
                c.gameObject.SetActive(true);
            }

            //reuse details component first
            c.ReuseEntity();
            c.entityView.ReuseSkeleton();
            // Records the time of the latest view creation, including reuse.
            EntityView.LastCreateEntityViewTime = Time.realtimeSinceStartup;
            return c;
        }
        
        ///reuse EntityView
        private IEntityViewComponent ReuseEntityView(int resid, bool highModel, int layer)
        {
            // A linear scan from the front, where the first match wins, so the longest-waiting
            // compatible view is reused first.
            for (int i = 0; i < m_RecycledView.Count; i++)
            {
                EntityViewRecycleInfo ri = m_RecycledView[i];
                if (ri.ResID == resid && ri.HighModel == highModel && ri.view.gameObject.layer == layer)
                {
                    m_RecycledView.RemoveAt(i);
                    return ri.view;
                }
            }

            return null;
        }

        ///release EntityView
        private void ReleaseRecycledEntityView(EntityViewRecycleInfo ri)
        {
            // Ends the pooled view's life; the caller removes its entry from m_RecycledView.
            XEntityView.CloseHandle(ri.view.entityView.handle, true);
            ri.view.Recycled = false;
            GameObject entity = ri.view.gameObject;
            ri.view.PreShutDownEntity();
            ri.view.ShutDownEntity();
            GameObject.Destroy(entity);
        }

        private void ClearRecycleEntityView()
        {
            // Drains from the front, releasing each view before removing its entry.
            while (m_RecycledView.Count > 0)
            {
                EntityViewRecycleInfo ri = m_RecycledView[0];
                ReleaseRecycledEntityView(ri);
                m_RecycledView.RemoveAt(0);
            }
        }

        private bool IsRecycle(EntityType entityType)
        {
            // Monsters are the only recyclable type.
            return entityType == EntityType.tEntity_Class_Monster;
        }

        public void EnableEntityViewCache(bool enable)
        {
            // Disabling releases every pooled view at once; enabling only allows future pooling.
            mCacheClosed = !enable;
            if (mCacheClosed)
            {
                ClearRecycleEntityView();
            }
        }

        public void UpdateEntityViewCache()
        {
            // Runs at most once per real-time second.
            if (Time.realtimeSinceStartup - mUpdateCacheTime < 1f)
            {
                return;
            }

            mUpdateCacheTime = Time.realtimeSinceStartup;
            float cacheTime = 0f;
            while (m_RecycledView.Count > 0)
            {
                EntityViewRecycleInfo ri = m_RecycledView[0];
                if (m_RecycledView.Count > MaxRecycleCount)
                {
                    cacheTime = 5f;
                }
                else
                {
                    // With 300 and 30: a pool of 10 gives 300*20/30 = 200 s, a pool of 29 gives 10
                    // s, and a pool of 30 gives 0, which is clamped to 5. The wait is recomputed
                    // each time an entry is removed, so later entries must wait longer.
                    cacheTime = 1f * MaxCacheTime * (MaxRecycleCount - m_RecycledView.Count) / MaxRecycleCount;
                    if (cacheTime < 5f)
                    {
                        cacheTime = 5f;
                    }
                }

                // The head is the oldest entry, so if it has not expired, the loop stops.
                if (mUpdateCacheTime - ri.destroyTime < cacheTime)
                {
                    break;
                }

                ReleaseRecycledEntityView(ri);
                m_RecycledView.RemoveAt(0);
                // Caps each pass at about 5 ms of work; at least one view is released before the
                // check.
                if (Time.realtimeSinceStartup - mUpdateCacheTime > 0.005f)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Drops only the first matching entry from the pool without destroying its view.
        /// </summary>
        public void OnReleaseRecycleEntity(IEntityViewComponent view)
        {
            for (int i = 0; i < m_RecycledView.Count; i++)
            {
                if (m_RecycledView[i].view == view)
                {
                    view.Recycled = false;
                    m_RecycledView.RemoveAt(i);
                    break;
                }
            }
        }
        
        public GameObject GetEntity(long entityId)
        {
            GameObject entity = null;
            m_Entities.TryGetValue(entityId, out entity);

            return entity;
        }

        public IEntityViewComponent GetEntityViewComponent(long entityId)
        {
            IEntityViewComponent c = null;
            GameObject entity = null;
            m_Entities.TryGetValue(entityId, out entity);
            // Unity's bool conversion also treats an already destroyed GameObject as false.
            if (entity)
            {
                c = entity.GetComponent<IEntityViewComponent>();
            }
            return c;
        }

        public TCOMP GetEntityComponent<TCOMP>(long entityId) where TCOMP : EntityComponent
        {
            TCOMP comp = null;
            GameObject entity = null;
            m_Entities.TryGetValue(entityId, out entity);
            if (entity)
            {
                comp = entity.GetComponent<IEntityViewComponent>().GetEntityComponent<TCOMP>();
            }
            return comp;
        }

        public long GetPlayerId()
        {
            return m_PlayerId;
        }

        /// <summary>
        /// Returns the dictionary's live key collection; changing m_Entities while enumerating it
        /// invalidates the enumeration.
        /// </summary>
        public ICollection<long> GetAllEntityIds()
        {
            return m_Entities.Keys;
        }

        public ICollection<GameObject> GetAllEntities()
        {
            return m_Entities.Values;
        }

        public ICollection<TinyEntityObject> GetAllTinyEntities()
        {
            return TinyEntityMap.Values;
        }

        public void ForeachEntities(ForeachEntityExec exec)
        {
            // Takes a snapshot of the keys so exec may add or remove entities. Ids removed
            // meanwhile are skipped through TryGetValue.
            List<long> entityIds = new List<long>(m_Entities.Keys);
            for (int j = 0; j < entityIds.Count; ++j)
            {
                long entityId = entityIds[j];
                GameObject entity = null;
                m_Entities.TryGetValue(entityId, out entity);
                if (entity != null)
                {
                    // Iteration stops as soon as exec returns false.
                    bool cont = exec(entity.GetComponent<IEntityViewComponent>());
                    if (!cont)
                    {
                        return;
                    }
                }
            }
        }

        public void DestroyAllEntity(bool inc_main_player)
		{
            // 必须先清空列表再删除实体，因为突然断网一些调用会发生递归 Destory，几率触发ACheck
            List<GameObject> lastEntities = new List<GameObject>(m_Entities.Values);
            m_Entities.Clear();

            foreach (var element in lastEntities)
            {
                GameObject entity = element;
                var view_comp = entity.GetComponent<IEntityViewComponent>();
                if (view_comp != null)
                {
                    // A kept main player is put back into the cleared registry. An entry without
                    // an IEntityViewComponent is dropped from the registry without being
                    // destroyed.
                    if (view_comp.EntityID == m_PlayerId && !inc_main_player)
                    {
                        m_Entities.Add(view_comp.EntityID, entity);
                        continue;
                    }
                    else if (view_comp.EntityID == m_PlayerId && inc_main_player)
                    {
                        m_PlayerId = 0;
                    }

                    view_comp.PreShutDownEntity();
                    view_comp.ShutDownEntity();
                    GameObject.Destroy(entity);
                }
            }
        }

        public TinyEntityObject GetTinyEntity(long uid)
        {
            TinyEntityObject entity;
            TinyEntityMap.TryGetValue(uid, out entity);
            return entity;
        }

        public void AddTinyEntity(long uid, TinyEntityObject tinyEntity)
        {
            // The indexer overwrites any tiny entity already stored under this uid.
            TinyEntityMap[uid] = tinyEntity;
        }

        public void RemoveTinyEntity(long uid)
        {
            TinyEntityMap.Remove(uid);
        }

        public TinyEntityObject UpdateTinyEntity(IEntityViewComponent entityView)
        {
            // The first call creates and registers the tiny entity from the view's current state;
            // every call then syncs it from the view.
            TinyEntityObject tinyEntity = GetTinyEntity(entityView.EntityID);
            if (tinyEntity == null)
            {
                tinyEntity = new TinyEntityObject();
                tinyEntity.EntityID = entityView.EntityID;
                tinyEntity.layer = entityView.gameObject.layer;
                // True when the layer's bit is set in the tile filter; for example, layer 9 tests
                // the mask bit 512.
                tinyEntity.m_bNeedAddTile = (((1 << tinyEntity.layer) & TileManager.EntityLayerFilter) != 0);
                tinyEntity.CurrentPosition = entityView.transform.position;
                tinyEntity.EntityType = entityView.Property.EntityType;
                tinyEntity.EntitySubType = entityView.Property.EntitySubType;
                EntityManager.Me.AddTinyEntity(tinyEntity.EntityID, tinyEntity);
            }

            tinyEntity.SyncFromEntityView(entityView);
            return tinyEntity;
        }

        public void TickAllTinyEntity()
        {
            if (TinyEntityMap.Count == 0)
            {
                return;
            }

            // Clamping the step to 0.2 s means a long frame hitch, such as 0.5 s, advances tiny
            // entities by no more than 0.2 s.
            float dt = Time.unscaledDeltaTime;
            if (dt > 0.2f)
            {
                dt = 0.2f;
            }

            // Update must not add or remove map entries, or the dictionary enumeration throws.
            foreach (var entity in TinyEntityMap)
            {
                var tinyEntity = entity.Value;
                tinyEntity.AddElapsedTime(dt);
                tinyEntity.Update();
                tinyEntity.ClearElapsedTime();
            }
        }
    }
}
