/*
 * Keeps the whole visible state of each entity view without loading art, and moves the view frame
 * by frame. Static members create views, find them through EntityManager, and hold scene-wide
 * state: game and scene type, preloaded exhibits, event handlers shared by every view, and a count
 * of views off the ground. Each view makes a BodyPart record per part index on first use.
 * ChangeBodyPart only marks a part pending, and the next Tick builds its GameObject before it
 * walks, dodges or falls the view. Every position write goes through the property setter so
 * TileManager follows the view, and ShutDown resets a view before Revive reuses it.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

namespace calrivio
{
    /// <summary>
    /// The visible side of an entity that Lua owns: a GameObject with an EntityViewComponent, its
    /// body parts, animation states, exhibits, events and the path it walks. Lua reaches it by
    /// handle through XEntityView; C# by entity id through GetEntityView.
    /// Art is not shipped: a body part, a virtual node or an effect is an empty GameObject named
    /// after its asset, animation states are names, and clips have no length.
    /// </summary>
    public class EntityView
    {
        #region statics
        public static int CrowdedTogetherFlag;
        /// <summary>
        /// Stamped with Time.realtimeSinceStartup each time CreateEntityView makes a new view, not
        /// when it returns an existing one.
        /// </summary>
        public static float LastCreateEntityViewTime;
        /// <summary>
        /// Gravity in units per second squared for falling views; Tick adds to it the per-fall
        /// extra given to gravityFallBegin.
        /// </summary>
        public static float FallAccelSpeed = 9.8f;
        /// <summary>
        /// Cap on downward speed while falling: Tick never lets velocity.y go below -MaxFallSpeed.
        /// </summary>
        public static float MaxFallSpeed = 20f;
        public static float MoveSlopeLimit = 45f;
        public static int MaxTileEntityNum = 20;
        /// <summary>
        /// While empty, SetShadowQuadVisiable leaves the shadow quad alone; any other value lets it
        /// make and toggle a child named ShadowQuad.
        /// </summary>
        public static string ShadowQuadPrefabPath = "";
        /// <summary>
        /// Layer mask passed on every ground sample made while walking, dodging, falling or
        /// landing.
        /// </summary>
        public static int GroundCheckMask = -1;
        public static float lodMinDistance = 10f;
        public static float lodMaxDistance = 30f;
        public static Vector4[] HeroLongPath = new Vector4[0];
        public static int HeroLongPathBeginIndex;
        public static int HeroLongPathEndIndex;
        /// <summary>
        /// When set, views made afterwards start with HighModel off; views already made keep
        /// theirs.
        /// </summary>
        public static bool ZoneForceLowModel;

        /// <summary>
        /// Number of views whose move state is Dodge or Fall; SetMoveState changes it only when a
        /// view crosses between ground and non-ground, which keeps it at zero or above.
        /// </summary>
        private static int s_PhysicsMovingCount;
        /// <summary>
        /// Set only through ChangeGameState; OnChangeScene keeps just the target scene type in
        /// s_SceneType.
        /// </summary>
        private static int s_GameState;
        private static int s_SceneType;
        /// <summary>
        /// Maps an effect path to the max instance count from its latest PreloadExhibit call;
        /// IsExhibitPreloaded reads back only whether the path is present.
        /// </summary>
        private static Dictionary<string, int> s_PreloadedExhibits = new Dictionary<string, int>();
        /// <summary>
        /// eventKey to findex to Lua handler, shared by all views; TriggerEvent on any view walks
        /// the inner table for its key.
        /// </summary>
        private static Dictionary<int, Dictionary<string, LuaFunction>> s_StaticEvents = new Dictionary<int, Dictionary<string, LuaFunction>>();
        /// <summary>
        /// One Lua handler per vote key; a later RegisterStaticVote for the same key replaces the
        /// earlier one.
        /// </summary>
        private static Dictionary<int, LuaFunction> s_StaticVotes = new Dictionary<int, LuaFunction>();

        /// <summary>True while any view is dodging or falling instead of walking on the ground.</summary>
        public static bool physicsMoving
        {
            get { return s_PhysicsMovingCount > 0; }
        }

        public static int GameState
        {
            get { return s_GameState; }
        }

        public static int SceneType
        {
            get { return s_SceneType; }
        }

        public static EntityView GetEntityView(long entityId)
        {
            // Goes through the component that EntityManager holds for the id; null when the id has
            // no component.
            IEntityViewComponent c = EntityManager.Me.GetEntityViewComponent(entityId);
            return c == null ? null : c.entityView;
        }

        public static EntityView GetEntityViewFromGameObject(GameObject go)
        {
            if (go == null)
            {
                return null;
            }
            // GetComponentInParent also checks go itself, so a body part, virtual node or effect
            // object under a view resolves to that view.
            EntityViewComponent c = go.GetComponentInParent<EntityViewComponent>();
            return c == null ? null : c.entityView;
        }

        /// <summary>
        /// Creates the view of entity entityId at position with one body part per asset id
        /// (part i from bodyAssetIDs[i], loaded on the next frame) and the animator controllers
        /// "a;b;..." per part. The resource id of the view is its body asset id. An id that has a
        /// view already gets that view.
        /// </summary>
        public static EntityView CreateEntityView(long entityId, string[] bodyAssetIDs, Vector3 position, string animationIDs)
        {
            // A repeat call for a live id returns the view unchanged; the assets, controllers and
            // position passed this time are ignored.
            EntityView view = GetEntityView(entityId);
            if (view != null)
            {
                return view;
            }

            // Named from layer 0's name and the id, joined with an underscore.
            GameObject go = new GameObject(LayerMask.LayerToName(0) + "_" + entityId);
            EntityViewComponent c = go.AddComponent<EntityViewComponent>();
            // View and component point at each other: the view keeps the component and Init hands
            // the view to it. EntityID must be set before the position write below, because the
            // setter reads it.
            view = new EntityView(c);
            c.Init(view);
            c.EntityID = entityId;
            c.HighModel = !ZoneForceLowModel;
            c.DebugCreatePosition = position;
            // ResID is the first asset id read as an int: "1001","2002" gives 1001, while a
            // missing, null or non-numeric first id leaves 0.
            int resId = 0;
            if (bodyAssetIDs != null && bodyAssetIDs.Length > 0)
            {
                int.TryParse(bodyAssetIDs[0], out resId);
            }
            c.ResID = resId;

            // Null or empty ids make no part, so part indexes can have gaps; every other part is
            // only marked pending and gets its GameObject on the view's next Tick.
            for (int i = 0; bodyAssetIDs != null && i < bodyAssetIDs.Length; ++i)
            {
                if (!string.IsNullOrEmpty(bodyAssetIDs[i]))
                {
                    view.ChangeBodyPart(i, bodyAssetIDs[i]);
                }
            }
            // Controllers map to parts by their place in the split string: "a;;b" gives part 1 an
            // empty controller and creates records for parts 0 to 2 even where they have no asset.
            string[] controllers = string.IsNullOrEmpty(animationIDs) ? new string[0] : animationIDs.Split(';');
            for (int i = 0; i < controllers.Length; ++i)
            {
                view.ChangeAnimatorController(i, controllers[i]);
            }

            // The view is registered with EntityManager before the position write, so the tile
            // update made by the setter comes after registration.
            EntityManager.Me.AddEntity(go, entityId);
            view.position = position;
            LastCreateEntityViewTime = Time.realtimeSinceStartup;
            return view;
        }

        /// <summary>
        /// Dresses the view of toInstanceId like the one of fInstanceId: the same body parts, unless
        /// bodyAssetIDs names others, and the animator controllers animationIDs.
        /// </summary>
        public static void CopyEntityView(long fInstanceId, long toInstanceId, int[] animationIDs, string[] bodyAssetIDs)
        {
            EntityView from = GetEntityView(fInstanceId);
            EntityView to = GetEntityView(toInstanceId);
            // Both ids must already have views; otherwise nothing changes.
            if (from == null || to == null)
            {
                return;
            }
            // Only parts the source has are set; parts the target has and the source lacks keep
            // their assets and controllers. Every copied part becomes pending, so the target
            // rebuilds it on its next Tick.
            foreach (var item in from.m_Parts)
            {
                int i = item.Key;
                string asset = (bodyAssetIDs != null && i < bodyAssetIDs.Length && !string.IsNullOrEmpty(bodyAssetIDs[i])) ? bodyAssetIDs[i] : item.Value.assetPath;
                to.ChangeBodyPart(i, asset);
                // An int controller id wins where one is given for the index, e.g. animationIDs
                // {7} sets part 0's controller to "7"; beyond its length the source's controller
                // string is copied.
                to.ChangeAnimatorController(i, (animationIDs != null && i < animationIDs.Length) ? animationIDs[i].ToString() : item.Value.controller);
            }
        }

        public static void DestroyEntityView(long entityId)
        {
            EntityManager.Me.DestroyEntityView(entityId);
        }

        public static void SetMainPlayer(long entityId)
        {
            EntityManager.Me.SetMainPlayer(entityId);
        }

        public static void PreloadExhibit(string assetId, string resPath, int groupType, int maxInstanceCount)
        {
            // A second call for the same path replaces the stored count.
            s_PreloadedExhibits[resPath] = maxInstanceCount;
        }

        public static bool IsExhibitPreloaded(string resPath)
        {
            return s_PreloadedExhibits.ContainsKey(resPath);
        }

        /// <summary>
        /// Places the effect resPath in the scene and hands strParam back to hitedLuaHandle when
        /// it hits, which for an effect without art is at once.
        /// </summary>
        public static void CreateEffect(string effectResPath, LuaFunction hitedLuaHandle, string strParam, bool bImportant)
        {
            // Only the handler call happens between making and destroying the object, so Lua gets
            // its hit callback inside this call; Object.Destroy removes the object at the end of
            // the frame.
            GameObject effect = new GameObject(effectResPath);
            if (hitedLuaHandle != null)
            {
                hitedLuaHandle.Call(strParam);
            }
            GameObject.Destroy(effect);
        }

        public static void ChangeGameState(int state)
        {
            s_GameState = state;
        }

        public static void OnChangeScene(int curType, int tarType)
        {
            s_SceneType = tarType;
        }

        /// <summary>
        /// The scene's entities go with it, except the main player; tiny entities too.
        /// </summary>
        public static void OnDestroyScene()
        {
            EntityManager.Me.DestroyAllEntity(false);
            EntityManager.TinyEntityMap.Clear();
            // Tiles are closed last, after the entities placed on them have been destroyed and the
            // tiny map cleared.
            TileManager.Me.Close();
        }

        /// <summary>
        /// handler(logicEntity, args) runs whenever any view triggers eventKey; a second
        /// registration under the same findex replaces the first.
        /// </summary>
        public static void RegisterStaticEvent(int eventKey, LuaFunction handler, string findex)
        {
            Dictionary<string, LuaFunction> handlers;
            // A null findex throws from the dictionary; distinct findex values under one key all
            // run, in whatever order the inner dictionary enumerates.
            if (!s_StaticEvents.TryGetValue(eventKey, out handlers))
            {
                handlers = new Dictionary<string, LuaFunction>();
                s_StaticEvents.Add(eventKey, handlers);
            }
            handlers[findex] = handler;
        }

        public static void RegisterStaticVote(int voteKey, LuaFunction handler)
        {
            s_StaticVotes[voteKey] = handler;
        }

        /// <summary>
        /// Height of the ground under (x, z), searched from y + startHeightOffset down; y itself
        /// where the scene has no ground.
        /// </summary>
        public static float SamplePosition(float x, float y, float z, float startHeightOffset, float maxHeightRaise, int layerMask)
        {
            // ground starts at y so that a failed sample leaves y. A sample is accepted only if it
            // is at most startHeightOffset and at most maxHeightRaise above y: with y 5, offset 4
            // and raise 10, ground 8 returns 8, ground 10 returns 5 because it is above 9, and
            // ground 1 returns 1.
            float ground = y;
            if (SceneGround.Me.SampleHeight(x, z, ref ground) && ground <= y + startHeightOffset && ground - y <= maxHeightRaise)
            {
                return ground;
            }
            return y;
        }

        public static void CreateTinyEntity(long instanceId, Vector3 position, string assetID, int speciesID, int species)
        {
            // Tiny entities get no EntityView; species goes to EntityType and speciesID to
            // EntitySubType.
            TinyEntityObject tiny = new TinyEntityObject();
            tiny.EntityID = instanceId;
            tiny.EntityType = species;
            tiny.EntitySubType = speciesID;
            tiny.m_bNeedAddTile = true;
            tiny.CurrentPosition = position;
            EntityManager.Me.AddTinyEntity(instanceId, tiny);
        }
        #endregion

        /// <summary>
        /// Everything remembered about one part index, kept even while no GameObject exists, so
        /// settings made before the asset attaches survive the attach.
        /// </summary>
        private class BodyPart
        {
            public GameObject go;
            public string assetPath = "";
            /// <summary>
            /// Set by ChangeBodyPart and cleared when AttachPendingParts builds the object.
            /// </summary>
            public bool pending;
            public string controller = "";
            public string standAnim = "stand";
            public string moveAnim = "run";
            /// <summary>
            /// The state last entered through Play; empty until then, so leave handlers registered
            /// under an empty name fire on the first Play.
            /// </summary>
            public string state = "";
            public string eventList = "";
            public float scale = 1f;
            public float speedScale = 1f;
            public Dictionary<string, float> layerSpeedScale = new Dictionary<string, float>();
            /// <summary>
            /// -1 leaves the part on the view's root; 0 and up are applied through
            /// ChangeBodyPartAttachNode.
            /// </summary>
            public int attachNode = -1;
            public bool visible = true;
            public bool blend = true;
            public bool skeleton = true;
            public Dictionary<int, bool> meshes = new Dictionary<int, bool>();
            public Dictionary<int, bool> subParts = new Dictionary<int, bool>();
            /// <summary>
            /// Parts on which Play repeats this part's state; AddChildAnimaPart keeps entries
            /// unique.
            /// </summary>
            public List<int> children = new List<int>();
            public UnityAction<LuaTable> attached;
            /// <summary>
            /// Per state name, the handlers Play calls when this part leaves that state.
            /// </summary>
            public Dictionary<string, UnityAction<LuaTable, bool>> stateLeave = new Dictionary<string, UnityAction<LuaTable, bool>>();
        }

        /// <summary>
        /// Ground walks m_Path; Dodge and Fall move by m_Velocity and are counted in
        /// s_PhysicsMovingCount.
        /// </summary>
        private enum MoveState
        {
            Ground,
            Dodge,
            Fall,
        }

        private EntityViewComponent m_Component;
        private EntityViewProperty m_Property = new EntityViewProperty();
        private Dictionary<int, BodyPart> m_Parts = new Dictionary<int, BodyPart>();
        /// <summary>
        /// Per-view multicast handlers per key; UnregisterEvent removes a key once its last handler
        /// goes.
        /// </summary>
        private Dictionary<int, UtilEventHandler> m_Events = new Dictionary<int, UtilEventHandler>();
        private Dictionary<int, UtilVoteHandler> m_Votes = new Dictionary<int, UtilVoteHandler>();
        /// <summary>
        /// Exhibits now playing, in start order; StopExhibit removes entries and destroys their
        /// objects.
        /// </summary>
        private List<EntitySkillEffectContext> m_Exhibits = new List<EntitySkillEffectContext>();
        private List<AnimationEventStruct> m_DynamicFrames = new List<AnimationEventStruct>();
        private HashSet<string> m_Preloaded = new HashSet<string>();
        private SkillSyncEntity m_SkillSyncEntity;
        /// <summary>
        /// Tile cell last reported to TileManager; it is passed by ref on every position write and
        /// on ShutDown, so it may be updated there.
        /// </summary>
        private Vector2Int m_TilePos;

        /// <summary>
        /// Points still to walk; null means not walking, and m_PathIndex is the next target in it.
        /// </summary>
        private Vector3[] m_Path;
        private int m_PathIndex;
        private int m_MoveMode;
        private bool m_MoveAnim;
        private MoveState m_MoveState = MoveState.Ground;
        private Vector3 m_Velocity;
        /// <summary>
        /// Seconds left in a dodge; positive infinity when the dodge has no time limit.
        /// </summary>
        private float m_DodgeTimeLeft;
        private float m_MoveAccelSpeed;
        private float m_MaxMoveSpeed;
        private float m_FallAccel;
        /// <summary>
        /// MoveSpeed saved by dodgeBegin and restored by revertNormalMove(true) when positive.
        /// </summary>
        private float m_CachedMoveSpeed;
        /// <summary>
        /// Bit mask of abort conditions; the set and clear calls OR bits in and mask them out.
        /// </summary>
        private int m_AnimAbortCondition;

        private bool m_Visiable = true;
        /// <summary>
        /// Culling is kept apart from m_Visiable so that when a cull ends, the view returns to what
        /// Lua asked for.
        /// </summary>
        private bool m_Culled;
        private bool m_ShadowQuadVisiable = true;
        private bool m_EffectsVisiable = true;
        private bool m_IsSwimming;
        private Bounds m_Collider;
        private Bounds m_Obstacle;
        private bool m_ObstacleEnabled;
        private Dictionary<int, float> m_FloatageHeightOffset = new Dictionary<int, float>();

        public uint handle;
        /// <summary>
        /// Set by ShutDown and cleared by Revive; Tick makes no movement while it is set, though
        /// pending parts still attach.
        /// </summary>
        public bool destroyed;
        /// <summary>
        /// Skips ground sampling while walking only; BackToGroundMode and falls still sample.
        /// </summary>
        public bool dontSampleHeight;
        public bool LiteMode;
        public bool CloakMode;
        /// <summary>
        /// Lua table passed to part-attached, state-leave and static event handlers; ShutDown sets
        /// it to null.
        /// </summary>
        public LuaTable logicEntity;

        public string FootPrintRepairEffectId = "";
        public string FootPrintImageEffectId = "";
        public int FootPrintVisualFollowCount;
        public float FootPrintVisualLifeTime;
        public bool FootSoleEnabled;
        public bool FootImageEffectEnabled;
        public int MaxShowPrintNum;
        public float PrintShowInterval;
        public float MountScaleInv = 1f;

        public EntityView(EntityViewComponent component)
        {
            // CreateEntityView calls the component's Init with the new view right after this.
            m_Component = component;
        }

        public IEntityViewComponent Owner
        {
            get { return m_Component; }
        }

        public EntityViewProperty Property
        {
            get { return m_Property; }
            set { m_Property = value; }
        }

        public long EntityId
        {
            get { return m_Component.EntityID; }
        }

        public Transform transform
        {
            // Unity's overloaded equality makes this null as well once the component's object is
            // destroyed, so the methods below that check transform then do nothing.
            get { return m_Component != null ? m_Component.transform : null; }
        }

        /// <summary>The main player's view.</summary>
        public bool isHero
        {
            get { return m_Component.IsMainPlayer; }
        }

        public bool IsPerson
        {
            get { return m_Property.EntityType == (int)EntityType.tEntity_Class_Person; }
        }

        public bool IsSwimming
        {
            get { return m_IsSwimming; }
        }

        public bool IsMoving
        {
            // Walking a path and being in a dodge or fall both count.
            get { return m_Path != null || m_MoveState != MoveState.Ground; }
        }

        /// <summary>
        /// Setting it keeps the view's tile in TileManager up to date.
        /// </summary>
        public Vector3 position
        {
            get { return transform != null ? transform.position : Vector3.zero; }
            set
            {
                if (transform == null)
                {
                    return;
                }
                transform.position = value;
                // Every write, including the one Tick makes each frame, reports the new position
                // to TileManager along with the view's last tile.
                TileManager.Me.MoveEntity(EntityId, ref m_TilePos, value);
            }
        }

        public Vector3 forward
        {
            get { return transform != null ? transform.forward : Vector3.forward; }
            set
            {
                // Flattened onto the ground plane: (1, 5, 0) turns the view to (1, 0, 0), while a
                // straight up, straight down or zero vector is ignored.
                value.y = 0;
                if (transform != null && value != Vector3.zero)
                {
                    transform.forward = value;
                }
            }
        }

        /// <summary>Turns the view to angle degrees around the vertical axis.</summary>
        public void setDirection(float angle)
        {
            if (transform != null)
            {
                // Angle 0 faces +z and 90 faces +x; any tilt or roll is replaced.
                transform.rotation = Quaternion.Euler(0f, angle, 0f);
            }
        }

        public void Destroy()
        {
            EntityManager.Me.DestroyEntityView(EntityId);
        }

        internal void ShutDown()
        {
            // destroyed is set first. The move state then returns to Ground so a dodging or
            // falling view gives back its share of s_PhysicsMovingCount, and the match that is
            // true for every context stops all exhibits.
            destroyed = true;
            m_Path = null;
            SetMoveState(MoveState.Ground);
            StopExhibit(ctx => true);
            TileManager.Me.removeEntity(EntityId, ref m_TilePos);
            SetLogicEntity(null);
        }

        internal void Revive()
        {
            // Only the flag changes; ShutDown already reset path, move state, exhibits and tile,
            // and the tile comes back with the next position write.
            destroyed = false;
        }

        /// <summary>Parked views come back with their body parts shown.</summary>
        public void ReuseSkeleton()
        {
            // True only if part 0 exists and has an object; ApplyVisiable then shows each part
            // according to the view's and the part's flags.
            m_Component.skeletonAttached = m_Parts.ContainsKey(0) && m_Parts[0].go != null;
            ApplyVisiable();
        }

        public void SetLogicEntity(LuaTable table)
        {
            logicEntity = table;
        }

        public SkillSyncEntity GetSkillSyncEntity(bool create)
        {
            // Made on the first call with create set; until then a call with create false returns
            // null.
            if (m_SkillSyncEntity == null && create)
            {
                m_SkillSyncEntity = new SkillSyncEntity(this);
            }
            return m_SkillSyncEntity;
        }

        #region properties
        /// <summary>
        /// Typed wrappers over EntityViewProperty, keyed by EntityPropertyID values as int; each
        /// forwards to Set or Get&lt;T&gt; with the type in its name.
        /// </summary>
        public void SetString(int key, string value) { m_Property.Set(key, value); }
        public void SetInteger(int key, int value) { m_Property.Set(key, value); }
        public void SetFloat(int key, float value) { m_Property.Set(key, value); }
        public void SetDouble(int key, double value) { m_Property.Set(key, value); }
        public void SetLongInteger(int key, long value) { m_Property.Set(key, value); }
        public void SetBoolean(int key, bool value) { m_Property.Set(key, value); }
        public void SetVector3(int key, Vector3 value) { m_Property.Set(key, value); }
        public string GetString(int key) { return m_Property.Get<string>(key); }
        public int GetInteger(int key) { return m_Property.Get<int>(key); }
        public float GetFloat(int key) { return m_Property.Get<float>(key); }
        public double GetDouble(int key) { return m_Property.Get<double>(key); }
        public long GetLongInteger(int key) { return m_Property.Get<long>(key); }
        public bool GetBoolean(int key) { return m_Property.Get<bool>(key); }
        public Vector3 GetVector3(int key) { return m_Property.Get<Vector3>(key); }

        /// <summary>
        /// Percent added to walking speed in TickPath: MoveSpeed 5 with 20 added walks 6 units per
        /// second. Calls add up until ClrSkillSpeed.
        /// </summary>
        public void AddSkillSpeed(int value) { m_Property._SkillAdditionalSpeed += value; }
        public void ClrSkillSpeed() { m_Property._SkillAdditionalSpeed = 0; }
        public void UpdateFollowers(long[] followers) { m_Property._Followers = followers; }
        #endregion

        #region events
        public void RegisterEvent(int eventKey, UtilEventHandler handler)
        {
            UtilEventHandler old;
            // A missing key leaves old null, and null + handler is just handler; registering the
            // same handler twice makes it run twice.
            m_Events.TryGetValue(eventKey, out old);
            m_Events[eventKey] = old + handler;
        }

        public void UnregisterEvent(int eventKey, UtilEventHandler handler)
        {
            UtilEventHandler old;
            if (m_Events.TryGetValue(eventKey, out old))
            {
                // Delegate removal takes out only the last matching entry; a handler that was
                // never registered leaves the delegate as it was.
                old -= handler;
                // The key is dropped once empty, so TriggerEvent skips it.
                if (old == null)
                {
                    m_Events.Remove(eventKey);
                }
                else
                {
                    m_Events[eventKey] = old;
                }
            }
        }

        public void UnregisterAllEvent()
        {
            // Clears per-view handlers only; static events and votes stay.
            m_Events.Clear();
            m_Votes.Clear();
        }

        /// <summary>
        /// Runs this view's handlers of eventKey, then the static ones with the logic entity.
        /// </summary>
        public void TriggerEvent(int eventKey, IEventArgs args)
        {
            UtilEventHandler handler;
            if (m_Events.TryGetValue(eventKey, out handler))
            {
                // Per-view handlers run before the static Lua ones; an exception from one of them
                // stops the rest.
                handler(args);
            }
            Dictionary<string, LuaFunction> handlers;
            if (s_StaticEvents.TryGetValue(eventKey, out handlers))
            {
                // The values are copied first so a handler may register or replace static events
                // during the loop; logicEntity may be null after ShutDown.
                foreach (LuaFunction fn in new List<LuaFunction>(handlers.Values))
                {
                    // A handler of a Lua state that has been closed since is passed over.
                    if (fn.IsAlive)
                    {
                        fn.Call(logicEntity, args);
                    }
                }
            }
        }

        public void RegisterVote(int voteKey, UtilVoteHandler handler)
        {
            UtilVoteHandler old;
            // Same combine pattern as RegisterEvent: handlers for a key accumulate.
            m_Votes.TryGetValue(voteKey, out old);
            m_Votes[voteKey] = old + handler;
        }

        public void UnregisterVote(int voteKey, UtilVoteHandler handler)
        {
            UtilVoteHandler old;
            if (m_Votes.TryGetValue(voteKey, out old))
            {
                old -= handler;
                if (old == null)
                {
                    m_Votes.Remove(voteKey);
                }
                else
                {
                    m_Votes[voteKey] = old;
                }
            }
        }
        #endregion

        #region body parts
        private BodyPart Part(int bodyPart)
        {
            BodyPart part;
            // Get-or-create: any call below that goes through Part adds an empty record for an
            // unknown index, e.g. GetAnimState(5) makes part 5.
            if (!m_Parts.TryGetValue(bodyPart, out part))
            {
                part = new BodyPart();
                m_Parts.Add(bodyPart, part);
            }
            return part;
        }

        /// <summary>
        /// Puts the asset on the body part; it is attached on the next frame, as an asset loads.
        /// </summary>
        public void ChangeBodyPart(int bodyPart, string assetPath)
        {
            BodyPart part = Part(bodyPart);
            // Calling again before the next Tick only replaces the path, and one object is built.
            part.assetPath = assetPath ?? "";
            part.pending = true;
        }

        public void UseEntityBodyPart(int bodyPart, long modelAssetId, string animAssetId)
        {
            // The numeric model id becomes its decimal string, e.g. 3001 becomes "3001".
            ChangeBodyPart(bodyPart, modelAssetId.ToString());
            ChangeAnimatorController(bodyPart, animAssetId);
        }

        private void AttachPendingParts()
        {
            // Iterates a copy because an attached handler may add part records; a part added
            // during this pass waits for the next Tick.
            foreach (var item in new List<KeyValuePair<int, BodyPart>>(m_Parts))
            {
                BodyPart part = item.Value;
                // Without a transform the part stays pending and is tried again on later ticks.
                if (!part.pending || transform == null)
                {
                    continue;
                }
                // Cleared before building, so a ChangeBodyPart on the same part made by an
                // attached handler marks it pending again instead of being lost.
                part.pending = false;
                if (part.go != null)
                {
                    // The old object is replaced, not reused; Object.Destroy removes it at the end
                    // of the frame, together with anything parented under it.
                    GameObject.Destroy(part.go);
                }
                part.go = new GameObject(part.assetPath);
                // The new object takes the view's layer, sits at the local origin of the root and
                // gets the part's stored scale.
                part.go.layer = m_Component.gameObject.layer;
                part.go.transform.SetParent(transform, false);
                part.go.transform.localScale = Vector3.one * part.scale;
                // A remembered attach node is applied again because the fresh object starts under
                // the root.
                if (part.attachNode >= 0)
                {
                    ChangeBodyPartAttachNode(item.Key, part.attachNode);
                }
                if (item.Key == 0)
                {
                    m_Component.skeletonAttached = true;
                }
                // Visibility is applied to all parts, so the new one follows the view, cull and
                // part flags at once.
                ApplyVisiable();
                if (part.attached != null)
                {
                    // Attached handlers get the logic entity, which may be null.
                    part.attached(logicEntity);
                }
            }
        }

        public GameObject GetBodyPart(int bodyPart)
        {
            BodyPart part;
            return m_Parts.TryGetValue(bodyPart, out part) ? part.go : null;
        }

        public void ClearBodyParts()
        {
            // Drops every record, not just the objects: stand and move names, controllers,
            // children and handlers are lost too.
            foreach (BodyPart part in m_Parts.Values)
            {
                if (part.go != null)
                {
                    GameObject.Destroy(part.go);
                }
            }
            m_Parts.Clear();
            m_Component.skeletonAttached = false;
        }

        public void SetBodyPartVisiable(int bodyPart, bool visiable)
        {
            // The flag is kept even before the part has an object, and is applied when it
            // attaches.
            Part(bodyPart).visible = visiable;
            ApplyVisiable();
        }

        public void ChangeAnimatorController(int bodyPart, string assetPath) { Part(bodyPart).controller = assetPath ?? ""; }

        public void ChangeBodyPartScale(int bodyPart, float scale)
        {
            BodyPart part = Part(bodyPart);
            part.scale = scale;
            if (part.go != null)
            {
                // A part not yet attached keeps the scale for AttachPendingParts to use.
                part.go.transform.localScale = Vector3.one * scale;
            }
        }

        public void ChangeAnimationEventList(int bodyPart, string eventLabelName) { Part(bodyPart).eventList = eventLabelName ?? ""; }

        /// <summary>
        /// True once the part is attached and has an event list; labelName is that list.
        /// </summary>
        public bool IsAnimationEventListLoaded(int bodyPart, out string labelName)
        {
            BodyPart part;
            // The out value is set on every path: the event list name, or empty when the part has
            // no record.
            labelName = m_Parts.TryGetValue(bodyPart, out part) ? part.eventList : "";
            // A part with an event list but no object yet returns false with labelName already
            // set.
            return part != null && part.go != null && labelName.Length > 0;
        }

        public void ChangeAnimatorSpeedScale(int bodyPart, float speedScale) { Part(bodyPart).speedScale = speedScale; }
        /// <summary>
        /// Stored per layer name; a later value for the same layer replaces it.
        /// </summary>
        public void ChangeAnimatorStateSpeedScale(int bodyPart, string layerName, float speedScale) { Part(bodyPart).layerSpeedScale[layerName] = speedScale; }

        /// <summary>
        /// Hangs the part on node bodyPartNodeIn of the main body (0 is the body's root).
        /// </summary>
        public void ChangeBodyPartAttachNode(int bodyPart, int bodyPartNodeIn)
        {
            BodyPart part = Part(bodyPart);
            part.attachNode = bodyPartNodeIn;
            // Part 0 is never reparented, since the nodes hang under it; any other part that has
            // an object moves now, and one without waits for its attach.
            if (part.go != null && bodyPart != 0)
            {
                // Node n above 0 is the virtual node AttachNode plus n under part 0, e.g. 2 gives
                // AttachNode2, made if missing.
                Transform node = bodyPartNodeIn == 0 ? transform : GetVirtualNode(0, "AttachNode" + bodyPartNodeIn);
                part.go.transform.SetParent(node, false);
            }
        }

        /// <summary>
        /// Defaults are stand and run; these getters also create the part record.
        /// </summary>
        public string GetBodyPartStandAnim(int bodyPart) { return Part(bodyPart).standAnim; }
        public void SetBodyPartStandAnim(int bodyPart, string animName) { Part(bodyPart).standAnim = animName; }
        public string GetBodyPartMoveAnim(int bodyPart) { return Part(bodyPart).moveAnim; }
        public void SetBodyPartMoveAnim(int bodyPart, string animName) { Part(bodyPart).moveAnim = animName; }
        public void EnableAnimationBlend(int bodyPart, bool enable) { Part(bodyPart).blend = enable; }
        public void SetSkeleton(int bodyPart, bool enable) { Part(bodyPart).skeleton = enable; }

        /// <summary>
        /// Shows or hides the main (bMainWeapon != 0) or the second weapon.
        /// </summary>
        public void SetWeapon(int bMainWeapon, bool enable, bool soloNodeMount)
        {
            // Only visibility changes: nonzero picks Weapon and zero picks SubWeapon.
            SetBodyPartVisiable((int)(bMainWeapon != 0 ? EntityBodyPart.Weapon : EntityBodyPart.SubWeapon), enable);
        }

        /// <summary>
        /// Kept per model id and per sub-part id; a later value for the same id replaces the
        /// earlier one.
        /// </summary>
        public void SetPartMesh(EntityBodyPart part, int modelAssetId, bool enable) { Part((int)part).meshes[modelAssetId] = enable; }
        public void SetSubBodyPart(EntityBodyPart part, int subBodyPart, bool enable) { Part((int)part).subParts[subBodyPart] = enable; }

        /// <summary>
        /// Dresses the actor for its profession: head, weapon and wing assets (0 keeps the part).
        /// </summary>
        public void UpdateActorForm(int profession, int fashionCharHead, int fashionWeapon, int fashionWing, bool useWeapon)
        {
            // Each nonzero id becomes its string and is marked pending; then the main weapon's
            // visibility follows useWeapon, even when fashionWeapon is 0.
            m_Property.EntityJobType = profession;
            if (fashionCharHead != 0) ChangeBodyPart((int)EntityBodyPart.Head, fashionCharHead.ToString());
            if (fashionWeapon != 0) ChangeBodyPart((int)EntityBodyPart.Weapon, fashionWeapon.ToString());
            if (fashionWing != 0) ChangeBodyPart((int)EntityBodyPart.Wing, fashionWing.ToString());
            SetWeapon(1, useWeapon, false);
        }

        /// <summary>The child part plays what its parent part plays.</summary>
        public void AddChildAnimaPart(int parentPart, int childPart)
        {
            List<int> children = Part(parentPart).children;
            if (!children.Contains(childPart))
            {
                children.Add(childPart);
            }
        }

        public void RemoveChildAnimaPart(int parentPart, int childPart) { Part(parentPart).children.Remove(childPart); }

        /// <summary>
        /// The node named virtualNodeName under the part (the view's root without the part); it is
        /// made there when the part has none.
        /// </summary>
        public Transform GetVirtualNode(int bodyPart, string virtualNodeName)
        {
            // When the part has no object, the search and any new node go under the view's root;
            // with no root at all the result is null.
            GameObject partObj = GetBodyPart(bodyPart);
            Transform root = partObj != null ? partObj.transform : transform;
            if (root == null)
            {
                return null;
            }
            // The search covers the whole subtree, so a node made earlier at any depth is reused,
            // as is the root itself when it has that name.
            Transform node = FindNode(root, virtualNodeName);
            if (node == null)
            {
                // A new node is a direct child of the root, at its local origin.
                node = new GameObject(virtualNodeName).transform;
                node.SetParent(root, false);
            }
            return node;
        }

        private static Transform FindNode(Transform root, string name)
        {
            // Depth-first and pre-order: the first match in child order is returned, or null when
            // the subtree has none.
            if (root.name == name)
            {
                return root;
            }
            for (int i = 0; i < root.childCount; ++i)
            {
                Transform found = FindNode(root.GetChild(i), name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Standard multicast add and remove; a handler added twice runs twice.
        /// </summary>
        public void SubEntityPartAttachedEvent(int bodyPart, UnityAction<LuaTable> handler) { Part(bodyPart).attached += handler; }
        public void UnsubEntityPartAttachedEvent(int bodyPart, UnityAction<LuaTable> handler) { Part(bodyPart).attached -= handler; }

        public void SubAnimStateLeave(int bodyPart, string stateName, UnityAction<LuaTable, bool> handler)
        {
            BodyPart part = Part(bodyPart);
            UnityAction<LuaTable, bool> old;
            part.stateLeave.TryGetValue(stateName, out old);
            part.stateLeave[stateName] = old + handler;
        }

        public void UnsubAnimStateLeave(int bodyPart, string stateName, UnityAction<LuaTable, bool> handler)
        {
            BodyPart part = Part(bodyPart);
            UnityAction<LuaTable, bool> old;
            if (part.stateLeave.TryGetValue(stateName, out old))
            {
                // Removing the last handler leaves a null entry; Play checks for null before
                // calling.
                part.stateLeave[stateName] = old - handler;
            }
        }
        #endregion

        #region animation
        /// <summary>
        /// Enters animation state animName on the part and its child parts. The state left is
        /// reported to its leave handlers with interrupted = true.
        /// </summary>
        public void Play(int bodyPart, string animName, float crossFadeTime, int mask)
        {
            BodyPart part = Part(bodyPart);
            // Replaying the current state fires no leave handler, but the children are still told
            // to play.
            if (part.state != animName)
            {
                string left = part.state;
                part.state = animName;
                UnityAction<LuaTable, bool> leave;
                // Only the handlers of the state being left run; handlers of the new state wait
                // for the next change.
                if (part.stateLeave.TryGetValue(left, out leave) && leave != null)
                {
                    // The state is updated before the call, so a handler reading GetAnimState sees
                    // the new name.
                    leave(logicEntity, true);
                }
            }
            // A copy of the list, so handlers may change children; a part that lists itself is
            // skipped.
            foreach (int child in part.children.ToArray())
            {
                if (child != bodyPart)
                {
                    Play(child, animName, crossFadeTime, mask);
                }
            }
        }

        public void CrossFade(int bodyPart, string animName, float crossFadeTime, float normalizedTime, int mask)
        {
            // Goes straight to Play, so the state changes at once whatever crossFadeTime and
            // normalizedTime are.
            Play(bodyPart, animName, crossFadeTime, mask);
        }

        public string GetAnimState(int bodyPart)
        {
            return Part(bodyPart).state;
        }

        /// <summary>Clips are not shipped, so every clip is 0 seconds long.</summary>
        public float GetAnimationClipLength(int bodyPart, string animationName)
        {
            return 0f;
        }

        public int GetAnimAbortCondition() { return m_AnimAbortCondition; }
        /// <summary>
        /// Each returns the new mask: setting 1 and then 2 gives 3, and clearing 1 from 3 gives 2.
        /// </summary>
        public int SetAnimAbortCondition(int condition) { return m_AnimAbortCondition |= condition; }
        public int ClrAnimAbortCondition(int condition) { return m_AnimAbortCondition &= ~condition; }

        /// <summary>
        /// All three add the name to one set of this view; the body part and mask are not part of
        /// the key.
        /// </summary>
        public void PreloadDodgeMotionCurve(int bodyPart, string curveName) { m_Preloaded.Add(curveName); }
        public void PreloadAnimOverrideInfo(int bodyPart, string animPath) { m_Preloaded.Add(animPath); }
        public void PreloadAnimState(string animStateName, int mask) { m_Preloaded.Add(animStateName); }
        #endregion

        #region exhibits
        /// <summary>
        /// Plays the exhibit on its body part: a placeholder object named after the effect.
        /// </summary>
        public void PlayExhibit(EntitySkillEffectContext context)
        {
            // Nothing plays without a context or while the view has no transform, and the context
            // is then not added to the list.
            if (context == null || transform == null)
            {
                return;
            }
            GameObject partObj = GetBodyPart(context.BodyPart);
            context.EffectObject = new GameObject(context.ResPath);
            // The object goes under the part's object when attached, else under the view's root.
            // It starts active only if effects are visible; body visibility and culling do not
            // touch it.
            context.EffectObject.transform.SetParent(partObj != null ? partObj.transform : transform, false);
            context.EffectObject.SetActive(m_EffectsVisiable);
            m_Exhibits.Add(context);
        }

        public void StopExhibit(Func<EntitySkillEffectContext, bool> match)
        {
            // Walks backwards so RemoveAt does not skip the entry after a removed one; each match
            // also loses its object reference.
            for (int i = m_Exhibits.Count - 1; i >= 0; --i)
            {
                EntitySkillEffectContext context = m_Exhibits[i];
                if (match(context))
                {
                    m_Exhibits.RemoveAt(i);
                    if (context.EffectObject != null)
                    {
                        GameObject.Destroy(context.EffectObject);
                    }
                    context.EffectObject = null;
                }
            }
        }

        /// <summary>Stops the exhibits with this context id or this effect path.</summary>
        public void StopExhibit(string contextIdOrResPath)
        {
            // Either field may match, so one string can stop exhibits of several contexts.
            StopExhibit(ctx => ctx.ContextId == contextIdOrResPath || ctx.ResPath == contextIdOrResPath);
        }

        public void StopExhibit(int bodyPart, string resPath)
        {
            StopExhibit(ctx => ctx.BodyPart == bodyPart && ctx.ResPath == resPath);
        }

        public bool IsExhibitPlaying(int bodyPart, string resPath)
        {
            return m_Exhibits.Exists(ctx => ctx.BodyPart == bodyPart && ctx.ResPath == resPath);
        }

        public void AddDynamicFrame(AnimationEventStruct frameEvent) { m_DynamicFrames.Add(frameEvent); }
        /// <summary>
        /// Removes the first entry equal to frameEvent under the type's equality.
        /// </summary>
        public void RemoveDynamicFrame(AnimationEventStruct frameEvent) { m_DynamicFrames.Remove(frameEvent); }

        public void RemoveDynamicFrame(int bodyPart, string resPath, int opType)
        {
            // Removes every entry matching all three fields.
            m_DynamicFrames.RemoveAll(e => e.BodyPart == bodyPart && e.ResPath == resPath && e.OPType == opType);
        }
        #endregion

        #region visibility
        /// <summary>
        /// Shows or hides the body parts; the mount part only when includeMount is set.
        /// </summary>
        public void SetVisiable(bool visiable, bool includeMount)
        {
            // The flag is always stored; with includeMount false the mount's object keeps its
            // current active state.
            m_Visiable = visiable;
            ApplyVisiable(includeMount);
        }

        public bool Visiable
        {
            get { return m_Visiable && !m_Culled; }
        }

        /// <summary>Set by the visibility manager: a culled view is hidden whatever Lua asked.</summary>
        public bool Culled
        {
            get { return m_Culled; }
            set
            {
                // Only a change reapplies, and that always includes the mount.
                if (m_Culled != value)
                {
                    m_Culled = value;
                    ApplyVisiable(true);
                }
            }
        }

        private void ApplyVisiable(bool includeMount = true)
        {
            foreach (var item in m_Parts)
            {
                // Parts without objects are skipped; their flags apply when they attach.
                if (item.Value.go != null && (includeMount || item.Key != (int)EntityBodyPart.Mount))
                {
                    // A part is active only when the view is visible and not culled and the part's
                    // own flag is set.
                    item.Value.go.SetActive(Visiable && item.Value.visible);
                }
            }
            // The quad is refreshed with the remembered flag, so it hides with the view and comes
            // back with it.
            SetShadowQuadVisiable(m_ShadowQuadVisiable);
        }

        /// <summary>The shadow quad is a child "ShadowQuad" made from ShadowQuadPrefabPath.</summary>
        public void SetShadowQuadVisiable(bool visiable)
        {
            // Stored even when nothing can be applied, so the next ApplyVisiable uses it.
            m_ShadowQuadVisiable = visiable;
            if (transform == null || string.IsNullOrEmpty(ShadowQuadPrefabPath))
            {
                return;
            }
            // transform.Find with a plain name looks only at direct children; a missing quad is
            // made empty and placed at the root's origin.
            Transform quad = transform.Find("ShadowQuad");
            if (quad == null)
            {
                quad = new GameObject("ShadowQuad").transform;
                quad.SetParent(transform, false);
            }
            quad.gameObject.SetActive(visiable && Visiable);
        }

        public void SetEffectsVisiable(bool visiable)
        {
            // Exhibits started later also take this flag, in PlayExhibit.
            m_EffectsVisiable = visiable;
            foreach (EntitySkillEffectContext context in m_Exhibits)
            {
                if (context.EffectObject != null)
                {
                    context.EffectObject.SetActive(visiable);
                }
            }
        }

        public void SetCollider(Vector3 center, Vector3 size, bool update) { m_Collider = new Bounds(center, size); }
        /// <summary>
        /// Both are kept as Bounds from center and size; SetObstacle also turns the obstacle on,
        /// and DisableObstacle turns it off while keeping its bounds.
        /// </summary>
        public void SetObstacle(Vector3 center, Vector3 size, bool updateOnly) { m_Obstacle = new Bounds(center, size); m_ObstacleEnabled = true; }
        public void DisableObstacle() { m_ObstacleEnabled = false; }

        public void SetFootPrint(string repairEffectId, string imageEffectId, int visualFollowCnt, float visualLifeTime)
        {
            FootPrintRepairEffectId = repairEffectId;
            FootPrintImageEffectId = imageEffectId;
            FootPrintVisualFollowCount = visualFollowCnt;
            FootPrintVisualLifeTime = visualLifeTime;
        }

        public void EnableFootEffect(bool enableFootSole, bool enableImgEffect)
        {
            FootSoleEnabled = enableFootSole;
            FootImageEffectEnabled = enableImgEffect;
        }

        public void SetMaxShowPrintNum(int num) { MaxShowPrintNum = num; }
        public void SetPrintShowInterval(float interval) { PrintShowInterval = interval; }

        /// <summary>The mount part is scaled by 1 / scaleInv.</summary>
        public void SetMountScaleInv(float scaleInv)
        {
            MountScaleInv = scaleInv;
            // Example: 2 scales the mount to 0.5; 0 is stored but changes no scale, which avoids
            // dividing by zero.
            if (scaleInv != 0f)
            {
                ChangeBodyPartScale((int)EntityBodyPart.Mount, 1f / scaleInv);
            }
        }

        /// <summary>Height offset kept above the ground in state (e.g. swimming, flying).</summary>
        public void SetFloatageHeightOffset(int state, float offset) { m_FloatageHeightOffset[state] = offset; }

        public void UpdateSwimmingState()
        {
            // Swimming means the view's y is below SceneGround's water height at the time of the
            // call; the flag changes only when this is called.
            m_IsSwimming = position.y < SceneGround.Me.WaterHeight;
        }
        #endregion

        #region moving
        /// <summary>
        /// Walks the path from its first point at the property MoveSpeed (plus the skill speed in
        /// percent); playMoveAnim plays the move animation while walking and the stand one at the
        /// end. A null or empty path stops the view.
        /// </summary>
        public void Move(int mode, Vector3[] path, bool playMoveAnim)
        {
            // Remembered before the path is replaced, so the stand animation plays only when an
            // ongoing walk is stopped.
            bool wasMoving = m_Path != null;
            m_MoveMode = mode;
            m_MoveAnim = playMoveAnim;
            m_PathIndex = 0;
            // An empty array counts as no path: Move(mode, new Vector3[0], true) during a walk
            // stops it and plays part 0's stand animation.
            m_Path = (path != null && path.Length > 0) ? path : null;
            if (m_Path != null)
            {
                if (playMoveAnim)
                {
                    // Through Play, part 0's move state also reaches its child parts; the path
                    // starts at index 0 from wherever the view stands.
                    Play(0, Part(0).moveAnim, 0.1f, 0);
                }
            }
            else if (wasMoving && playMoveAnim)
            {
                Play(0, Part(0).standAnim, 0.1f, 0);
            }
        }

        /// <summary>
        /// Walks cmd's path; without bReplace the path is added to the one being walked.
        /// </summary>
        public void MoveCSharp(int mode, CommandMoveBase_CSharp cmd, bool bReplace)
        {
            if (cmd == null)
            {
                return;
            }
            // A zero or negative speed keeps the current MoveSpeed.
            if (cmd.Speed > 0f)
            {
                m_Property.MoveSpeed = cmd.Speed;
            }
            // Replacement also happens when nothing is being walked or the command has no path,
            // and a null path then stops the view.
            if (bReplace || m_Path == null || cmd.Path == null)
            {
                Move(mode, cmd.Path, true);
                return;
            }
            // Appending keeps the points not yet reached: walking A, B, C with B next plus a new
            // D, E gives B, C, D, E, walked with the previous animation flag.
            List<Vector3> rest = new List<Vector3>();
            for (int i = m_PathIndex; i < m_Path.Length; ++i)
            {
                rest.Add(m_Path[i]);
            }
            rest.AddRange(cmd.Path);
            Move(mode, rest.ToArray(), m_MoveAnim);
        }

        private void SetMoveState(MoveState state)
        {
            // The counter moves only across the ground line: Ground to Dodge adds one, Dodge to
            // Fall adds none, Fall to Ground takes one away.
            if ((m_MoveState == MoveState.Ground) != (state == MoveState.Ground))
            {
                s_PhysicsMovingCount += state == MoveState.Ground ? -1 : 1;
            }
            m_MoveState = state;
        }

        public void switchToDodgeMode()
        {
            // With zero velocity Tick's normalize gives zero, so the view stands still until the
            // dodge ends. The path is left as it was and resumes after the return to ground.
            m_Velocity = Vector3.zero;
            m_DodgeTimeLeft = float.PositiveInfinity;
            SetMoveState(MoveState.Dodge);
        }

        /// <summary>Ends a dodge or fall and puts the view on the ground.</summary>
        public void BackToGroundMode()
        {
            SetMoveState(MoveState.Ground);
            m_Velocity = Vector3.zero;
            Vector3 pos = position;
            // Searches from 4 above the current height with no raise limit, and keeps the current
            // height where no ground is found.
            pos.y = SamplePosition(pos.x, pos.y, pos.z, 4f, float.PositiveInfinity, GroundCheckMask);
            position = pos;
        }

        /// <summary>
        /// Dodges with inheritVelocity for maxDodgeTime seconds, speeding up by moveAccelSpeed up
        /// to maxMoveSpeed; the walk speed is kept for revertNormalMove.
        /// </summary>
        public void dodgeBegin(Vector3 inheritVelocity, int curveId, float maxDodgeTime, float moveAccelSpeed, float maxMoveSpeed)
        {
            // Any walk is dropped without playing the stand animation.
            m_Path = null;
            m_CachedMoveSpeed = m_Property.MoveSpeed;
            m_Velocity = inheritVelocity;
            // A zero or negative maxDodgeTime means no time limit.
            m_DodgeTimeLeft = maxDodgeTime > 0f ? maxDodgeTime : float.PositiveInfinity;
            m_MoveAccelSpeed = moveAccelSpeed;
            m_MaxMoveSpeed = maxMoveSpeed;
            SetMoveState(MoveState.Dodge);
        }

        /// <summary>Falls from inheritVelocity under FallAccelSpeed + inheritAccel until it lands.</summary>
        public void gravityFallBegin(Vector3 inheritVelocity, float inheritAccel)
        {
            // Drops the path as well; the fall lasts until Tick detects a landing.
            m_Path = null;
            m_Velocity = inheritVelocity;
            m_FallAccel = inheritAccel;
            SetMoveState(MoveState.Fall);
        }

        public void revertNormalMove(bool useCacheNormalSpeed)
        {
            // The cached speed is used only when positive, such as after a dodge has saved it.
            if (useCacheNormalSpeed && m_CachedMoveSpeed > 0f)
            {
                m_Property.MoveSpeed = m_CachedMoveSpeed;
            }
            if (m_MoveState != MoveState.Ground)
            {
                BackToGroundMode();
            }
        }

        /// <summary>
        /// One frame of the view: attaches loaded parts, then walks, dodges or falls.
        /// </summary>
        public void Tick(float dt)
        {
            // Parts attach before the destroyed check, so even a destroyed view builds pending
            // parts while it still has a transform.
            AttachPendingParts();
            if (destroyed || transform == null)
            {
                return;
            }
            switch (m_MoveState)
            {
                case MoveState.Ground:
                    TickPath(dt);
                    break;
                case MoveState.Dodge:
                    // Speed grows by the acceleration each frame and keeps its direction: speed 4,
                    // acceleration 10 and dt 0.1 give 5, capped to 4.5 when maxMoveSpeed is 4.5; a
                    // max of 0 means no cap.
                    float speed = m_Velocity.magnitude + m_MoveAccelSpeed * dt;
                    if (m_MaxMoveSpeed > 0f && speed > m_MaxMoveSpeed)
                    {
                        speed = m_MaxMoveSpeed;
                    }
                    m_Velocity = m_Velocity.normalized * speed;
                    // Written through the position setter so the tile follows; during a dodge the
                    // ground is not sampled, only when it ends.
                    position += m_Velocity * dt;
                    m_DodgeTimeLeft -= dt;
                    if (m_DodgeTimeLeft <= 0f)
                    {
                        BackToGroundMode();
                    }
                    break;
                case MoveState.Fall:
                    // From rest with dt 0.1 and no extra acceleration, velocity.y becomes -0.98;
                    // with the default cap it never goes below -20.
                    m_Velocity.y = Mathf.Max(m_Velocity.y - (FallAccelSpeed + m_FallAccel) * dt, -MaxFallSpeed);
                    Vector3 pos = position + m_Velocity * dt;
                    // Ground is sampled at the new spot before moving there; SamplePosition
                    // returns pos.y itself when no ground is accepted.
                    float ground = SamplePosition(pos.x, pos.y, pos.z, 4f, float.PositiveInfinity, GroundCheckMask);
                    position = pos;
                    // Landing needs a zero or downward vertical speed and accepted ground at or
                    // above the new height; a result equal to pos.y is treated as no ground, and
                    // BackToGroundMode then samples again and sets the height.
                    if (m_Velocity.y <= 0f && ground >= pos.y && ground != pos.y)
                    {
                        BackToGroundMode();
                    }
                    break;
            }
        }

        private void TickPath(float dt)
        {
            if (m_Path == null)
            {
                return;
            }
            // Distance for this frame: MoveSpeed 5, 20 percent skill speed and dt 0.1 give 0.6; a
            // zero or negative step moves nothing, but the height is still sampled.
            float step = m_Property.MoveSpeed * (1f + m_Property._SkillAdditionalSpeed / 100f) * dt;
            Vector3 pos = position;
            // Several points can be passed in one frame: the distance to each point reached is
            // taken from the step, and the rest carries on toward the next point.
            while (m_Path != null && step > 0f)
            {
                Vector3 target = m_Path[m_PathIndex];
                Vector3 dir = target - pos;
                float dist = dir.magnitude;
                if (dist > 0f)
                {
                    // The facing follows each target in turn, flattened by the forward setter; a
                    // target straight above or below leaves it unchanged.
                    forward = dir;
                }
                if (dist > step)
                {
                    // Example: from (0,0,0) with step 1 toward (0,0,4) the view ends at (0,0,1)
                    // and stops for this frame.
                    pos += dir / dist * step;
                    break;
                }
                pos = target;
                step -= dist;
                // Past the last point the path ends and the loop stops; the stand animation plays
                // only if m_MoveAnim was set for this walk.
                if (++m_PathIndex >= m_Path.Length)
                {
                    m_Path = null;
                    if (m_MoveAnim)
                    {
                        Play(0, Part(0).standAnim, 0.1f, 0);
                    }
                }
            }
            if (!dontSampleHeight)
            {
                // Ground up to 4 above the moved height is taken here, unless dontSampleHeight is
                // set.
                pos.y = SamplePosition(pos.x, pos.y, pos.z, 4f, 10f, GroundCheckMask);
            }
            // Position is written once per frame, so the tile update runs once however many points
            // were passed.
            position = pos;
        }
        #endregion
    }
}
