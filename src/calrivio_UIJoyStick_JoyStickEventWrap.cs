/// <summary>
/// Exposes the nested JoyStickEvent, a UnityEvent carrying an int, to Lua. New is registered as its
/// only constructor, and __tostring makes it printable.
/// </summary>
public class calrivio_UIJoyStick_JoyStickEventWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(calrivio.UIJoyStick.JoyStickEvent), typeof(UnityEngine.Events.UnityEvent<System.Int32>), "JoyStickEvent");
		L.RegFunction("New", _Createrkt_UIJoyStick_JoyStickEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createrkt_UIJoyStick_JoyStickEvent(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a zero-argument call builds an event. New with any argument reaches luaL_throw
			// and fails.
			if (count == 0) {
				calrivio.UIJoyStick.JoyStickEvent obj = new calrivio.UIJoyStick.JoyStickEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else {
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.UIJoyStick.JoyStickEvent.New");
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
