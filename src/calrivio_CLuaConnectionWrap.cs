/// <summary>
/// Lua binding for calrivio.CLuaConnection. Every entry point returns how many values it pushed onto
/// the Lua stack. Any .NET exception is turned into a Lua error, so it never crosses the native
/// boundary.
/// </summary>
public class calrivio_CLuaConnectionWrap
{
	/// <summary>
	/// Each delegate is created on the first Register call and reused on later calls. Holding them
	/// in static fields keeps them reachable while the class is loaded, which matters because
	/// native Lua keeps only a function pointer to them.
	/// </summary>
	private static LuaInterface.LuaCSFunction disposeFunction;
	private static LuaInterface.LuaCSFunction connectFunction;
	private static LuaInterface.LuaCSFunction sendMessageFunction;
	private static LuaInterface.LuaCSFunction sendBytesFunction;
	private static LuaInterface.LuaCSFunction closeFunction;
	private static LuaInterface.LuaCSFunction testConnectedFunction;
	private static LuaInterface.LuaCSFunction setReceiveFunction;
	private static LuaInterface.LuaCSFunction setHttpTimeoutFunction;
	private static LuaInterface.LuaCSFunction sendHttpMessageFunction;
	private static LuaInterface.LuaCSFunction resizeConnectMaxCountFunction;
	private static LuaInterface.LuaCSFunction createFunction;
	private static LuaInterface.LuaCSFunction toStringFunction;
	private static LuaInterface.LuaCSFunction isConnectedGetter;
	private static LuaInterface.LuaCSFunction validGetter;

	/// <summary>
	/// Binds the C# type under the Lua name CLuaConnection, with System.Object as its base. Every
	/// RegFunction and RegVar call must sit between BeginClass and EndClass, or it would not be
	/// attached to this class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.CLuaConnection), typeof(System.Object), "CLuaConnection");
		L.RegFunction("Dispose", disposeFunction == null ? (disposeFunction = new LuaInterface.LuaCSFunction(Dispose)) : disposeFunction);
		L.RegFunction("Connect", connectFunction == null ? (connectFunction = new LuaInterface.LuaCSFunction(Connect)) : connectFunction);
		L.RegFunction("SendMessage", sendMessageFunction == null ? (sendMessageFunction = new LuaInterface.LuaCSFunction(SendMessage)) : sendMessageFunction);
		L.RegFunction("SendBytes", sendBytesFunction == null ? (sendBytesFunction = new LuaInterface.LuaCSFunction(SendBytes)) : sendBytesFunction);
		L.RegFunction("Close", closeFunction == null ? (closeFunction = new LuaInterface.LuaCSFunction(Close)) : closeFunction);
		L.RegFunction("TestConnected", testConnectedFunction == null ? (testConnectedFunction = new LuaInterface.LuaCSFunction(TestConnected)) : testConnectedFunction);
		L.RegFunction("SetReceive", setReceiveFunction == null ? (setReceiveFunction = new LuaInterface.LuaCSFunction(SetReceive)) : setReceiveFunction);
		L.RegFunction("SetHttpTimeout", setHttpTimeoutFunction == null ? (setHttpTimeoutFunction = new LuaInterface.LuaCSFunction(SetHttpTimeout)) : setHttpTimeoutFunction);
		L.RegFunction("SendHttpMessage", sendHttpMessageFunction == null ? (sendHttpMessageFunction = new LuaInterface.LuaCSFunction(SendHttpMessage)) : sendHttpMessageFunction);
		L.RegFunction("ResizeConnectMaxCount", resizeConnectMaxCountFunction == null ? (resizeConnectMaxCountFunction = new LuaInterface.LuaCSFunction(ResizeConnectMaxCount)) : resizeConnectMaxCountFunction);
		// Lua scripts build instances with CLuaConnection.New(tbl). The name New is routed to the
		// constructor wrapper.
		L.RegFunction("New", createFunction == null ? (createFunction = new LuaInterface.LuaCSFunction(_Createrkt_CLuaConnection)) : createFunction);
		// The __tostring metamethod uses the shared ToLua helper, so tostring(conn) needs no code
		// specific to this class.
		L.RegFunction("__tostring", toStringFunction == null ? (toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString)) : toStringFunction);
		// The setter is null, so isConnected and valid can be read from Lua but have no setter
		// registered.
		L.RegVar("isConnected", isConnectedGetter == null ? (isConnectedGetter = new LuaInterface.LuaCSFunction(get_isConnected)) : isConnectedGetter, null);
		L.RegVar("valid", validGetter == null ? (validGetter = new LuaInterface.LuaCSFunction(get_valid)) : validGetter, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createrkt_CLuaConnection(System.IntPtr L)
	{
		try
		{
			// The number of values on the stack is the number of arguments. Only exactly one is
			// accepted, so New() and New(t, extra) both fall through to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Raises a Lua error if argument 1 is not a table.
				LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 1);
				calrivio.CLuaConnection obj = new calrivio.CLuaConnection(arg0);
				// The new object is pushed as Lua userdata, and the 1 returned tells Lua that one
				// result is on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error naming the constructor, and its result is returned as the
				// count.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.CLuaConnection.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns any .NET exception from argument checks or the constructor into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			// Only self is expected, as in conn:Dispose(). With the colon syntax the instance is
			// stack index 1, and any extra argument fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			obj.Dispose();
			// Returns 0 because nothing is pushed back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Connect(System.IntPtr L)
	{
		try
		{
			// Expects self, a host string and a number, as in conn:Connect(host, port).
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and the cast truncates toward zero. For example
			// 8080.9 becomes 8080, and -1.5 becomes -1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.Connect(arg0, arg1);
			// The bool result from the connection is handed back as a Lua boolean, so the caller
			// receives exactly one value.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendMessage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			// The message is passed through as a LuaTable reference, and its contents are not read
			// here.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			bool o = obj.SendMessage(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			// Argument 2 is read as a byte buffer and argument 3 must be a table, so
			// conn:SendBytes(bytes, tbl) needs both.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			bool o = obj.SendBytes(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TestConnected(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)LuaInterface.ToLua.CheckObject<calrivio.CLuaConnection>(L, 1);
			// Returns the result of the instance's TestConnected call, which is separate from the
			// isConnected property read by get_isConnected.
			bool o = obj.TestConnected();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetReceive(System.IntPtr L)
	{
		try
		{
			// SetReceive is static, so there is no self. It must be called as
			// CLuaConnection.SetReceive(true), because a colon call adds a second argument and
			// fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Only a Lua boolean is accepted here.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			calrivio.CLuaConnection.SetReceive(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetHttpTimeout(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The timeout is truncated to an int the same way as the port in Connect, so 2.7
			// becomes 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivio.CLuaConnection.SetHttpTimeout(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendHttpMessage(System.IntPtr L)
	{
		try
		{
			// A static call with three arguments: a URL string, a WWWForm object and a callback
			// function.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// CheckObject raises a Lua error if argument 2 is not a WWWForm userdata.
			UnityEngine.WWWForm arg1 = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject<UnityEngine.WWWForm>(L, 2);
			// The Lua function in argument 3 is wrapped as an Action taking two strings, which the
			// static SendHttpMessage receives as its callback.
			System.Action<string, string> arg2 = (System.Action<string, string>)LuaInterface.ToLua.CheckDelegate<System.Action<string, string>>(L, 3);
			calrivio.CLuaConnection.SendHttpMessage(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResizeConnectMaxCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The count is truncated to an int, so passing 4.9 sets 4.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			calrivio.CLuaConnection.ResizeConnectMaxCount(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isConnected(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read from the stack to
		// toluaL_exception. The nil-specific message goes with it.
		object o = null;

		try
		{
			// ToObject does no type check. If argument 1 holds another type, the cast throws
			// InvalidCastException. If it is nil, reading the property throws
			// NullReferenceException. The catch below handles both.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)o;
			bool ret = obj.isConnected;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The property name in the message tells Lua code which field access failed on a nil
			// receiver.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isConnected on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_valid(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Uses the same unchecked read and cast as get_isConnected, with the same two failure
			// paths: a wrong type or a nil receiver.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.CLuaConnection obj = (calrivio.CLuaConnection)o;
			bool ret = obj.valid;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Reports a failed read of valid with its own nil message, so the error names the
			// property.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index valid on a nil value");
		}
	}
}
