/*
 * Exposes five LuaIO members to Lua as static, read-only fields. LuaManager.CreateLuaMgr finds reg
 * by reflection and calls it with the state's handle; after that, a script that reads LuaIO.ui or
 * a like member runs the matching get_ function.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Binds LuaIO, the scripts' static entry to the manager singletons (the wrapper SLua's generator makes
/// for a [CustomLuaClass]). Each getter pushes the manager, which Lua reaches through its own binding.
/// </summary>
public class Lua_LuaIO : LuaObject {
	/// <summary>
	/// The attribute marks this as a callback the native Lua side calls. The returned 1 tells Lua
	/// that one value was pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ui(IntPtr l) {
		try {
			pushValue(l,LuaIO.ui);
			return 1;
		}
		catch(Exception e) {
			// A thrown exception is reported to the script as a Lua error carrying its full text.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_game(IntPtr l) {
		try {
			pushValue(l,LuaIO.game);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_net(IntPtr l) {
		try {
			pushValue(l,LuaIO.net);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_gamePlay(IntPtr l) {
		try {
			pushValue(l,LuaIO.gamePlay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_friend(IntPtr l) {
		try {
			pushValue(l,LuaIO.friend);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LuaIO");
		// The null setter leaves the member with no assignment from Lua, and false registers it on
		// the type rather than on an instance.
		addMember(l,"ui",get_ui,null,false);
		addMember(l,"game",get_game,null,false);
		addMember(l,"net",get_net,null,false);
		addMember(l,"gamePlay",get_gamePlay,null,false);
		addMember(l,"friend",get_friend,null,false);
		createTypeMetatable(l,null, typeof(LuaIO));
	}
}
