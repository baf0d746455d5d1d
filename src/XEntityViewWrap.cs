/*
 * Exposes calrivio EntityView objects to Lua through ToLua. Register builds the
 * calrivio.XEntityView class table, its static settings and an EntityPropertyID constant table,
 * and it must run before Lua calls any of these functions. Lua first obtains a numeric handle from
 * GetEntityView, GetEntityViewFromGameObject, CreateEntityView or RecreateEntityView. It then
 * passes that handle as argument 1 to the per-view calls, which resolve it through
 * XEntityView.CheckEntityView, read the remaining arguments by position and forward them to the
 * EntityView method of the same name. Static calls take 64-bit entity or instance ids, or nothing,
 * and go to EntityView statics or the EntityManager singleton. Move and TinyEntityMove share one
 * static point buffer.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;
using calrivio;

/// <summary>
/// Binds the calrivio.XEntityView handle API to Lua: each static method below is a ToLua C function
/// that reads its arguments from the Lua stack by position and returns the number of values it
/// pushed.
/// </summary>
public class XEntityViewWrap
{
    /// <summary>
    /// Signature of the optional callback that Register accepts. The callback receives the same
    /// LuaState while the XEntityView class table is still open, so anything it registers lands in
    /// that class next to the functions listed here.
    /// </summary>
    public delegate void RegisterFunction(LuaInterface.LuaState L);

    /// <summary>
    /// Opens the global module, then "calrivio", then the XEntityView class. The EndClass/EndModule
    /// calls at the end must balance those three Begin calls in reverse order.
    /// </summary>
    public static void Register(LuaState L, XEntityViewWrap.RegisterFunction externalClassFunction)
    {
        #region XEntityView Methods
        // Opening the null module first gives the later "calrivio" module a root scope to sit in.
        // The closing EndModule at the very end of Register matches this call.
        L.BeginModule(null);
        L.BeginModule("calrivio");
        // BeginClass binds the C# type XEntityView under the Lua name "XEntityView" with
        // System.Object as its base. Every RegFunction and RegVar from here until EndClass goes
        // into this one class table.
        L.BeginClass(typeof(XEntityView), typeof(System.Object), "XEntityView");
        // Each RegFunction pairs a Lua-visible name with one static callback below. Lua code
        // depends on the string, not on the C# method name, so renaming a callback is harmless
        // while changing a string breaks Lua callers.
        L.RegFunction("Destroy", new LuaCSFunction(Destroy));
        L.RegFunction("SetString", new LuaCSFunction(SetString));
        L.RegFunction("SetInteger", new LuaCSFunction(SetInteger));
        L.RegFunction("SetFloat", new LuaCSFunction(SetFloat));
        L.RegFunction("SetDouble", new LuaCSFunction(SetDouble));
        L.RegFunction("SetLongInteger", new LuaCSFunction(SetLongInteger));
        L.RegFunction("SetBoolean", new LuaCSFunction(SetBoolean));
        L.RegFunction("SetVector3", new LuaCSFunction(SetVector3));
        L.RegFunction("SetPropertys", new LuaCSFunction(SetPropertys));
        L.RegFunction("GetString", new LuaCSFunction(GetString));
        L.RegFunction("GetInteger", new LuaCSFunction(GetInteger));
        L.RegFunction("GetFloat", new LuaCSFunction(GetFloat));
        L.RegFunction("GetDouble", new LuaCSFunction(GetDouble));
        L.RegFunction("GetLongInteger", new LuaCSFunction(GetLongInteger));
        L.RegFunction("GetBoolean", new LuaCSFunction(GetBoolean));
        L.RegFunction("GetVector3", new LuaCSFunction(GetVector3));
        // SetLogicEntity hands a Lua table to the view. It is registered among the property and
        // event calls, but its callback sits much further down in this class.
        L.RegFunction("SetLogicEntity", new LuaCSFunction(SetLogicEntity));
        L.RegFunction("TriggerEvent", new LuaCSFunction(TriggerEvent));
        L.RegFunction("RegisterEvent", new LuaCSFunction(RegisterEvent));
        L.RegFunction("UnregisterEvent", new LuaCSFunction(UnregisterEvent));
        L.RegFunction("UnregisterAllEvent", new LuaCSFunction(UnregisterAllEvent));
        // Votes are registered per view here, while RegisterStaticVote further down registers a
        // vote handler with no view at all.
        L.RegFunction("RegisterVote", new LuaCSFunction(RegisterVote));
        // SamplePosition takes no handle. It is a static ground-height query listed among the
        // per-view calls.
        L.RegFunction("SamplePosition", new LuaCSFunction(SamplePosition));
        L.RegFunction("UnregisterVote", new LuaCSFunction(UnregisterVote));
        L.RegFunction("GetVirtualNode", new LuaCSFunction(GetVirtualNode));
        L.RegFunction("SetCollider", new LuaCSFunction(SetCollider));
        L.RegFunction("SetObstacle", new LuaCSFunction(SetObstacle));
        L.RegFunction("DisableObstacle", new LuaCSFunction(DisableObstacle));
        L.RegFunction("ChangeBodyPart", new LuaCSFunction(ChangeBodyPart));
        L.RegFunction("UseEntityBodyPart", new LuaCSFunction(UseEntityBodyPart));
        L.RegFunction("GetBodyPart", new LuaCSFunction(GetBodyPart));
        L.RegFunction("SetVisiable", new LuaCSFunction(SetVisiable));
        L.RegFunction("SetBodyPartVisiable", new LuaCSFunction(SetBodyPartVisiable));
        L.RegFunction("ChangeAnimatorController", new LuaCSFunction(ChangeAnimatorController));
        L.RegFunction("ChangeBodyPartScale", new LuaCSFunction(ChangeBodyPartScale));
        L.RegFunction("ChangeAnimationEventList", new LuaCSFunction(ChangeAnimationEventList));
        L.RegFunction("IsAnimationEventListLoaded", new LuaCSFunction(IsAnimationEventListLoaded));
        L.RegFunction("ChangeAnimatorSpeedScale", new LuaCSFunction(ChangeAnimatorSpeedScale));
        L.RegFunction("ChangeAnimatorStateSpeedScale", new LuaCSFunction(ChangeAnimatorStateSpeedScale));
        L.RegFunction("ChangeBodyPartAttachNode", new LuaCSFunction(ChangeBodyPartAttachNode));
        L.RegFunction("GetBodyPartStandAnim", new LuaCSFunction(GetBodyPartStandAnim));
        L.RegFunction("SetBodyPartStandAnim", new LuaCSFunction(SetBodyPartStandAnim));
        L.RegFunction("GetBodyPartMoveAnim", new LuaCSFunction(GetBodyPartMoveAnim));
        L.RegFunction("SetBodyPartMoveAnim", new LuaCSFunction(SetBodyPartMoveAnim));
        L.RegFunction("SetBodyPartAnims", new LuaCSFunction(SetBodyPartAnims));
        L.RegFunction("EnableAnimationBlend", new LuaCSFunction(EnableAnimationBlend));
        L.RegFunction("Play", new LuaCSFunction(Play));
        L.RegFunction("CrossFade", new LuaCSFunction(CrossFade));
        L.RegFunction("GetAnimationClipLength", new LuaCSFunction(GetAnimationClipLength));
        L.RegFunction("Move", new LuaCSFunction(Move));
        L.RegFunction("MoveCSharp", new LuaCSFunction(MoveCSharp));
        L.RegFunction("PlayExhibit", new LuaCSFunction(PlayExhibit));
        L.RegFunction("StopExhibit", new LuaCSFunction(StopExhibit));
        L.RegFunction("IsExhibitPlaying", new LuaCSFunction(IsExhibitPlaying));
        L.RegFunction("AddDynamicFrame", new LuaCSFunction(AddDynamicFrame));
        L.RegFunction("RemoveDynamicFrame", new LuaCSFunction(RemoveDynamicFrame));
        L.RegFunction("PreloadDodgeMotionCurve", new LuaCSFunction(PreloadDodgeMotionCurve));
        L.RegFunction("PreloadAnimOverrideInfo", new LuaCSFunction(PreloadAnimOverrideInfo));
        L.RegFunction("PreloadAnimState", new LuaCSFunction(PreloadAnimState));
        L.RegFunction("switchToDodgeMode", new LuaCSFunction(switchToDodgeMode));
        L.RegFunction("BackToGroundMode", new LuaCSFunction(BackToGroundMode));
        L.RegFunction("dodgeBegin", new LuaCSFunction(dodgeBegin));
        L.RegFunction("gravityFallBegin", new LuaCSFunction(gravityFallBegin));
        L.RegFunction("revertNormalMove", new LuaCSFunction(revertNormalMove));
        L.RegFunction("AddChildAnimaPart", new LuaCSFunction(AddChildAnimaPart));
        L.RegFunction("RemoveChildAnimaPart", new LuaCSFunction(RemoveChildAnimaPart));
        // These lookups return the handle that every per-view function expects as argument 1, so
        // Lua normally calls one of them before anything else.
        L.RegFunction("GetEntityView", new LuaCSFunction(GetEntityView));
        L.RegFunction("GetEntityViewFromGameObject", new LuaCSFunction(GetEntityViewFromGameObject));
        // CreateEntityView and RecreateEntityView always assign a fresh handle. The two lookup
        // calls above reuse an existing one.
        L.RegFunction("CreateEntityView", new LuaCSFunction(CreateEntityView));
        L.RegFunction("RecreateEntityView", new LuaCSFunction(RecreateEntityView));
        L.RegFunction("CopyEntityView", new LuaCSFunction(CopyEntityView));
        L.RegFunction("DestroyEntityView", new LuaCSFunction(DestroyEntityView));
        L.RegFunction("SetMainPlayer", new LuaCSFunction(SetMainPlayer));
        L.RegFunction("PreloadExhibit", new LuaCSFunction(PreloadExhibit));
        L.RegFunction("CreateEffect", new LuaCSFunction(CreateEffect));
        L.RegFunction("ChangeGameState", new LuaCSFunction(ChangeGameState));
        L.RegFunction("OnChangeScene", new LuaCSFunction(OnChangeScene));
        L.RegFunction("OnDestroyScene", new LuaCSFunction(OnDestroyScene));
        L.RegFunction("RegisterStaticEvent", new LuaCSFunction(RegisterStaticEvent));
        L.RegFunction("RegisterStaticVote", new LuaCSFunction(RegisterStaticVote));
        // "__tostring" is mapped to ToLua's generic op_ToString, which is used when Lua calls
        // tostring on an XEntityView value.
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));

        // The lower-case names from here on, such as position, transform and forward, are ordinary
        // functions and not RegVar properties. Lua calls them with the handle as argument 1, and
        // some of them both read and write depending on the argument count.
        L.RegFunction("position", new LuaCSFunction(position));
        L.RegFunction("EntityId", new LuaCSFunction(EntityId));
        L.RegFunction("destroyed", new LuaCSFunction(destroyed));
        L.RegFunction("LiteMode", new LuaCSFunction(LiteMode));
        L.RegFunction("CloakMode", new LuaCSFunction(CloakMode));
        L.RegFunction("transform", new LuaCSFunction(transform));
        L.RegFunction("forward", new LuaCSFunction(forward));
        L.RegFunction("setDirection", new LuaCSFunction(setDirection));
        L.RegFunction("dontSampleHeight", new LuaCSFunction(dontSampleHeight));
        L.RegFunction("IsSwimming", new LuaCSFunction(IsSwimming));
        L.RegFunction("IsPerson", new LuaCSFunction(IsPerson));
        L.RegFunction("SetShadowQuadVisiable", new LuaCSFunction(SetShadowQuadVisiable));
        L.RegFunction("SetEffectsVisiable", new LuaCSFunction(SetEffectsVisiable));
        L.RegFunction("ClearBodyParts", new LuaCSFunction(ClearBodyParts));
        L.RegFunction("SetSkeleton", new LuaCSFunction(SetSkeleton));
        L.RegFunction("SetWeapon", new LuaCSFunction(SetWeapon));
        L.RegFunction("SetPartMesh", new LuaCSFunction(SetPartMesh));
        L.RegFunction("UpdateActorForm", new LuaCSFunction(UpdateActorForm));
        L.RegFunction("SetSubBodyPart", new LuaCSFunction(SetSubBodyPart));
        L.RegFunction("AddSkillSpeed", new LuaCSFunction(AddSkillSpeed));
        L.RegFunction("ClrSkillSpeed", new LuaCSFunction(ClrSkillSpeed));
        L.RegFunction("UpdateFollowers", new LuaCSFunction(UpdateFollowers));
        L.RegFunction("UpdateSwimmingState", new LuaCSFunction(UpdateSwimmingState));
				L.RegFunction("SubEntityPartAttachedEvent", new LuaCSFunction(SubEntityPartAttachedEvent));
				L.RegFunction("UnsubEntityPartAttachedEvent", new LuaCSFunction(UnsubEntityPartAttachedEvent));

				L.RegFunction("GetAnimAbortCondition", new LuaCSFunction(GetAnimAbortCondition));
				L.RegFunction("SetAnimAbortCondition", new LuaCSFunction(SetAnimAbortCondition));
				L.RegFunction("ClrAnimAbortCondition", new LuaCSFunction(ClrAnimAbortCondition));

				L.RegFunction("CreateSkillClientStage", new LuaCSFunction(CreateSkillClientStage));
				L.RegFunction("SetCurrentSkillStage", new LuaCSFunction(SetCurrentSkillStage));
				L.RegFunction("StartReapSkillStage", new LuaCSFunction(StartReapSkillStage));
				// ToInt64 and ToUInt64 appear in the class table here and are registered again
				// after EndClass. Both registrations point at the same callbacks.
				L.RegFunction("ToInt64", new LuaCSFunction(ToInt64));
				L.RegFunction("ToUInt64", new LuaCSFunction(ToUInt64));
				L.RegFunction("EnableEntityViewCache", new LuaCSFunction(EnableEntityViewCache));
				L.RegFunction("ResetSceneGround", new LuaCSFunction(ResetSceneGround));
				L.RegFunction("SubAnimStateLeave", new LuaCSFunction(SubAnimStateLeave));
				L.RegFunction("UnsubAnimStateLeave", new LuaCSFunction(UnsubAnimStateLeave));
				L.RegFunction("SetFootPrint", new LuaCSFunction(SetFootPrint));
				L.RegFunction("EnableFootEffect", new LuaCSFunction(EnableFootEffect));
				L.RegFunction("SetMaxShowPrintNum", new LuaCSFunction(SetMaxShowPrintNum));
				L.RegFunction("SetPrintShowInterval", new LuaCSFunction(SetPrintShowInterval));
				L.RegFunction("SetMountScaleInv", new LuaCSFunction(SetMountScaleInv));
				L.RegFunction("SetFloatageHeightOffset", new LuaCSFunction(SetFloatageHeightOffset));

				// Each RegVar pairs a get_ and a set_ callback for one static EntityView setting.
				// Reading or assigning XEntityView.FallAccelSpeed in Lua runs the matching
				// callback, so Lua always sees the live C# value.
				L.RegVar("FallAccelSpeed", new LuaCSFunction(get_FallAccelSpeed), new LuaCSFunction(set_FallAccelSpeed));
				L.RegVar("MaxFallSpeed", new LuaCSFunction(get_MaxFallSpeed), new LuaCSFunction(set_MaxFallSpeed));
				L.RegVar("MoveSlopeLimit", new LuaCSFunction(get_MoveSlopeLimit), new LuaCSFunction(set_MoveSlopeLimit));
				L.RegVar("MaxTileEntityNum", new LuaCSFunction(get_MaxTileEntityNum), new LuaCSFunction(set_MaxTileEntityNum));
				L.RegVar("ShadowQuadPrefabPath", new LuaCSFunction(get_ShadowQuadPrefabPath), new LuaCSFunction(set_ShadowQuadPrefabPath));
				L.RegVar("GroundCheckMask", new LuaCSFunction(get_GroundCheckMask), new LuaCSFunction(set_GroundCheckMask));
				L.RegVar("lodMinDistance", new LuaCSFunction(get_lodMinDistance), new LuaCSFunction(set_lodMinDistance));
				L.RegVar("lodMaxDistance", new LuaCSFunction(get_lodMaxDistance), new LuaCSFunction(set_lodMaxDistance));
				L.RegVar("HeroLongPath", new LuaCSFunction(get_HeroLongPath), new LuaCSFunction(set_HeroLongPath));
				L.RegVar("HeroLongPathBeginIndex", new LuaCSFunction(get_HeroLongPathBeginIndex), new LuaCSFunction(set_HeroLongPathBeginIndex));
				L.RegVar("HeroLongPathEndIndex", new LuaCSFunction(get_HeroLongPathEndIndex), new LuaCSFunction(set_HeroLongPathEndIndex));
				// physicsMoving is registered with a null setter, so Lua can read it but has no
				// setter callback to change it.
				L.RegVar("physicsMoving", new LuaCSFunction(get_physicsMoving), null);
				L.RegVar("ZoneForceLowModel", new LuaCSFunction(get_ZoneForceLowModel), new LuaCSFunction(set_ZoneForceLowModel));
				L.RegVar("CrowdedTogetherFlag", new LuaCSFunction(get_CrowdedTogetherFlag), new LuaCSFunction(set_CrowdedTogetherFlag));

				// The tiny-entity functions identify their target by a 64-bit instance id looked
				// up through EntityManager, not by an XEntityView handle.
				L.RegFunction("CreateTinyEntity", new LuaCSFunction(CreateTinyEntity));
				L.RegFunction("GetTinyEntityPosition", new LuaCSFunction(GetTinyEntityPosition));
				L.RegFunction("SetTinyEntityPosition", new LuaCSFunction(SetTinyEntityPosition));
				L.RegFunction("SetTinyEntitySpeed", new LuaCSFunction(SetTinyEntitySpeed));
				L.RegFunction("TinyEntityMove", new LuaCSFunction(TinyEntityMove));
        // Lets the caller register further functions into the same class table while it is still
        // open. The callback is optional and is skipped when null.
        if (externalClassFunction != null) { externalClassFunction(L); }
        // These two helpers set several properties of a view in one call. They are registered
        // after the external callback, so they are the last entries this method adds to the class
        // table.
        L.RegFunction("Monster_SetEntityViewData", new LuaCSFunction(Monster_SetEntityViewData));
        L.RegFunction("Person_SetEntityViewData", new LuaCSFunction(Person_SetEntityViewData));
        // EndClass closes the table opened by BeginClass. Any RegFunction after this line no
        // longer adds to XEntityView.
        L.EndClass();
        L.EndModule();

        // These registrations run after EndClass, so they go on the calrivio module itself as well
        // as on the class. Lua can call ToInt64 and ToUInt64 from either place.
        L.RegFunction("ToInt64", new LuaCSFunction(ToInt64));
        L.RegFunction("ToUInt64", new LuaCSFunction(ToUInt64));
        // Int64ToString and UInt64ToString are registered only here, after EndClass. ToInt64 and
        // ToUInt64 are also in the class table.
        L.RegFunction("Int64ToString", new LuaCSFunction(Int64ToString));
        L.RegFunction("UInt64ToString", new LuaCSFunction(UInt64ToString));
        // The constant table is built inside calrivio, before the module closes, so it appears as
        // calrivio.EntityPropertyID.
        RegisterEntityPropertyID(L);
				#endregion
        // The last EndModule matches the first BeginModule(null). With EndClass and the earlier
        // EndModule, each of the three Begin calls is closed exactly once.
        L.EndModule();
    }

    /// <summary>
    /// 注册EntityPropertyID常量表
    /// </summary>
    /// <param name="L"></param>
    static void RegisterEntityPropertyID(LuaState L)
    {
        // register EntityPropertyID constants;
        L.BeginStaticLibs("EntityPropertyID");
        // Every member of EntityPropertyID becomes an integer constant named after the member.
        // Adding an enum member therefore exposes it to Lua with no change here.
        Type enumType = typeof(EntityPropertyID);
        // Enum.GetValues returns an array whose runtime element type is the enum itself, so the
        // as-cast yields a typed EntityPropertyID array rather than null.
        EntityPropertyID[] values = Enum.GetValues(enumType) as EntityPropertyID[];
        for (int i = 0; i < values.Length; i++)
        {
            // When two members share a value, GetName returns one name for that value. That name
            // can be registered more than once while the other alias is never registered.
            string valueName = Enum.GetName(enumType, values[i]);
            // For values taken from GetValues a name is normally found. The check only guards
            // against registering a constant with a null or empty name.
            if (string.IsNullOrEmpty(valueName))
                continue;
            // The constant's Lua value is the member's numeric value cast to int. For example, a
            // member whose value is 12 becomes the Lua integer 12 under the member's name, so Lua
            // passes the same key numbers that C# uses.
            L.RegConstant(valueName, (int)values[i]);
        }
        // EndStaticLibs closes the table opened by BeginStaticLibs. The two calls must stay
        // paired, or later registrations would land inside EntityPropertyID.
        L.EndStaticLibs();
    }

    /// <summary>
    /// Destroy takes a raw uint handle, not the checked handle the other calls use. An unknown
    /// handle is silently ignored and returns nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        try
        {
            // Exactly one argument, the handle. CheckArgsCount raises a Lua error for any other
            // count before the handle is read.
            ToLua.CheckArgsCount(L, 1);
            // lua_tointeger yields 0 for a non-number, so a bad argument looks up handle 0 and, if
            // no view is found, returns quietly.
            uint handle = (uint)LuaDLL.lua_tointeger(L, 1);
            // Destroy looks the handle up directly with GetEntityView instead of CheckEntityView.
            // Apart from the integer read, argument 1 gets no further check.
            EntityView entityView = XEntityView.GetEntityView(handle);
            if (null == entityView)
            {
                return 0;
            }
            // The view is destroyed through its own Destroy method. This wrapper does not reset
            // view.handle or the Lua-side number, so the caller should drop the handle afterwards.
            entityView.Destroy();
            return 0;
        }
        catch (Exception e)
        {
            // toluaL_exception turns the caught C# exception into a Lua error. Its return value is
            // passed straight back as the callback result, which is the pattern every catch block
            // in this class follows.
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// EntityView.setString(entityId, propertyKey, stringValue);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetString(IntPtr L)
    {
        try
        {
            // Exactly three arguments in the order handle, property key, string value. A wrong
            // count fails before the handle is looked up.
            ToLua.CheckArgsCount(L, 3);
            // CheckEntityView resolves argument 1 to an EntityView. A null result means the handle
            // does not currently map to a view.
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            // A missing view is not an error here: the setter does nothing. The Play and Move
            // family instead raise a Lua error.
            if (null == entityView)
            {
                return 0;
            }
            // The key is read only after the view check. With a dead handle, a bad key is
            // therefore never reported and the call simply does nothing.
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            // The string is passed unchanged under the integer key. Whether the key is valid for a
            // string property is left to EntityView.SetString.
            string stringValue = ToLua.CheckString(L, 3);
            entityView.SetString(propertyKey, stringValue);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.setInteger(entityId, propertyKey, intValue);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetInteger(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            // Same handle-first pattern as SetString: a missing view returns 0 before the key or
            // value is examined.
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            // Both key and value go through luaL_checkinteger, so a value that is not a number
            // raises a Lua error instead of being stored.
            int intValue = LuaDLL.luaL_checkinteger(L, 3);
            entityView.SetInteger(propertyKey, intValue);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// EntityView.setFloat(EntityId, propertyKey, floatValue);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetFloat(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            // The Lua number is narrowed to float, so precision beyond single precision is lost
            // before it is stored.
            float floatValue = (float)LuaDLL.luaL_checknumber(L, 3);
            // The narrowed float is what gets stored. For example, 0.1 from Lua is kept as the
            // nearest float, about 0.100000001.
            entityView.SetFloat(propertyKey, floatValue);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.setDouble(EntityId, propertyKey, doubleValue)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetDouble(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            // The Lua number is kept at full double precision, unlike SetFloat, which narrows it
            // to float first.
            double doubleValue = LuaDLL.luaL_checknumber(L, 3);
            entityView.SetDouble(propertyKey, doubleValue);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.setLongInteger(entityId, propertyKey, longValue);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetLongInteger(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            // tolua_checkint64 accepts ToLua's int64 userdata as well as plain numbers, so 64-bit
            // ids survive round trips without double rounding.
            long longValue = LuaDLL.tolua_checkint64(L, 3);
            // The full 64-bit value is stored under the integer key. GetLongInteger returns it
            // through ToLua.Push(long), so it round-trips exactly.
            entityView.SetLongInteger(propertyKey, longValue);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.setBoolean(entityId, propertyKey, booleanValue);
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBoolean(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            // The value is read with luaL_checkboolean. By contrast, the table form of
            // SetPropertys uses lua_toboolean, which never rejects a value.
            bool booleanValue = LuaDLL.luaL_checkboolean(L, 3);
            entityView.SetBoolean(propertyKey, booleanValue);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.setVector3(entityId, propertyKey, xvalue, yvalue, zvalue)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetVector3(IntPtr L)
    {
        try
        {
            // Lua passes the vector as three loose numbers rather than a Vector3 table, so the
            // call takes 5 arguments in all.
            ToLua.CheckArgsCount(L, 5);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            float xvalue = (float)LuaDLL.luaL_checknumber(L, 3);
            float yvalue = (float)LuaDLL.luaL_checknumber(L, 4);
            float zvalue = (float)LuaDLL.luaL_checknumber(L, 5);
            // The three floats are combined into one Vector3 before the call. For example, (1, 2,
            // 3) is stored as Vector3(1, 2, 3) under the key.
            entityView.SetVector3(propertyKey, new Vector3(xvalue, yvalue, zvalue));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.getString(entityId, PropertyKey)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetString(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                // When the handle is invalid, nothing is pushed and Lua sees nil, not an empty
                // string.
                return 0;
            }

            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            // Whatever string the view returns for this key is pushed. This wrapper does not check
            // whether the key was ever set.
            string stringValue = entityView.GetString(propertyKey);
            LuaDLL.lua_pushstring(L, stringValue);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.getInteger(entityId, PropertyKey)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetInteger(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }

            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            int intValue = entityView.GetInteger(propertyKey);
            // One result, the int pushed as a Lua integer.
            LuaDLL.lua_pushinteger(L, intValue);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.getFloat(entityId, PropertyKey)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFloat(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }

            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            float floatValue = entityView.GetFloat(propertyKey);
            // The float is widened to double when pushed. For example, a stored 0.1f reaches Lua
            // as 0.10000000149011612 rather than 0.1.
            LuaDLL.lua_pushnumber(L, floatValue);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// EntityView.getDouble(entityId, PropertyKey)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDouble(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            double doubleValue = entityView.GetDouble(propertyKey);
            // The double is pushed without narrowing, so values written through SetDouble come
            // back exactly.
            LuaDLL.lua_pushnumber(L, doubleValue);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.getLongInteger(EntityId, PropertyKey)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLongInteger(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            long longValue = entityView.GetLongInteger(propertyKey);
            // ToLua.Push(long) keeps the full 64-bit value. lua_pushnumber would round it once it
            // is above 2^53.
            ToLua.Push(L, longValue);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.getBoolean(entityId, PropertyKey)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBoolean(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            bool booleanValue = entityView.GetBoolean(propertyKey);
            // One boolean result. A dead handle yields no result, which Lua reads as nil, not
            // false.
            LuaDLL.lua_pushboolean(L, booleanValue);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.getVector3(EntityId, PropertyKey)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetVector3(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int propertyKey = LuaDLL.luaL_checkinteger(L, 2);
            Vector3 v3Value = entityView.GetVector3(propertyKey);
            // The vector comes back as three separate return values (x, y, z), not a table.
            LuaDLL.lua_pushnumber(L, v3Value.x);
            LuaDLL.lua_pushnumber(L, v3Value.y);
            LuaDLL.lua_pushnumber(L, v3Value.z);
            return 3;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Sets many properties in one call. Argument 2 is either a table {[id] = {type, value}} or a
    /// string "type,id,value;type,id,value". Valid type letters are i, b, l, f and s.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetPropertys(IntPtr L)
    {
        try
        {
            // Exactly two arguments: the handle and the batch, which is either a table or a
            // string.
            ToLua.CheckArgsCount(L, 2);
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return 0;
            }
            // The Lua type of argument 2 is checked once, before anything is written, and selects
            // the table form or the string form.
            LuaTypes types = LuaDLL.lua_type(L, 2);
            // Example of the table form: {[12] = {"i", 5}, [3] = {"s", "abc"}} sets integer
            // property 12 to 5 and string property 3 to "abc". lua_next visits the pairs in no
            // fixed order, so the write order is unspecified.
            if (types == LuaTypes.LUA_TTABLE)
            {
                // Starts lua_next iteration over the table at stack index 2. The key sits at -2
                // and the entry table at -1.
                LuaDLL.lua_pushnil(L);
                // When the table is exhausted, lua_next returns 0 and pushes nothing, so no extra
                // pop is needed after the loop.
                while (LuaDLL.lua_next(L, 2) != 0)
                {
                    // A non-integer key becomes 0 through lua_tointeger, so such entries write
                    // property 0.
                    int key = LuaDLL.lua_tointeger(L, -2);
                    // Pushes entry[1], the type letter, and pops it straight away. Only the
                    // converted C# string is kept.
                    LuaDLL.lua_rawgeti(L, -1, 1);
                    string typestring = LuaDLL.lua_tostring(L, -1);
                    LuaDLL.lua_pop(L, 1);
                    // Pushes entry[2], the value. The stack is now key, entry, value, which is why
                    // the default branch pops 3 and the normal path pops 2.
                    LuaDLL.lua_rawgeti(L, -1, 2);
                    switch (typestring)
                    {
                        case "i":
                            // The to-functions never raise errors, so a wrongly typed value
                            // becomes 0, false or null rather than failing.
                            view.SetInteger(key, LuaDLL.lua_tointeger(L, -1));
                            break;
                        case "b":
                            // lua_toboolean treats every value except nil and false as true. An
                            // entry {"b", 0} therefore sets the property to true.
                            view.SetBoolean(key, LuaDLL.lua_toboolean(L, -1));
                            break;
                        case "l":
                            // The "l" entries are read with tolua_toint64 so that a 64-bit value
                            // stored as ToLua int64 userdata keeps its exact value.
                            view.SetLongInteger(key, LuaDLL.tolua_toint64(L, -1));
                            break;
                        case "f":
                            // The "f" entries are narrowed to float, the same as SetFloat.
                            view.SetFloat(key, (float)LuaDLL.lua_tonumber(L, -1));
                            break;
                        case "s":
                            // The "s" entries use lua_tostring, so a numeric value is stored as
                            // its text form.
                            view.SetString(key, LuaDLL.lua_tostring(L, -1));
                            break;
                        default:
                            // Clears key, entry and value before throwing, so the stack is
                            // balanced. Properties set earlier in the same table stay set.
                            LuaDLL.lua_pop(L, 3);
                            return LuaDLL.luaL_throw(L, "Invalid property type.");
                    }

                    // Pops the value and the entry but keeps the key, because lua_next needs it to
                    // find the next pair.
                    LuaDLL.lua_pop(L, 2);
                }
            }
            else if (types == LuaTypes.LUA_TSTRING)
            {
                // The batch is copied into one C# string, and the loop below walks it using
                // IndexOf and Substring on that copy.
                string properties = LuaDLL.lua_tostring(L, 2);
                // In the string form, each record is "type,id,value" and records are separated by
                // ';'. Example: "i,12,5;s,3,abc" sets integer 12 to 5 and string 3 to "abc".
                for (int index = 0; index >= 0 && index < properties.Length; )
                {
                    // The first comma ends the type letter. Without it, the remaining text cannot
                    // be parsed.
                    int typesep = properties.IndexOf(',', index);
                    if (typesep < 0)
                    {
                        return LuaDLL.luaL_throw(L, "Invalid propertys format. expect type.");
                    }
                    // The second comma ends the id. Everything after it up to ';' is the value, so
                    // a string value may contain commas but not ';'.
                    int vsep = properties.IndexOf(',', typesep + 1);
                    if (vsep < 0)
                    {
                        return LuaDLL.luaL_throw(L, "Invalid propertys foramt, expect key.");
                    }
                    // nextSep is -1 for the last record, and that ends the loop through the index
                    // >= 0 condition.
                    int nextSep = properties.IndexOf(';', vsep + 1);
                    // The key parse runs before the type switch. A record with a bad id therefore
                    // fails with "Invalid property id." even if its type letter is also invalid.
                    int key;
                    // The id between the two commas must be a decimal int. "i,x,5" throws "Invalid
                    // property id.".
                    if (false == int.TryParse(properties.Substring(typesep + 1, vsep - typesep - 1), out key))
                    {
                        return LuaDLL.luaL_throw(L, "Invalid property id.");
                    }
                    // The type letter runs from the record start to the first comma. For example,
                    // in "s,3,a,b" the letter is "s", the key is 3 and the value is "a,b".
                    string typestring = properties.Substring(index, typesep - index);
                    string value;
                    if (nextSep >= 0)
                    {
                        // Trace for "i,12,5;s,3,abc" starting at index 0: typesep 1, vsep 4,
                        // nextSep 6, so the key is "12", the value is Substring(5, 1) = "5", and
                        // index moves to 7.
                        value = properties.Substring(vsep + 1, nextSep - vsep - 1);
                        // Skips past ';'. A trailing ';' leaves index equal to Length and the loop
                        // stops cleanly with no empty record.
                        index = nextSep + 1;
                    }
                    else
                    {
                        // Continuing that trace from index 7: typesep 8, vsep 10, nextSep -1, so
                        // the key is "3", the type is "s", the value is Substring(11) = "abc", and
                        // index becomes -1.
                        value = properties.Substring(vsep + 1);
                        // Sets index to -1 so the loop condition ends after this last record.
                        index = nextSep;
                    }
                    switch (typestring)
                    {
                        case "i":
                            int intValue;
                            // int.TryParse accepts only integer text, so "5.0" or "5e2" is
                            // rejected with "expect integer value.".
                            if (false == int.TryParse(value, out intValue))
                            {
                                return LuaDLL.luaL_throw(L, "expect integer value.");
                            }
                            view.SetInteger(key, intValue);
                            break;
                        case "f":
                            Single fvalue;
                            // Single.TryParse uses the invariant culture, so the decimal separator
                            // is always '.' whatever the device locale.
                            if (false == Single.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fvalue))
                            {
                                return LuaDLL.luaL_throw(L, "expect float value.");
                            }
                            view.SetFloat(key, fvalue);
                            break;
                        case "l":
                            long longValue;
                            // long.TryParse accepts the whole 64-bit range as decimal text. This
                            // lets the string form carry ids that a Lua number could not hold
                            // exactly.
                            if (false == long.TryParse(value, out longValue))
                            {
                                return LuaDLL.luaL_throw(L, "expect long integer value.");
                            }
                            view.SetLongInteger(key, longValue);
                            break;
                        case "s":
                            // The "s" value is the raw substring, with no trimming and no
                            // unescaping. Spaces around it are kept, and a ';' can never be part
                            // of it.
                            view.SetString(key, value);
                            break;
                        case "b":
                            bool boolValue;
                            // bool.TryParse accepts only "True" or "False" in any case. "1" or
                            // "yes" is rejected.
                            if (false == bool.TryParse(value, out boolValue))
                            {
                                return LuaDLL.luaL_throw(L, "expect boolean value.");
                            }
                            // Only values that bool.TryParse accepted reach SetBoolean. For
                            // example, "true" and "TRUE" both set true.
                            view.SetBoolean(key, boolValue);
                            break;
                        default:
                            // As in the table form, records before a bad one have already been
                            // applied. Parsing is not atomic.
                            return LuaDLL.luaL_throw(L, "Invalid type string.");
                    }
                }
            }
            else
            {
                // Anything other than a table or a string, including nil, is rejected.
                return LuaDLL.luaL_throw(L, "Invalid propertys format.");
            }
            // The handle was valid and the whole batch was applied. Nothing is returned to Lua.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.TriggerEvent(EntityId, EventKey, IEventArgs)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TriggerEvent(IntPtr L)
    {
        try
        {
            // Exactly three arguments: handle, event key and event argument object.
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int eventKey = LuaDLL.luaL_checkinteger(L, 2);
            // The event argument must be a C# IEventArgs object pushed from C#. A plain Lua table
            // does not pass CheckObject.
            IEventArgs eventArgs = ToLua.CheckObject<IEventArgs>(L, 3);
            // The event is passed to the view's TriggerEvent with the C# argument object
            // unchanged.
            entityView.TriggerEvent(eventKey, eventArgs);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.RegisterEvent(EntityId, EventKey, UtilEventHandler)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RegisterEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            // The event key is read as an int. The same key must be given to UnregisterEvent to
            // remove this handler.
            int eventKey = LuaDLL.luaL_checkinteger(L, 2);
            // The Lua function is wrapped as a UtilEventHandler delegate. Unregistering needs the
            // same Lua function so that the delegate can be matched.
            UtilEventHandler eventHandler = ToLua.CheckDelegate<UtilEventHandler>(L, 3);
            entityView.RegisterEvent(eventKey, eventHandler);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.UnregisterEvent(EntityId, EventKey, UtilEventHandler)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnregisterEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int eventKey = LuaDLL.luaL_checkinteger(L, 2);
            // The handler is converted from the Lua function again. Removal depends on this
            // delegate matching the one created when the handler was registered.
            UtilEventHandler eventHandler = ToLua.CheckDelegate<UtilEventHandler>(L, 3);
            entityView.UnregisterEvent(eventKey, eventHandler);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.UnregisterAllEvents(EntityId)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnregisterAllEvent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }

            // Only the handle is needed. No event key or handler is read, so the removal is not
            // narrowed to one event.
            entityView.UnregisterAllEvent();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.RegisterVote(entityId, voteKey, UtilVoteHandler)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RegisterVote(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int voteKey = LuaDLL.luaL_checkinteger(L, 2);
            // Votes use UtilVoteHandler instead of UtilEventHandler. Otherwise the Lua function is
            // converted the same way as in RegisterEvent.
            UtilVoteHandler voteHandler = ToLua.CheckDelegate<UtilVoteHandler>(L, 3);
            entityView.RegisterVote(voteKey, voteHandler);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.UnregisterVote(entityId, voteKey, UtilVoteHandler);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnregisterVote(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int voteKey = LuaDLL.luaL_checkinteger(L, 2);
            // As with UnregisterEvent, removal relies on the converted delegate matching the one
            // that was registered.
            UtilVoteHandler voteHandler = ToLua.CheckDelegate<UtilVoteHandler>(L, 3);
            entityView.UnregisterVote(voteKey, voteHandler);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.GetVirtualNode(entityId, bodyPartsIndex, virtualNodeName);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetVirtualNode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            // Argument 2 is the body part index and argument 3 is the node name. Together they
            // select the node inside that part.
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string virtualNodeName = ToLua.CheckString(L, 3);
            Transform retNode = entityView.GetVirtualNode(bodyPart, virtualNodeName);
            // There is always one result. When the view returns no Transform, ToLua pushes nil, so
            // Lua receives nil rather than nothing.
            ToLua.Push(L, retNode);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.SetCollider(entityId, Vector3center, Vector3 size);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCollider(IntPtr L)
    {
        try
        {
            // Accepts 7 or 8 arguments. The eighth, the update flag, defaults to false.
            int count = LuaDLL.lua_gettop(L);
            if (7 > count || 8 < count)
            {
                return LuaDLL.luaL_throw(L, "invalid arguments count(XEntityView.SetCollider)");
            }
            // The handle is checked only after the count check. A wrong count therefore fails even
            // when the handle is dead.
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            Vector3 center = new Vector3();
            center.x = (float)LuaDLL.luaL_checknumber(L, 2);
            center.y = (float)LuaDLL.luaL_checknumber(L, 3);
            center.z = (float)LuaDLL.luaL_checknumber(L, 4);
            Vector3 size = new Vector3();
            size.x = (float)LuaDLL.luaL_checknumber(L, 5);
            size.y = (float)LuaDLL.luaL_checknumber(L, 6);
            size.z = (float)LuaDLL.luaL_checknumber(L, 7);
            // update defaults to false so that a seven-argument call behaves the same as passing
            // false explicitly.
            bool update = false;
            // The optional flag is read only when it is present, because luaL_checkboolean would
            // reject a missing argument.
            if (7 < count)
                update = LuaDLL.luaL_checkboolean(L, 8);
            // Center and size are passed as two Vector3 values. For example, (h, 0, 1, 0, 1, 2, 1)
            // gives center (0, 1, 0) and size (1, 2, 1).
            entityView.SetCollider(center, size, update);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.SetObstacle(entityID, Vector3 center, Vector3 size, bool updateony)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetObstacle(IntPtr L)
    {
        try
        {
            // Unlike SetCollider, the final flag is required here, so exactly 8 arguments are
            // needed.
            ToLua.CheckArgsCount(L, 8);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            Vector3 center = new Vector3();
            center.x = (float)LuaDLL.luaL_checknumber(L, 2);
            center.y = (float)LuaDLL.luaL_checknumber(L, 3);
            center.z = (float)LuaDLL.luaL_checknumber(L, 4);
            Vector3 size = new Vector3();
            size.x = (float)LuaDLL.luaL_checknumber(L, 5);
            size.y = (float)LuaDLL.luaL_checknumber(L, 6);
            size.z = (float)LuaDLL.luaL_checknumber(L, 7);
            // The flag is read with luaL_checkboolean, so it must be a Lua boolean. Center and
            // size use the same layout as in SetCollider.
            bool updateony = LuaDLL.luaL_checkboolean(L, 8);
            entityView.SetObstacle(center, size, updateony);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.DisableObstacle(entityId);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DisableObstacle(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            // Takes only the handle and calls DisableObstacle on the view. A dead handle returns
            // quietly.
            entityView.DisableObstacle();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.ChangeBodyPart(entityId, BodyPartsIndex, AssetPath);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeBodyPart(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            // The part index and asset path are passed straight through. No range check on the
            // index happens here.
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string assetPath = ToLua.CheckString(L, 3);
            entityView.ChangeBodyPart(bodyPart, assetPath);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.UseEntityBodyPart(entityId, bodyPart, modelId, animationId)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UseEntityBodyPart(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // The model asset id is read as int64, while the animation asset id is taken as a
            // string.
            long modelAssetId = LuaDLL.tolua_checkint64(L, 3);
            string animAssetId = ToLua.CheckString(L, 4);

            // The part index, the int64 model id and the string animation id are forwarded in that
            // order.
            entityView.UseEntityBodyPart(bodyPart, modelAssetId, animAssetId);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Returns the GameObject of one body part as a single result. It takes exactly two arguments,
    /// the handle and the part index.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBodyPart(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // May push nil if the view has no object for that part index.
            GameObject partObj = entityView.GetBodyPart(bodyPart);
            ToLua.Push(L, partObj);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Shows or hides the whole view. An optional third argument also controls the mount.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetVisiable(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // Accepts 2 or 3 arguments. The third, the includeMount flag, defaults to false.
            if (2 > count || 3 < count)
            {
                return LuaDLL.luaL_throw(L, "invalid arguments count(XEntityView.SetVisiable)");
            }
            // The count check runs first, so a call with one or four arguments errors even when
            // the handle is dead.
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            bool visiable = LuaDLL.luaL_checkboolean(L, 2);
            bool includeMount = false;
            // includeMount is read only when exactly three arguments are passed. With two it stays
            // false.
            if (3 == count)
                includeMount = LuaDLL.luaL_checkboolean(L, 3);
            entityView.SetVisiable(visiable, includeMount);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.SetBodyPartVisiable(entityId, bodyidx, bool)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBodyPartVisiable(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            bool visiable = LuaDLL.luaL_checkboolean(L, 3);
            // Visibility is set for one part only, selected by the part index in argument 2.
            entityView.SetBodyPartVisiable(bodyPart, visiable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.ChangeAnimatorController(entityId, bodyidx, string)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeAnimatorController(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string assetPath = ToLua.CheckString(L, 3);
            // Argument 3 is the asset path of the new animator controller for that part. It is
            // passed through without a check.
            entityView.ChangeAnimatorController(bodyPart, assetPath);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.ChangeBodyPartScale(entityId, bodyidx, entityScale)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeBodyPartScale(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // The scale is one float for the whole part, narrowed from the Lua number.
            float scale = (float)LuaDLL.luaL_checknumber(L, 3);
            entityView.ChangeBodyPartScale(bodyPart, scale);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.ChangeAnimationEventList(entityId, bodyidx, eventsLableName)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeAnimationEventList(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string eventLabelName = ToLua.CheckString(L, 3);
            // The label name selects which animation event list the part uses.
            // IsAnimationEventListLoaded reports when it is ready.
            entityView.ChangeAnimationEventList(bodyPart, eventLabelName);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// local isloaded = XEntityView.IsAnimationEventListLoaded(entityId, bodyidx)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsAnimationEventListLoaded(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // Overwritten by the out parameter. The initial "" only satisfies definite assignment.
            string labelName = "";
            bool isLoaded = entityView.IsAnimationEventListLoaded(bodyPart, out labelName);
            // First result: a Lua boolean.
            ToLua.Push(L, isLoaded);
            // Returns two values: the loaded flag and the label name.
            ToLua.Push(L, labelName);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.ChangeAnimatorSpeedScale(entityId, bodyidx, speedScale);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeAnimatorSpeedScale(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // The speed scale applies to the whole animator of the part.
            // ChangeAnimatorStateSpeedScale narrows it to one layer.
            float speedScale = (float)LuaDLL.luaL_checknumber(L, 3);
            entityView.ChangeAnimatorSpeedScale(bodyPart, speedScale);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.ChangeAnimatorStateSpeedScale(entityId, bodyidx, layerName, speedScale);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeAnimatorStateSpeedScale(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string layerName = ToLua.CheckString(L, 3);
            // The order is part, layer name, then speed, so the speed is argument 4, not argument
            // 3 as in ChangeAnimatorSpeedScale.
            float speedScale = (float)LuaDLL.luaL_checknumber(L, 4);
            entityView.ChangeAnimatorStateSpeedScale(bodyPart, layerName, speedScale);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.ChangeBodyPartAttachNode(entityID, BodyPartIndex, bodyPartNodeIn);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeBodyPartAttachNode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // The attach node is an integer index, not a node name as in GetVirtualNode.
            int bodyPartNodeIn = LuaDLL.luaL_checkinteger(L, 3);
            entityView.ChangeBodyPartAttachNode(bodyPart, bodyPartNodeIn);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.GetBodyPartStandAnim(entityID, bodyPartIndex);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBodyPartStandAnim(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // One result: the stand animation name that the view returns for the part.
            LuaDLL.lua_pushstring(L, entityView.GetBodyPartStandAnim(bodyPart));
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.SetBodyPartStandAnim(entityID, bodyPartIndex, animName);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBodyPartStandAnim(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string animName = ToLua.CheckString(L, 3);
            // Sets only the stand animation. SetBodyPartAnims sets stand and move together from
            // one string.
            entityView.SetBodyPartStandAnim(bodyPart, animName);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.SetBodyPartMoveAnim(entityID, bodyPartIndex, animName);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBodyPartMoveAnim(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string animName = ToLua.CheckString(L, 3);
            // Sets only the move animation of the part. The stand animation is unchanged.
            entityView.SetBodyPartMoveAnim(bodyPart, animName);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.GetBodyPartMoveAnim(entityID, bodyPartIndex);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBodyPartMoveAnim(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // One result: the move animation name the view returns for the part.
            LuaDLL.lua_pushstring(L, entityView.GetBodyPartMoveAnim(bodyPart));
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.SetBodyPartAnims(entityId, bodyPart, animName);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBodyPartAnims(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string animsName = ToLua.CheckString(L, 3);
            // Expects "stand;move", for example "idle;run". Only the first ';' splits, so "a;b;c"
            // sets stand "a" and move "b;c".
            int sepIndex = animsName.IndexOf(';');
            if (sepIndex < 0)
            {
                // Without a ';' neither animation is changed.
                return LuaDLL.luaL_throw(L, "Invalid BodyPart animations(eg,stand;run)");
            }
            // For "idle;run", sepIndex is 4, so standAnim is "idle". An input of ";run" gives an
            // empty stand name, and "idle;" gives an empty move name.
            string standAnim = animsName.Substring(0, sepIndex);
            string moveAnim = animsName.Substring(sepIndex + 1);
            // Stand is set before move, through the same setters as the single-animation calls.
            entityView.SetBodyPartStandAnim(bodyPart, standAnim);
            entityView.SetBodyPartMoveAnim(bodyPart, moveAnim);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.EnableAnimationBlend(entityId, bodyidx, enable)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableAnimationBlend(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return 0;
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            bool enable = LuaDLL.luaL_checkboolean(L, 3);
            // Blending is switched per part. The flag must be a Lua boolean.
            entityView.EnableAnimationBlend(bodyPart, enable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.Play(entityId, bodyidx, animName, crossFilTime, mask);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Play(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // Accepts 4 or 5 arguments. mask defaults to 0 when omitted.
            if (4 > count || 5 < count)
            {
                return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView.Play).");
            }
            // The count check runs before the handle check, so a count error takes priority over
            // an invalid handle.
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                // From here on, a missing view raises a Lua error instead of returning quietly, so
                // callers must check handles first.
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.Play)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string animName = ToLua.CheckString(L, 3);
            float crossFilTime = (float)LuaDLL.luaL_checknumber(L, 4);
            int mask = 0;
            if (5 == count)
                mask = LuaDLL.luaL_checkinteger(L, 5);
            // The fade time is narrowed to float. The view receives part, name, fade time and mask
            // in that order. For example, (h, 0, "run", 0.2) uses mask 0.
            entityView.Play(bodyPart, animName, crossFilTime, mask);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.CrossFade(entityId, bodyidx, animName, crossfiltime, normalizedtime, mask);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CrossFade(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // Accepts 5 or 6 arguments. The count error reuses the message text of Play.
            if (5 > count || 6 < count)
            {
                return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView.Play).");
            }
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.CrossFade)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string animName = ToLua.CheckString(L, 3);
            float crossFilTime = (float)LuaDLL.luaL_checknumber(L, 4);
            // normalizedTime is required here, while mask is optional. Both fade time and
            // normalized time are narrowed to float.
            float normalizedTime = (float)LuaDLL.luaL_checknumber(L, 5);
            int mask = 0;
            if (6 == count)
                mask = LuaDLL.luaL_checkinteger(L, 6);
            entityView.CrossFade(bodyPart, animName, crossFilTime, normalizedTime, mask);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.GetAnimationClipLength(entityId, bodyPart, animationName)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAnimationClipLength(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.GetAnimationClipLength)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string animationName = ToLua.CheckString(L, 3);
            // One result: the clip length the view returns for that part and clip name, as a Lua
            // number.
            LuaDLL.lua_pushnumber(L, entityView.GetAnimationClipLength(bodyPart, animationName));
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.Move(EntityId, pathPoints, bFly);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Move(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.Move)");
            }
            // The path id is read before the nil check, so it is required whether or not a path is
            // given.
            int id = LuaDLL.luaL_checkinteger(L, 2);
            // A nil path is passed as null and not converted. The bFly flag is still required.
            if (LuaDLL.lua_isnil(L, 3))
            {
                bool bFly = LuaDLL.luaL_checkboolean(L, 4);
                entityView.Move(id, null, bFly);
            }
            else
            {
                // sPoints is one shared static buffer that is reused to avoid allocating a list
                // per call. It is cleared before and after use and copied with ToArray, so the
                // view never keeps the shared list.
                sPoints.Clear();
                // CheckArray fills the shared list with the Vector3 points from the Lua array in
                // argument 3.
                calrivio.XVector3.CheckArray(L, 3, ref sPoints);
                // bFly is read after the path is parsed. If reading it fails, sPoints still holds
                // the points, which is why each user also clears the list before filling it.
                bool bFly = LuaDLL.luaL_checkboolean(L, 4);
                entityView.Move(id, sPoints.ToArray(), bFly);
                sPoints.Clear();
            }
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveCSharp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			EntityView entityView = XEntityView.CheckEntityView(L, 1);
			if (null == entityView)
			{
				return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.MoveCSharp)");
			}
			// id is read as a number and truncated toward zero, unlike Move, which uses
			// luaL_checkinteger.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			// Argument 3 must be a CommandMoveBase_CSharp object pushed from C#. The command is
			// passed along with the id and the replace flag.
			CommandMoveBase_CSharp cmd = ToLua.CheckObject<CommandMoveBase_CSharp>(L, 3);
			bool bReplace = LuaDLL.luaL_checkboolean(L, 4);
			entityView.MoveCSharp(id, cmd, bReplace);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// 播放放技能演绎
    /// XEntityView.PlayExhibit(entityId, PlayExhibit);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PlayExhibit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                // The error message reads the handle again from argument 1 so it can report which
                // handle was invalid.
                return LuaDLL.luaL_throw(L, string.Format("Invalid EntityView Handle({0})(XEntityView.PlayExhibit)", LuaDLL.luaL_checkinteger(L, 1)));
            }
            // The exhibit record is a C# EntitySkillEffectContext object pushed from C#, and it is
            // passed to the view unchanged.
            EntitySkillEffectContext exhibitRecord = ToLua.CheckObject<EntitySkillEffectContext>(L, 2);
            entityView.PlayExhibit(exhibitRecord);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// 停止技能演绎
    /// XEntityView.StopExhibit(entityId);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StopExhibit(IntPtr L)
    {
        try
        {
            // The argument count picks the overload. With 2 arguments, the type of argument 2
            // decides whether it stops by resource path or by predicate.
            int count = LuaDLL.lua_gettop(L);
            // There is no count check before the handle lookup. A call with only the handle falls
            // through both branches and ends in the count error.
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.StopExhibit)");
            }
            // With two arguments, if argument 2 is neither a string nor a function, neither branch
            // runs and the call returns without stopping anything.
            if (2 == count)
            {
                // The string check comes first, so a string argument is never treated as a
                // function.
                if (TypeChecker.CheckTypes<string>(L, 2))
                {
                    string resPath = ToLua.CheckString(L, 2);
                    entityView.StopExhibit(resPath);
                }
                else if (TypeChecker.CheckTypes<Func<EntitySkillEffectContext, bool>>(L, 2))// XEntityView.StopExhibit(function(exhibitRecord) return true end)    
                {
                    // A Lua function is converted to Func<EntitySkillEffectContext, bool>. The
                    // view passes each running exhibit to it, and returning true selects that
                    // exhibit.
                    var funchandle = (Func<EntitySkillEffectContext, bool>)ToLua.ToObject(L, 2);
                    // If the conversion yields null, nothing is stopped and no error is raised.
                    if (null != funchandle)
                        entityView.StopExhibit(funchandle);
                }
            }
            else if (3 == count)
            {
                int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
                string resPath = ToLua.CheckString(L, 3);
                // With three arguments, the exhibit is stopped by part index and resource path
                // together.
                entityView.StopExhibit(bodyPart, resPath);
            }
            else
            {
                return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView.StopExhibit).");
            }
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// 如果技能演绎正在播放
    /// XEntityView.IsExhibitPlaying(entityId, bodyIndex, resPath);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsExhibitPlaying(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.StopExhibit)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string resPath = ToLua.CheckString(L, 3);
            // The result is true or false for the exhibit with this resource path on this part.
            bool bPlaying = entityView.IsExhibitPlaying(bodyPart, resPath);
            LuaDLL.lua_pushboolean(L, bPlaying);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// 动态添加帧事件
    /// XEntityView.AddDynamicFrame(entityId,frameEvent);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddDynamicFrame(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.AddDynamicFrame)");
            }
            // The frame event must be an AnimationEventStruct object pushed from C#. It is passed
            // to the view as given.
            AnimationEventStruct frameEvent = ToLua.CheckObject<AnimationEventStruct>(L, 2);
            entityView.AddDynamicFrame(frameEvent);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// 移除帧事件
    /// XEntityView.RemoveDynamicFrame(entityId,frameEvent);
    /// XEntityView.RemoveDynamicFrame(entityId, bodyPart,soundpath, OPtype)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveDynamicFrame(IntPtr L)
    {
        try
        {
            // Takes either 2 arguments (an event object) or 4 arguments (body part, sound path, op
            // type). Any other count does nothing and raises no error.
            int count = LuaDLL.lua_gettop(L);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.RemoveDynamicFrame)");
            }
            if (2 == count)
            {
                AnimationEventStruct frameEvent = ToLua.CheckObject<AnimationEventStruct>(L, 2);
                // A null event object is skipped without error.
                if (null != frameEvent)
                    entityView.RemoveDynamicFrame(frameEvent);
            }
            else if (4 == count)
            {
                int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
                string soundpath = ToLua.CheckString(L, 3);
                // OPtype is an integer chosen by the caller. This wrapper does not interpret it
                // and only forwards it with the part and sound path.
                int OPtype = LuaDLL.luaL_checkinteger(L, 4);
                entityView.RemoveDynamicFrame(bodyPart, soundpath, OPtype);
            }
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }



    /// <summary>
    /// 预加载闪避动画
    /// XEntityView.PreloadDodgeMotionCurve(entityId, bodyPart, curveName);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PreloadDodgeMotionCurve(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.PreloadDodgeMotionCurve)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string curveName = ToLua.CheckString(L, 3);
            // Loading happens ahead of time for the named curve on that part, so a later dodge can
            // use it.
            entityView.PreloadDodgeMotionCurve(bodyPart, curveName);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// 预加载animoverride资源
    /// XEntityView.PreloadAnimOverrideInfo(entityId, bodyPart, filePath);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PreloadAnimOverrideInfo(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.PreloadAnimOverrideInfo)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            string animPath = ToLua.CheckString(L, 3);
            // The override file path is forwarded with the part index and not checked here.
            entityView.PreloadAnimOverrideInfo(bodyPart, animPath);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// 预加载动作状态
    /// XEntityView.PreloadAnimState(entityId, animStateName, mask);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PreloadAnimState(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.PreloadAnimState)");
            }
            // Unlike the other preload calls there is no body-part argument: argument 2 is the
            // state name and argument 3 the mask.
            string animStateName = ToLua.CheckString(L, 2);
            int mask = LuaDLL.luaL_checkinteger(L, 3);
            entityView.PreloadAnimState(animStateName, mask);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    #region 闪避相关
    /// <summary>
    /// Takes only the handle. A missing view raises a Lua error, as in the rest of this group.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int switchToDodgeMode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.switchToDodgeMode)");
            }
            entityView.switchToDodgeMode();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Also takes exactly one argument. It calls BackToGroundMode on the view, with no options.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int BackToGroundMode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.BackToGroundMode)");
            }
            entityView.BackToGroundMode();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int dodgeBegin(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // Accepts 4 to 8 arguments. The velocity x, y, z are required. curveId, maxDodgeTime,
            // moveAccelSpeed and maxMoveSpeed are optional in that order and default to 0.
            if (4 > count || 8 < count)
            {
                return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView.dodgeBegin).");
            }
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.dodgeBegin)");
            }
            Vector3 inheritVelocity = new Vector3();
            inheritVelocity.x = (float)LuaDLL.luaL_checknumber(L, 2);
            inheritVelocity.y = (float)LuaDLL.luaL_checknumber(L, 3);
            inheritVelocity.z = (float)LuaDLL.luaL_checknumber(L, 4);
            int curveId = 0;
            float maxDodgeTime = 0.0f;
            float moveAccelSpeed = 0.0f;
            float maxMoveSpeed = 0.0f;

            // Each optional value is read only when enough arguments were passed, so a caller
            // cannot skip an earlier one to set a later one.
            if (count > 4)
            {
                // Example: dodgeBegin(h, 1, 0, 2, 3) gives velocity (1, 0, 2) and curveId 3.
                // maxDodgeTime, moveAccelSpeed and maxMoveSpeed stay 0.
                curveId = LuaDLL.luaL_checkinteger(L, 5);
            }

            if (count > 5)
            {
                maxDodgeTime = (float)LuaDLL.luaL_checknumber(L, 6);
            }

            if (count > 6)
            {
                moveAccelSpeed = (float)LuaDLL.luaL_checknumber(L, 7);
            }

            if (count > 7)
            {
                maxMoveSpeed = (float)LuaDLL.luaL_checknumber(L, 8);
            }
            // All five values always reach the view, so an omitted optional value arrives as 0
            // rather than being left unset.
            entityView.dodgeBegin(inheritVelocity, curveId, maxDodgeTime, moveAccelSpeed, maxMoveSpeed);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int gravityFallBegin(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.gravityFallBegin)");
            }
            Vector3 inheritVelocity = new Vector3();
            inheritVelocity.x = (float)LuaDLL.luaL_checknumber(L, 2);
            inheritVelocity.y = (float)LuaDLL.luaL_checknumber(L, 3);
            inheritVelocity.z = (float)LuaDLL.luaL_checknumber(L, 4);
            // Exactly five arguments: handle, velocity x, y and z, then the acceleration, which is
            // narrowed to float.
            float inheritAccel = (float)LuaDLL.luaL_checknumber(L, 5);
            entityView.gravityFallBegin(inheritVelocity, inheritAccel);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int revertNormalMove(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.revertNormalMove)");
            }
            // The flag is passed straight through to revertNormalMove. It is required, with no
            // default.
            bool useCacheNormalSpeed = LuaDLL.luaL_checkboolean(L, 2);
            entityView.revertNormalMove(useCacheNormalSpeed);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    #region 挂载
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddChildAnimaPart(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.AddChildAnimaPart)");
            }
            // Parent and child are both part indices of the same view. Child is argument 3.
            int parentPart = LuaDLL.luaL_checkinteger(L, 2);
            int childPart = LuaDLL.luaL_checkinteger(L, 3);
            entityView.AddChildAnimaPart(parentPart, childPart);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveChildAnimaPart(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            EntityView entityView = XEntityView.CheckEntityView(L, 1);
            if (null == entityView)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.RemoveChildAnimaPart)");
            }
            int parentPart = LuaDLL.luaL_checkinteger(L, 2);
            int childPart = LuaDLL.luaL_checkinteger(L, 3);
            // Takes the same parent and child order as AddChildAnimaPart, so the same pair undoes
            // the link.
            entityView.RemoveChildAnimaPart(parentPart, childPart);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    /// <summary>
    /// XEntityView.GetEntityView(EntityId);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetEntityView(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // This is a static lookup by 64-bit entity id, not by handle. It returns the handle
            // that the other calls take.
            long id = LuaDLL.tolua_checkint64(L, 1);
            EntityView view = calrivio.EntityView.GetEntityView(id);
            // No view for this id returns zero results, so Lua reads nil.
            if (null == view)
            {
                return 0;
            }

            // Handles are created lazily. 0 means no handle has been given yet, and a view keeps
            // its first handle on later lookups.
            if (view.handle == 0)
            {
                view.handle = XEntityView.CreateHandle(view);
            }
            // The handle is pushed as a Lua number. This matches the integer reads that
            // CheckEntityView and Destroy perform on argument 1.
            LuaDLL.lua_pushnumber(L, view.handle);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetEntityViewFromGameObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // ToLua checks that argument 1 is a GameObject. The as-cast then gives the typed
            // reference.
            GameObject view = ToLua.CheckObject(L, 1, typeof(GameObject)) as GameObject;
            EntityView entityview = calrivio.EntityView.GetEntityViewFromGameObject(view);
            if (null == entityview)
            {
                return 0;
            }
            // Same lazy handle creation as GetEntityView, so both lookups return the same handle
            // for one view once it has been assigned.
            if (entityview.handle == 0)
            {
                entityview.handle = XEntityView.CreateHandle(entityview);
            }
            LuaDLL.lua_pushnumber(L, entityview.handle);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.CreateEntityView(entityId, bodyAssetIds, position, animationIds);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateEntityView(IntPtr L)
    {
        try
        {
            // Position is passed as three loose numbers in arguments 3 to 5, and animation ids as
            // a single string.
            ToLua.CheckArgsCount(L, 6);
            long entityId = LuaDLL.tolua_checkint64(L, 1);
            // Argument 2 is a Lua array of strings, one model asset id per body part.
            string[] bodyAssetIDs = ToLua.CheckStringArray(L, 2); //bodyModelAssetIds
            Vector3 position = new Vector3();
            position.x = (float)LuaDLL.luaL_checknumber(L, 3);
            position.y = (float)LuaDLL.luaL_checknumber(L, 4);
            position.z = (float)LuaDLL.luaL_checknumber(L, 5);
            string animationIDs = ToLua.CheckString(L, 6);
            // Creation goes through the static EntityView.CreateEntityView, using the entity id,
            // assets, position and animation ids read above.
            EntityView view = calrivio.EntityView.CreateEntityView(entityId, bodyAssetIDs, position, animationIDs);
            if (null != view)
            {
                // A new handle is always created here, even if the returned view already had one.
                view.handle = XEntityView.CreateHandle(view);
                LuaDLL.lua_pushnumber(L, view.handle);
            }
            else
            {
                // Pushes nil instead of returning 0 values, so Lua always receives exactly one
                // result.
                LuaDLL.lua_pushnil(L);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.RecreateEntityView(handle, entityType, entityId, position, bodyAssetIDs, animationIDs, enableRender)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RecreateEntityView(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 7);
            // The old handle is read as a plain int and passed to the manager, not resolved
            // through CheckEntityView.
            int handle = LuaDLL.luaL_checkinteger(L, 1);
            int entityType = LuaDLL.luaL_checkinteger(L, 2);
            long entityId = LuaDLL.tolua_checkint64(L, 3);
            // Unlike CreateEntityView, the position here is a single Vector3 argument, read with
            // ToLua.CheckVector3.
            Vector3 position = ToLua.CheckVector3(L, 4);
            string[] bodyAssetIDs = ToLua.CheckStringArray(L, 5);
            string animationIDs = ToLua.CheckString(L, 6);
            bool enableRender = LuaDLL.luaL_checkboolean(L, 7);
            // The EntityManager singleton performs the recreation and returns a component. Its
            // entityView field holds the view that receives the new handle.
            IEntityViewComponent view = TSingleton<EntityManager>.Me.RecreateEntityView(handle, entityType, entityId, position, bodyAssetIDs, animationIDs, enableRender);
            if (null == view)
            {
                return 0;
            }
            // The recreated view gets a fresh handle. Any handle Lua held for the old view must
            // not be reused.
            view.entityView.handle = XEntityView.CreateHandle(view.entityView);
            LuaDLL.lua_pushnumber(L, view.entityView.handle);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.CopyEntityView(fInstanceId, toInstanceId, animationIDs, bodyAssetIDs);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CopyEntityView(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            long fInstanceId = LuaDLL.tolua_checkint64(L, 1);
            long toInstanceId = LuaDLL.tolua_checkint64(L, 2);
            // Animation ids are an int array here but a single string in CreateEntityView.
            int[] animationIDs = ToLua.CheckNumberArray<int>(L, 3);
            string[] bodyAssetIDs = ToLua.CheckStringArray(L, 4);
            // Copies from one entity id to another. Nothing is pushed, so Lua receives no result.
            calrivio.EntityView.CopyEntityView(fInstanceId, toInstanceId, animationIDs, bodyAssetIDs);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.DestroyEntityView(EntityId);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DestroyEntityView(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            long id = LuaDLL.tolua_checkint64(L, 1);
            // Destroys by 64-bit entity id, whereas Destroy takes a handle.
            calrivio.EntityView.DestroyEntityView(id);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.SetMainPlayer(EntityId);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetMainPlayer(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            long id = LuaDLL.tolua_checkint64(L, 1);
            // The main player is chosen by entity id, not by handle, so it can be set without a
            // prior lookup.
            calrivio.EntityView.SetMainPlayer(id);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.PreloadExhibit(AssetId, resPath, groupType, maxInstanceCount)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PreloadExhibit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            string assetId = ToLua.CheckString(L, 1);
            string resPath = ToLua.CheckString(L, 2);
            int groupType = LuaDLL.luaL_checkinteger(L, 3);
            int maxInstanceCount = LuaDLL.luaL_checkinteger(L, 4);
            // assetId is a string here, while UseEntityBodyPart reads its model asset id as an
            // int64.
            calrivio.EntityView.PreloadExhibit(assetId, resPath, groupType, maxInstanceCount);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.CreateEffect(effectResPath, hitedLuaHandler, strParam, bImportant)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateEffect(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            string effectResPath = ToLua.CheckString(L, 1);
            // CheckLuaFunction keeps the Lua function as a LuaFunction reference instead of
            // converting it to a delegate. That reference is what CreateEffect receives.
            LuaFunction hitedLuaHandle = ToLua.CheckLuaFunction(L, 2);
            string strParam = ToLua.CheckString(L, 3);
            bool bImportant = LuaDLL.luaL_checkboolean(L, 4);
            calrivio.EntityView.CreateEffect(effectResPath, hitedLuaHandle, strParam, bImportant);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }

    }

    /// <summary>
    /// XEntityView.ChangeGameState(state);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeGameState(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int state = LuaDLL.luaL_checkinteger(L, 1);
            // A single integer state goes to the static ChangeGameState. No view is involved.
            calrivio.EntityView.ChangeGameState(state);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.OnChangeScene(curType, tarType);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnChangeScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            int curType = LuaDLL.luaL_checkinteger(L, 1);
            int tarType = LuaDLL.luaL_checkinteger(L, 2);
            // Current and target scene types are passed in that order.
            calrivio.EntityView.OnChangeScene(curType, tarType);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.OnDestroyScene();
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnDestroyScene(IntPtr L)
    {
        try
        {
            // Exactly zero arguments are allowed.
            ToLua.CheckArgsCount(L, 0);
            calrivio.EntityView.OnDestroyScene();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.RegisterStaticEvents(EventKey, UtilEventHandler)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RegisterStaticEvent(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // Needs at least 2 arguments. The optional third is a string index that defaults to
            // "".
            if (2 > count)
            {
                return LuaDLL.luaL_throw(L, "XEntityView.RegisterStaticEvent Argument count error. (count < 2)");
            }
            int eventKey = LuaDLL.luaL_checkinteger(L, 1);
            LuaFunction eventHandler = ToLua.CheckLuaFunction(L, 2);
            // Without a third argument the index is "", which is the same as passing an empty
            // string.
            if (count < 3)
                EntityView.RegisterStaticEvent(eventKey, eventHandler, "");
            else
            {
                string findex = ToLua.CheckString(L, 3);
                // A null result is replaced by "", so passing nil and passing "" behave the same.
                if (findex == null) findex = "";
                EntityView.RegisterStaticEvent(eventKey, eventHandler, findex);
            }
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.RegisterStaticVote(voteKey, UtilVoteHandler);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RegisterStaticVote(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            int voteKey = LuaDLL.luaL_checkinteger(L, 1);
            // Unlike RegisterVote, the handler stays a LuaFunction and is registered statically on
            // EntityView, with no handle.
            LuaFunction voteHandler = ToLua.CheckLuaFunction(L, 2);
            EntityView.RegisterStaticVote(voteKey, voteHandler);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SamplePosition(IntPtr L)
    {
        try
        {
            // Takes 3 to 6 arguments: x, y, z, then optional startHeightOffset (4), maxHeightRaise
            // (10) and layerMask (the current EntityView.GroundCheckMask).
            int count = LuaDLL.lua_gettop(L);
            if (3 > count || 6 < count)
            {
                return LuaDLL.luaL_throw(L, "XEntityView.SamplePosition Argument count error.");
            }

            // x, y and z are the three required arguments. The defaults for the optional values
            // are set just below.
            float x = (float)LuaDLL.luaL_checknumber(L, 1);
            float y = (float)LuaDLL.luaL_checknumber(L, 2);
            float z = (float)LuaDLL.luaL_checknumber(L, 3);

            float startHeightOffset = 4f;
            float maxHeightRaise = 10f;
            // The default mask is read at call time, so a change to GroundCheckMask from Lua
            // affects later calls.
            int layerMask = EntityView.GroundCheckMask;
            if (3 < count)
                startHeightOffset = (float)LuaDLL.luaL_checknumber(L, 4);
            if (4 < count)
                maxHeightRaise = (float)LuaDLL.luaL_checknumber(L, 5);
            if (5 < count)
                layerMask = LuaDLL.luaL_checkinteger(L, 6);

            // Example: SamplePosition(10, 0, 5) uses offset 4, raise 10 and the current
            // GroundCheckMask. The single result is the height that EntityView.SamplePosition
            // returns.
            float raycastHeight = EntityView.SamplePosition(x, y, z, startHeightOffset, maxHeightRaise, layerMask);
            LuaDLL.lua_pushnumber(L, raycastHeight);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FallAccelSpeed(IntPtr L)
    {
        try
        {
            // Getters read the static value each time they run, so Lua always sees the current
            // setting, including changes made from C#.
            LuaDLL.lua_pushnumber(L, EntityView.FallAccelSpeed);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_FallAccelSpeed(IntPtr L)
    {
        try
        {
            // For RegVar setters, ToLua places the new value at index 2 (index 1 is the table),
            // which is why the value is read from argument 2.
            EntityView.FallAccelSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MaxFallSpeed(IntPtr L)
    {
        try
        {
            // One result: the current maximum fall speed as a Lua number.
            LuaDLL.lua_pushnumber(L, EntityView.MaxFallSpeed);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MaxFallSpeed(IntPtr L)
    {
        try
        {
            // The new limit takes effect through the static field, so it applies to all views from
            // now on.
            EntityView.MaxFallSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MoveSlopeLimit(IntPtr L)
    {
        try
        {
            // Same setter pattern: the value sits at index 2 and is narrowed to float.
            EntityView.MoveSlopeLimit = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MoveSlopeLimit(IntPtr L)
    {
        try
        {
            // One result: the current slope limit as a Lua number.
            LuaDLL.lua_pushnumber(L, EntityView.MoveSlopeLimit);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MaxTileEntityNum(IntPtr L)
    {
        try
        {
            // The count is pushed as a Lua number, while the setter reads it back with
            // luaL_checkinteger.
            LuaDLL.lua_pushnumber(L, EntityView.MaxTileEntityNum);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MaxTileEntityNum(IntPtr L)
    {
        try
        {
            // The value is read as an int. A fractional Lua number is converted by
            // luaL_checkinteger.
            EntityView.MaxTileEntityNum = LuaDLL.luaL_checkinteger(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ShadowQuadPrefabPath(IntPtr L)
    {
        try
        {
            // One result: the stored prefab path string.
            LuaDLL.lua_pushstring(L, EntityView.ShadowQuadPrefabPath);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ShadowQuadPrefabPath(IntPtr L)
    {
        try
        {
            // Only the static path is changed here. This setter loads no asset.
            EntityView.ShadowQuadPrefabPath = ToLua.CheckString(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GroundCheckMask(IntPtr L)
    {
        try
        {
            // The mask is pushed as an integer.
            LuaDLL.lua_pushinteger(L, EntityView.GroundCheckMask);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GroundCheckMask(IntPtr L)
    {
        try
        {
            // The mask is a 32-bit int and becomes the default layerMask of every later
            // SamplePosition call that omits argument 6.
            EntityView.GroundCheckMask = LuaDLL.luaL_checkinteger(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_lodMinDistance(IntPtr L)
    {
        try
        {
            // One result: the current LOD minimum distance.
            LuaDLL.lua_pushnumber(L, EntityView.lodMinDistance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_lodMinDistance(IntPtr L)
    {
        try
        {
            // Each LOD distance setter writes its own value. The minimum and maximum are not
            // checked against each other here.
            EntityView.lodMinDistance = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_lodMaxDistance(IntPtr L)
    {
        try
        {
            // One result: the current LOD maximum distance.
            LuaDLL.lua_pushnumber(L, EntityView.lodMaxDistance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_lodMaxDistance(IntPtr L)
    {
        try
        {
            // Narrowed to float like the minimum distance.
            EntityView.lodMaxDistance = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HeroLongPath(IntPtr L)
    {
        try
        {
            // The path is returned as a flat 1-based array with 4 numbers per point: point i uses
            // indices 4i+1 to 4i+4. Example: two points give indices 1 to 8.
            LuaDLL.lua_newtable(L);
            for (int i = 0; i < EntityView.HeroLongPath.Length; i++)
            {
                Vector4 point = EntityView.HeroLongPath[i];
                // Example: the point (1, 2, 3, 4) at i = 1 fills indices 5, 6, 7 and 8 of the
                // returned table.
                LuaDLL.lua_pushnumber(L, point.x);
                LuaDLL.lua_rawseti(L, -2, i * 4 + 1);
                LuaDLL.lua_pushnumber(L, point.y);
                LuaDLL.lua_rawseti(L, -2, i * 4 + 2);
                LuaDLL.lua_pushnumber(L, point.z);
                LuaDLL.lua_rawseti(L, -2, i * 4 + 3);
                LuaDLL.lua_pushnumber(L, point.w);
                LuaDLL.lua_rawseti(L, -2, i * 4 + 4);
            }
            // A new table is built on each read, so changing it in Lua does not affect
            // EntityView.HeroLongPath.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_HeroLongPath(IntPtr L)
    {
        try
        {
            // The setter takes an array of Vector4 structs, so it does not accept the flat number
            // table that the getter returns.
            EntityView.HeroLongPath = ToLua.CheckStructArray<Vector4>(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HeroLongPathBeginIndex(IntPtr L)
    {
        try
        {
            // One result: the begin index as an integer.
            LuaDLL.lua_pushinteger(L, EntityView.HeroLongPathBeginIndex);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_HeroLongPathBeginIndex(IntPtr L)
    {
        try
        {
            // Begin and end indices are stored separately. This setter does not check them against
            // the length of HeroLongPath.
            EntityView.HeroLongPathBeginIndex = LuaDLL.luaL_checkinteger(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HeroLongPathEndIndex(IntPtr L)
    {
        try
        {
            // One result: the end index as an integer.
            LuaDLL.lua_pushinteger(L, EntityView.HeroLongPathEndIndex);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_HeroLongPathEndIndex(IntPtr L)
    {
        try
        {
            // Written independently of the begin index.
            EntityView.HeroLongPathEndIndex = LuaDLL.luaL_checkinteger(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ZoneForceLowModel(IntPtr L)
    {
        try
        {
            // Pushed as a Lua boolean.
            LuaDLL.lua_pushboolean(L, EntityView.ZoneForceLowModel);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ZoneForceLowModel(IntPtr L)
    {
        try
        {
            // Must be a Lua boolean, read with luaL_checkboolean.
            EntityView.ZoneForceLowModel = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CrowdedTogetherFlag(IntPtr L)
    {
        try
        {
            // The flag is stored and pushed as an integer, so Lua reads and writes a number rather
            // than a boolean.
            LuaDLL.lua_pushinteger(L, EntityView.CrowdedTogetherFlag);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_CrowdedTogetherFlag(IntPtr L)
    {
        try
        {
            // Read with luaL_checkinteger, so a non-number raises a Lua error.
            EntityView.CrowdedTogetherFlag = LuaDLL.luaL_checkinteger(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:EntintyID();
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EntityId(IntPtr L)
    {
        try
        {
            // There is no argument count check. Only argument 1 is used, and any extra arguments
            // are ignored.
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.EntityId)");
            }
            long id = view.EntityId;
            // Pushed through ToLua.Push(long) so large ids stay exact, in the same way as
            // GetLongInteger.
            ToLua.Push(L, id);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:destroyed();
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int destroyed(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            // This never throws for a missing view: an unknown handle counts as destroyed.
            LuaDLL.lua_pushboolean(L, (null == view || view.destroyed));
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:LiteMode(entityId, bool );
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LiteMode(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // The handle is checked before the count, so a dead handle raises an error even when
            // Lua only wants to read the flag.
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.LiteMode)");
            }

            // One argument reads the flag and two arguments write it. Any other count is an error.
            if (1 == count)
            {
                LuaDLL.lua_pushboolean(L, view.LiteMode);
                return 1;
            }
            if (2 == count)
            {
                view.LiteMode = LuaDLL.luaL_checkboolean(L, 2);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView.LiteMode)");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:CloakMode(entityId, bool );
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CloakMode(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.CloakMode)");
            }

            // Same read and write pattern as LiteMode: one argument reads the flag, two arguments
            // set it.
            if (1 == count)
            {
                LuaDLL.lua_pushboolean(L, view.CloakMode);
                return 1;
            }
            if (2 == count)
            {
                view.CloakMode = LuaDLL.luaL_checkboolean(L, 2);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView.CloakMode)");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:transform( entityId );
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int transform(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.transform)");
            }

            // One result: the view's Transform, pushed as a ToLua object.
            ToLua.Push(L, view.transform);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:position( entityId );
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int position(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.position)");
            }

            // One argument returns x, y, z as three values. Four arguments set the position from
            // arguments 2 to 4. Any other count is an error.
            if (1 == count)
            {
                Vector3 v3 = view.position;
                LuaDLL.lua_pushnumber(L, v3.x);
                LuaDLL.lua_pushnumber(L, v3.y);
                LuaDLL.lua_pushnumber(L, v3.z);
                return 3;
            }
            if (4 == count)
            {
                // The setter form needs exactly four arguments, so the new position is taken from
                // the three numbers after the handle. For example, (h, 1, 2, 3) sets (1, 2, 3).
                view.position = calrivio.XVector3.CheckVector3(L, 2);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView.position).");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:forward( entityId );
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int forward(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.forward)");
            }

            if (1 == count)
            {
                Vector3 v3 = view.forward;
                LuaDLL.lua_pushnumber(L, v3.x);
                LuaDLL.lua_pushnumber(L, v3.y);
                LuaDLL.lua_pushnumber(L, v3.z);
                return 3;
            }
            if (4 == count)
            {
                // Same one-or-four argument pattern as position. The whole forward vector is
                // replaced in a single assignment.
                view.forward = calrivio.XVector3.CheckVector3(L, 2);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView.forward).");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:setDirection(angle);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setDirection(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.setDirection)");
            }
            // lua_tonumber returns 0 for a missing or non-number angle instead of raising an
            // error.
            view.setDirection((float)LuaDLL.lua_tonumber(L, 2));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:dontSampleHeight( entityId );
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int dontSampleHeight(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.dontSampleHeight)");
            }

            // There is no read form. The flag in argument 2 is required on every call and is
            // written directly to the view.
            view.dontSampleHeight = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsSwimming(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.IsSwimming)");
            }
            // One boolean result. There is no argument count check.
            LuaDLL.lua_pushboolean(L, view.IsSwimming);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsPerson(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.IsPerson)");
            }
            // One boolean result from the view's IsPerson.
            LuaDLL.lua_pushboolean(L, view.IsPerson);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.XEntityView.SetShadowQuadVisiable(entityId, bool);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetShadowQuadVisiable(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetShadowQuadVisiable)");
            }
            // Only the shadow quad is affected. SetVisiable controls the whole view.
            bool visiable = LuaDLL.luaL_checkboolean(L, 2);
            view.SetShadowQuadVisiable(visiable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.XEntityView.SetEffectsVisiable(entityId, bool);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetEffectsVisiable(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetEffectsVisiable)");
            }
            // Only the effects are affected, with the flag read as a Lua boolean.
            bool visiable = LuaDLL.luaL_checkboolean(L, 2);
            view.SetEffectsVisiable(visiable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.physicsMoving
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_physicsMoving(IntPtr L)
    {
        try
        {
            // The value comes from a static on EntityView, so no handle is read.
            LuaDLL.lua_pushboolean(L, EntityView.physicsMoving);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.ClearBodyParts(EntityId);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearBodyParts(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.ClearBodyParts)");
            }
            // Only the handle is read. The view's body parts are cleared by ClearBodyParts.
            view.ClearBodyParts();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.SetSkeleton(entityId, bodyPart, bEnable)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetSkeleton(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetSkeleton)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // The part index and flag are passed through. There is no count check, so extra
            // arguments are ignored.
            bool enable = LuaDLL.luaL_checkboolean(L, 3);
            view.SetSkeleton(bodyPart, enable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.SetWeapon(entityId, bMainWeapon, enable, soloNodeMount)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetWeapon(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetWeapon)");
            }
            // Despite its b prefix, bMainWeapon is read as an integer and passed on as an int.
            int bMainWeapon = LuaDLL.luaL_checkinteger(L, 2);
            bool enable = LuaDLL.luaL_checkboolean(L, 3);
            bool soloNodeMount = LuaDLL.luaL_checkboolean(L, 4);
            view.SetWeapon(bMainWeapon, enable, soloNodeMount);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.SetPartMesh(entityId, bodyPart, modelAssetId, enable)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetPartMesh(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetPartMesh)");
            }
            int part = LuaDLL.luaL_checkinteger(L, 2);
            int modelAssetId = LuaDLL.luaL_checkinteger(L, 3);
            bool enable = LuaDLL.luaL_checkboolean(L, 4);
            // The part integer is cast to EntityBodyPart without a range check. C# permits casting
            // any int to an enum.
            view.SetPartMesh((EntityBodyPart)part, modelAssetId, enable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateActorForm(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.UpdateActorForm)");
            }
            int projession = LuaDLL.luaL_checkinteger(L, 2);
            int fashionCharHead = LuaDLL.luaL_checkinteger(L, 3);
            int fashionWeapon = LuaDLL.luaL_checkinteger(L, 4);
            int fashionWing = LuaDLL.luaL_checkinteger(L, 5);
            bool useWeapon = LuaDLL.luaL_checkboolean(L, 6);
            // Five values in fixed order: projession, then the head, weapon and wing fashion ids,
            // then the useWeapon flag.
            view.UpdateActorForm(projession, fashionCharHead, fashionWeapon, fashionWing, useWeapon);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetSubBodyPart(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetSubBodyPart)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            int subBodyPart = LuaDLL.luaL_checkinteger(L, 3);
            bool enable = LuaDLL.luaL_checkboolean(L, 4);
            // The body part is cast to EntityBodyPart as in SetPartMesh. The sub part stays a
            // plain int.
            view.SetSubBodyPart((EntityBodyPart)bodyPart, subBodyPart, enable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddSkillSpeed(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.AddSkillSpeed)");
            }
            int encallSkillSpeedValue = LuaDLL.luaL_checkinteger(L, 2);
            // The speed value is an integer and is passed to AddSkillSpeed. ClrSkillSpeed takes no
            // value.
            view.AddSkillSpeed(encallSkillSpeedValue);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClrSkillSpeed(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.ClrSkillSpeed)");
            }
            // Takes only the handle.
            view.ClrSkillSpeed();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateFollowers(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.UpdateFollowers)");
            }
            // Argument 2 is read with CheckLuaTable. A nil argument leads to the null branch
            // below.
            LuaTable followers = ToLua.CheckLuaTable(L, 2);
            // The cast to LuaBaseRef forces a reference comparison with null, avoiding any ==
            // operator overload on LuaTable.
            if (null == (LuaBaseRef)followers)
            {
                view.UpdateFollowers(null);
            }
            else
            {
                // An empty table is treated like nil, and the view receives null in both cases.
                int length = followers.Length;
                if (0 == length)
                {
                    view.UpdateFollowers(null);
                }
                else
                {
                    // Example: {101, 102} gives length 2, and the loop fills followerList with
                    // [101, 102].
                    long[] followerList = new long[length];
                    // Lua arrays are 1-based, so Lua index i goes to C# slot i-1.
                    for (int i = 1; i <= length; i++)
                    {
                        followerList[i - 1] = followers.CheckLongI(i);
                    }
                    // The array is fully built before UpdateFollowers is called, so the view never
                    // receives a partly filled list.
                    view.UpdateFollowers(followerList);
                }
            }
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateSwimmingState(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.UpdateSwimmingState)");
            }
            // Takes only the handle. UpdateSwimmingState reads no further arguments.
            view.UpdateSwimmingState();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.SubEntityPartAttachedEvent(entityID, bodyPartIndex, luaTable);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SubEntityPartAttachedEvent(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SubEntityPartAttachedEvent)");
            }
			// bodyPart is read as a number and cast to int, which drops any fraction: 2.7 becomes
			// 2.
			int bodyPart = (int)LuaDLL.luaL_checknumber(L, 2);

			UnityEngine.Events.UnityAction<LuaInterface.LuaTable> handle = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>(L, 3);
            // A null delegate is skipped, so nothing is subscribed and no error is raised.
            if (null != handle)
            	view.SubEntityPartAttachedEvent(bodyPart, handle);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.UnsubEntityPartAttachedEvent(entityID, bodyPartIndex, handler);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnsubEntityPartAttachedEvent(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.UnsubEntityPartAttachedEvent)");
            }
			// Read the same way as in SubEntityPartAttachedEvent, so the same number selects the
			// same part.
			int bodyPart = (int)LuaDLL.luaL_checknumber(L, 2);

			UnityEngine.Events.UnityAction<LuaInterface.LuaTable> handle = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>(L, 3);
            // Skipped when the handler is null. Removal relies on the delegate matching the
            // subscribed one.
            if (null != handle)
            	view.UnsubEntityPartAttachedEvent(bodyPart, handle);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// local conditionCode = entityView:GetAnimAbortCondition(entityId);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAnimAbortCondition(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.GetAnimAbortCondition)");
            // The condition is returned as its int value.
            LuaDLL.lua_pushinteger(L, (int)view.GetAnimAbortCondition());
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// local condition = entityView:SetAnimAbortCondition(entityId, condition);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetAnimAbortCondition(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetAnimAbortCondition)");
            // The condition is an integer passed to SetAnimAbortCondition.
            int condition = LuaDLL.luaL_checkinteger(L, 2);
            // Pushes the value returned by SetAnimAbortCondition as an int.
            LuaDLL.lua_pushinteger(L, (int)view.SetAnimAbortCondition(condition));
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// local condition = entityView:ClrAnimAbortCondition(entityId, condition);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClrAnimAbortCondition(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.ClrAnimAbortCondition)");
            int condition = LuaDLL.luaL_checkinteger(L, 2);
            // Pushes the value that ClrAnimAbortCondition returns, as an int.
            LuaDLL.lua_pushinteger(L, (int)view.ClrAnimAbortCondition(condition));
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }


    /// <summary>
    /// XEntityView:SetLogicEntity();
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetLogicEntity(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
			if (null == view) {
				return LuaDLL.luaL_throw (L, "Invalid EntityView Handle(XEntityView.UpdateFollowers)");
			}
            // The Lua table is kept as a LuaTable reference and passed to the view, not copied
            // into C# fields.
            var table = ToLua.CheckLuaTable(L, 2);
            view.SetLogicEntity(table);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// local clientstage = entityView:CreateSkillClientStage()
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateSkillClientStage(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view) {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.CreateSkillClientStage)");
            }
            // The true argument is passed to GetSkillSyncEntity. The result is wrapped in a new
            // SkillClientStage on every call.
            SkillSyncEntity clientCurStageInfo = view.GetSkillSyncEntity(true);
            SkillClientStage skillClientStage = new SkillClientStage(clientCurStageInfo);
            // The new wrapper object is pushed as the single result.
            ToLua.Push(L, skillClientStage);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:SetCurrentSkillStage()
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCurrentSkillStage(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view) {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetCurrentSkillStage)");
            }
            SkillSyncEntity clientCurStageInfo = view.GetSkillSyncEntity(true);
            // CheckObject already returns a SkillSyncStage, so the as-cast keeps the same
            // reference.
            SkillSyncStage skillStage = ToLua.CheckObject<SkillSyncStage>(L, 2) as SkillSyncStage;
            // Replaces the current stage on the sync entity obtained with
            // GetSkillSyncEntity(true).
            clientCurStageInfo.CurrentStage = skillStage;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView:StartReapSkillStage()
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartReapSkillStage(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null==view) {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetCurrentSkillStage)");
            }
            SkillSyncEntity clientCurStageInfo = view.GetSkillSyncEntity(true);
            // Acts on the same sync entity that CreateSkillClientStage wraps.
            clientCurStageInfo.StartReapSkillStage();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.EnableEntityViewCache(bEnable);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableEntityViewCache(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            bool bEnable = LuaDLL.luaL_checkboolean(L, 1);
            // Goes to the EntityManager singleton, not to a view. No handle is read.
            TSingleton<EntityManager>.Me.EnableEntityViewCache(bEnable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.ResetSceneGround
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ResetSceneGround(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            float left = (float)LuaDLL.luaL_checknumber(L, 1);
            float bottom = (float)LuaDLL.luaL_checknumber(L, 2);
            float cellSize = (float)LuaDLL.luaL_checknumber(L, 3);
            float tileSize = (float)LuaDLL.luaL_checknumber(L, 4);
            // celltileCount is an integer. The other four values are floats.
            int celltileCount = LuaDLL.luaL_checkinteger(L, 5);
            // The ground origin is placed at (left, 0, bottom). Lua's bottom maps to the z axis,
            // and y is fixed at 0.
            SceneGround.Me.Reset(new Vector3(left, 0, bottom), cellSize, tileSize, celltileCount);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.SubAnimStateLeave(EntityView, bodyPartIndex, aniStateName, UnityAction<LuaTable, bool> handler)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SubAnimStateLeave(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SubAnimStateLeave)");
            }
            int bodyPart = LuaDLL.luaL_checkinteger(L, 2);
            // lua_tostring gives null for a missing name instead of raising an error, unlike
            // UnsubAnimStateLeave, which checks for a string.
            string stateName = LuaDLL.lua_tostring(L, 3);
            // The Lua function is converted to a UnityAction that takes a LuaTable and a bool.
            UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> handler = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>>(L, 4);
            view.SubAnimStateLeave(bodyPart, stateName, handler);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.UnsubAnimStateLeave(EntityView, bodyPartIndex, aniStateName, UnityAction<LuaTable, bool> handler)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnsubAnimStateLeave(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.UnsubAnimStateLeave)");
            }
            // bodyPart is read with luaL_checknumber and cast, whereas SubAnimStateLeave uses
            // luaL_checkinteger.
            int bodyPart = (int)LuaDLL.luaL_checknumber(L, 2);
            string stateName = ToLua.CheckString(L, 3);
            UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> handler = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>>(L, 4);
            // Removal relies on the converted delegate matching the one passed to
            // SubAnimStateLeave.
            view.UnsubAnimStateLeave(bodyPart, stateName, handler);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// XEntityView.SetFootPrint(entityID, repairEffectId, imageEffectId,VisualFollowCnt, VisualLifeTime);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetFootPrint(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetFootPrint)");
            }
            string repairEffectId = ToLua.CheckString(L, 2);
            string imageEffectId = ToLua.CheckString(L, 3);
            // VisualFollowCnt is cast to int, so 3.7 becomes 3. VisualLifeTime stays a float.
            int VisualFollowCnt = (int)LuaDLL.luaL_checknumber(L, 4);
            float VisualLifeTime = (float)LuaDLL.luaL_checknumber(L, 5);
            view.SetFootPrint(repairEffectId, imageEffectId, VisualFollowCnt, VisualLifeTime);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableFootEffect(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.EnableFootSole)");
            bool enableFootSole = LuaDLL.luaL_checkboolean(L, 2);
            bool enableImgEffect = LuaDLL.luaL_checkboolean(L, 3);
            // Two independent flags: the first for the sole effect, the second for the image
            // effect.
            view.EnableFootEffect(enableFootSole, enableImgEffect);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }

    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetMaxShowPrintNum(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetMaxShowPrintNum)");
            // The number is cast to int, so a fractional count is truncated toward zero.
            int num = (int)LuaDLL.luaL_checknumber(L, 2);
            view.SetMaxShowPrintNum(num);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetPrintShowInterval(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetPrintShowInterval)");
            // The interval is narrowed to float and passed to SetPrintShowInterval.
            float interval = (float)LuaDLL.luaL_checknumber(L, 2);
            view.SetPrintShowInterval(interval);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetMountScaleInv(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
            {
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetFootPrint)");
            }
            // One float passed to SetMountScaleInv. There is no count check.
            float scaleInv = (float)LuaDLL.luaL_checknumber(L, 2);
            view.SetMountScaleInv(scaleInv);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetFloatageHeightOffset(IntPtr L)
    {
        try
        {
            EntityView view = XEntityView.CheckEntityView(L, 1);
            if (null == view)
                return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.SetFloatageHeightOffset)");
            // An integer state and a float offset are passed together to SetFloatageHeightOffset.
            int state = LuaDLL.luaL_checkinteger(L, 2);
            float offset = (float)LuaDLL.luaL_checknumber(L, 3);
            view.SetFloatageHeightOffset(state, offset);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// EntityView.ToInt64(I1,I2);
    /// EntityView.ToInt64(long);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ToInt64(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (2 == count)
            {
                int I1 = LuaDLL.luaL_checkinteger(L, 1);
                int I2 = LuaDLL.luaL_checkinteger(L, 2);
                // Joins two 32-bit halves: low is argument 1 and high is argument 2. The low half
                // is taken as unsigned. Example: (-1, 1) gives 2^33 - 1.
                long I64 = ((long)I2 << 32) + (uint)I1;
                // Pushed through ToLua.Push(long), so the joined value stays an exact int64 in
                // Lua.
                ToLua.Push(L, I64);
            }
            else if (1 == count)
            {
                // With one argument, the value must be a decimal string such as
                // "9007199254740993", because a Lua number would already have lost precision.
                string strI64 = ToLua.CheckString(L, 1);
                long I64;
                // TryParse rejects text with a decimal point or outside the long range, for
                // example "9223372036854775808".
                if (false == long.TryParse(strI64, out I64))
                {
                    return LuaDLL.luaL_throw(L, string.Format("Invalid long value({0}).", strI64));
                }
                ToLua.Push(L, I64);
            }
            // With any other argument count nothing is pushed, but 1 is still returned, so Lua
            // receives whatever value is on top of the stack.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// XEntityView.ToUInt64(LO,HI);
    /// XEntityView.ToUInt64(ulong string);
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ToUInt64(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (2 == count)
            {
                // The halves are read as doubles and cast to uint. Example: (1, 2) gives 2*2^32 +
                // 1 = 8589934593.
                uint I1 = (uint)LuaDLL.luaL_checknumber(L, 1);
                // Each half must lie between 0 and 4294967295 for the cast to keep its value.
                uint I2 = (uint)LuaDLL.luaL_checknumber(L, 2);
                ulong I64 = ((ulong)I2 << 32) + I1;
                ToLua.Push(L, I64);
            }
            else if (1 == count)
            {
                string strI64 = ToLua.CheckString(L, 1);
                ulong I64;
                // ulong.TryParse rejects negative text such as "-1", and also values above
                // 18446744073709551615.
                if (false == ulong.TryParse(strI64, out I64))
                {
                    return LuaDLL.luaL_throw(L, string.Format("Invalid ulong value({0})", strI64));
                }
                ToLua.Push(L, I64);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// EntityView.Int64ToString(longValue)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Int64ToString(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            long value = LuaDLL.tolua_checkint64(L, 1);
            // Formats the exact 64-bit value as decimal text so Lua can keep or show it without
            // rounding. ToInt64 with one string argument reverses this.
            LuaDLL.lua_pushstring(L, value.ToString());
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// EntityView.UInt64ToString(ulongValue)
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UInt64ToString(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            ulong value = LuaDLL.tolua_checkuint64(L, 1);
            // Counterpart of ToUInt64: the exact unsigned value comes back as decimal text.
            LuaDLL.lua_pushstring(L, value.ToString());
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Monster_SetEntityViewData runs inside try/catch, like the other functions. A C# exception
    /// here is turned into a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Monster_SetEntityViewData(IntPtr L)
    {
        try
        {
        // Eight arguments: handle, logic master id, dontCullExhibit flag, hit flag, the three
        // slash colour components, and the part-attached handler.
        ToLua.CheckArgsCount(L, 8);
        EntityView view = XEntityView.CheckEntityView(L, 1);
        if (null == view)
        {
            return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.Monster_SetEntityViewData)");
        }
        // Body part 0 gets the fixed defaults "stand" and "run" before any of the arguments are
        // applied.
        view.SetBodyPartStandAnim(0, "stand");
        view.SetBodyPartMoveAnim(0, "run");
        // tolua_toint64 does not validate its argument, so a wrong type passes through without an
        // error.
        view.Property.LogicMaster = LuaDLL.tolua_toint64(L, 2);
        // lua_toboolean makes any value other than nil and false count as true.
        bool dontCullExhibit = LuaDLL.lua_toboolean(L, 3);
        view.Property.DontCullExhibit = dontCullExhibit;
        // The hit flag is read as a number and cast to int.
        view.Property.EntityHitedFlag = (int)LuaDLL.luaL_checknumber(L, 4);
        Vector3 slashColor = new Vector3((float)LuaDLL.luaL_checknumber(L, 5), (float)LuaDLL.luaL_checknumber(L, 6), (float)LuaDLL.luaL_checknumber(L, 7));
        // A slash colour of (0, 0, 0) leaves the existing hit-slash colour and curve unchanged.
        if (Vector3.zero != slashColor)
        {
            // Example: (1, 0.5, 0) is not zero, so it is stored together with the curve name
            // "common".
            view.Property.HitedSlashColor = slashColor;
            view.Property.HitedSlashCurveName = "common";
        }
		// The part-attached handler, if given, is subscribed on body part 0 only.
		UnityEngine.Events.UnityAction<LuaInterface.LuaTable> handle = ToLua.CheckDelegate<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>(L, 8);
		if (null != handle)
			view.SubEntityPartAttachedEvent(0, handle);
        return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Person_SetEntityViewData also runs inside try/catch.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Person_SetEntityViewData(IntPtr L)
    {
        try
        {
        // Seven arguments: handle, job type, LOD switch flag, team id, clan id, logic pet id and
        // cloak flag.
        ToLua.CheckArgsCount(L, 7);
        EntityView view = XEntityView.CheckEntityView(L, 1);
        if (null == view)
        {
            return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView.Person_SetEntityViewData)");
        }
		view.SetBodyPartStandAnim(0,"stand");
		view.SetBodyPartMoveAnim(0,"run");
		// The facing is preset to 225 degrees before the job, team and clan data are applied.
		view.setDirection (225f);
		// The hit flag is fixed for persons. For monsters it comes from argument 4.
		view.Property.EntityHitedFlag = 0x00000007;
		view.Property.HitedSlashCurveName = "common";
        // Job, team and clan are read as numbers and cast to int, which truncates any fraction.
        view.Property.EntityJobType = (int)LuaDLL.luaL_checknumber(L, 2);
        view.Property.LODSwitchEnabled = LuaDLL.luaL_checkboolean(L, 3);
        view.Property.TeamID = (int)LuaDLL.luaL_checknumber(L, 4);
        view.Property.ClanID = (int)LuaDLL.luaL_checknumber(L, 5);
        view.Property.LogicPet = LuaDLL.tolua_toint64(L, 6);
        // CloakMode is set last, through the same property that the CloakMode function writes.
        view.CloakMode = LuaDLL.luaL_checkboolean(L, 7);
        return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateTinyEntity(IntPtr L)
    {
        try
        {
            // Exactly seven arguments: instance id, the three position numbers, asset id, species
            // id and species.
            ToLua.CheckArgsCount(L, 7);
            long instanceId = LuaDLL.tolua_checkint64(L, 1);
            Vector3 position = new Vector3();
            position.x = (float)LuaDLL.luaL_checknumber(L, 2);
            position.y = (float)LuaDLL.luaL_checknumber(L, 3);
            position.z = (float)LuaDLL.luaL_checknumber(L, 4);
            string assetID = ToLua.CheckString(L, 5);
            int speciesID = LuaDLL.luaL_checkinteger(L, 6);
            int species = LuaDLL.luaL_checkinteger(L, 7);
            // Nothing is returned. Later tiny-entity calls find the entity through GetTinyEntity
            // using the same instance id.
            EntityView.CreateTinyEntity(instanceId, position, assetID, speciesID, species);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// GetTinyEntityPosition runs inside try/catch. An unknown id returns (0, 0, 0) rather than nil.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTinyEntityPosition(IntPtr L)
    {
        try
        {
        ToLua.CheckArgsCount(L, 1);
        long instanceID = LuaDLL.tolua_checkint64(L, 1);
        TinyEntityObject tiny = TSingleton<EntityManager>.Me.GetTinyEntity(instanceID);
        Vector3 v3 = Vector3.zero;
        if (null != tiny)
        {
            v3 = tiny.CurrentPosition;
        }
        // Always three results, even when the entity was not found.
        LuaDLL.lua_pushnumber(L, v3.x);
        LuaDLL.lua_pushnumber(L, v3.y);
        LuaDLL.lua_pushnumber(L, v3.z);
        return 3;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTinyEntityPosition(IntPtr L)
    {
        try
        {
        ToLua.CheckArgsCount(L, 4);
        long instanceID = LuaDLL.tolua_checkint64(L, 1);
        // The position is taken from arguments 2 to 4, hence 4 arguments in all. An unknown id is
        // ignored.
        Vector3 position = calrivio.XVector3.CheckVector3(L, 2);
        TinyEntityObject tiny = TSingleton<EntityManager>.Me.GetTinyEntity(instanceID);
        if (null != tiny)
        {
            // The position is written directly to CurrentPosition.
            tiny.CurrentPosition = position;
        }
        return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTinyEntitySpeed(IntPtr L)
    {
        try
        {
        ToLua.CheckArgsCount(L, 2);
        long instanceID = LuaDLL.tolua_checkint64(L, 1);
        float speed = (float)LuaDLL.luaL_checknumber(L, 2);
        TinyEntityObject tiny = TSingleton<EntityManager>.Me.GetTinyEntity(instanceID);
        if (null != tiny)
        {
            // An unknown id is ignored, as in SetTinyEntityPosition.
            tiny.Speed = speed;
        }
        return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TinyEntityMove(IntPtr L)
    {
        try
        {
        ToLua.CheckArgsCount(L, 3);
        long instanceID = LuaDLL.tolua_checkint64(L, 1);
        // The path id is read before the entity lookup, so a bad id argument raises an error even
        // when the entity is unknown.
        int id = LuaDLL.luaL_checkinteger(L, 2);
        // If no tiny entity has this id, argument 3 is never read and the call returns quietly.
        TinyEntityObject tiny = TSingleton<EntityManager>.Me.GetTinyEntity(instanceID);
        if (null != tiny)
        {
            // A nil path is passed to FollowPath as null.
            if (LuaDLL.lua_isnil(L, 3))
            {
                tiny.FollowPath(id, null);
            }
            else
            {
                // This shares the static sPoints buffer with Move, so both depend on clearing it
                // before and after each use.
                sPoints.Clear();
                calrivio.XVector3.CheckArray(L, 3, ref sPoints);
                // FollowPath receives a fresh array copied from the shared list, so clearing
                // sPoints afterwards does not affect the path.
                tiny.FollowPath(id, sPoints.ToArray());
                sPoints.Clear();
            }
        }
        return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// This shared path buffer is only safe while these callbacks run one at a time on the Lua
    /// thread.
    /// </summary>
    private static List<Vector3> sPoints = new List<Vector3>();
}
