/*
 * Exposes GameManager to Lua scripts through SLua as a set of static Lua C functions. Each
 * instance wrapper reads the GameManager from stack slot 1 with checkSelf, reads any argument from
 * slot 2, then calls or reads the matching member and pushes the result. The int each function
 * returns is how many values it left on the Lua stack. reg must run against a Lua state before
 * scripts can reach any of these: it opens the "GameManager" type table, adds the methods and
 * properties, then closes it with createTypeMetatable. Exceptions are caught and reported as Lua
 * errors instead of escaping into native code.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_GameManager : LuaObject {
	public Lua_GameManager() {
	}
	/// <summary>
	/// The attribute marks the static method as a native callback, so it can be handed to the Lua
	/// runtime as a LuaCSFunction on ahead-of-time compiled platforms. The wrappers below carry it
	/// for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			GameManager o;
			o=new GameManager();
			// The new instance is the single value returned to Lua, so the function returns 1.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// e.ToString() includes the exception type and stack trace, so the Lua error message
			// shows where the C# call failed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetState(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// Slot 2 holds the first real argument because slot 1 is the instance. checkEnum
			// converts the Lua value to GameState and fails if it cannot.
			GameState a1;checkEnum<GameState>(l,2,out a1);
			self.SetState(a1);
			// The function pushes nothing, so Lua receives no return values.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int WaitForSetState(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			GameState a1;checkEnum<GameState>(l,2,out a1);
			// The enumerator is handed back to Lua as an object rather than being run here, so the
			// Lua caller decides how to drive it.
			System.Collections.IEnumerator ret=self.WaitForSetState(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PreState(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			self.PreState();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PreStateCoroutine(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// As with WaitForSetState, only the enumerator object is returned, and nothing here
			// advances it.
			System.Collections.IEnumerator ret=self.PreStateCoroutine();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PreEnterState(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			GameState a1;checkEnum<GameState>(l,2,out a1);
			self.PreEnterState(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_GameStateChangeAction(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// The list is pushed as an object, so Lua works with the same list instance rather
			// than a converted table.
			pushValue(l,self.GameStateChangeAction);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_GameStateChangeAction(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// The setter replaces the whole list reference, and any handlers held in the previous
			// list are dropped from GameManager.
			System.Collections.Generic.List<System.Action<GameState,GameState>> v;checkType(l,2,out v);
			self.GameStateChangeAction=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_standAlone(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			pushValue(l,self.standAlone);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_standAlone(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.standAlone=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ManagerPrefab(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			pushValue(l,self.ManagerPrefab);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ManagerPrefab(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// checkType reads slot 2 as a GameObject, so Lua must pass a Unity GameObject here.
			UnityEngine.GameObject v;checkType(l,2,out v);
			self.ManagerPrefab=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_LuaManagerPrefab(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			pushValue(l,self.LuaManagerPrefab);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_LuaManagerPrefab(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			UnityEngine.GameObject v;checkType(l,2,out v);
			self.LuaManagerPrefab=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_DefaultState(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// Enums cross into Lua as their integer value through pushEnum, so scripts compare
			// against numbers, not names.
			pushEnum(l,(int)self.DefaultState);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_DefaultState(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// The setter accepts the value through checkEnum, mirroring the integer form the
			// getter pushes.
			GameState v;checkEnum<GameState>(l,2,out v);
			self.DefaultState=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_BgMusic(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			pushValue(l,self.BgMusic);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_BgMusic(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.BgMusic=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ShowLogoMovie(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			pushValue(l,self.ShowLogoMovie);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ShowLogoMovie(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			bool v;checkType(l,2,out v);
			self.ShowLogoMovie=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_state(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// state has a getter but no setter, so Lua can read it but must change it through
			// SetState.
			pushEnum(l,(int)self.state);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_lastState(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// lastState is also read-only from Lua, and it is pushed as an integer like state.
			pushEnum(l,(int)self.lastState);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_statePending(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// statePending is pushed as a plain value and cannot be set from Lua.
			pushValue(l,self.statePending);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_CurrentState(IntPtr l) {
		try {
			GameManager self=(GameManager)checkSelf(l);
			// CurrentState goes through pushValue rather than pushEnum, so its Lua form follows
			// its own type and not the enum-as-integer convention.
			pushValue(l,self.CurrentState);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the type table that the addMember calls below fill. It must come
		// first, and createTypeMetatable must come last to finish it.
		getTypeTable(l,"GameManager");
		// Method members are added without a name, so the Lua-side name comes from the delegate's
		// method name.
		addMember(l,SetState);
		addMember(l,WaitForSetState);
		addMember(l,PreState);
		addMember(l,PreStateCoroutine);
		addMember(l,PreEnterState);
		// The arguments after the name are the getter, the setter, and true, which marks the
		// property as a member of an instance rather than of the type.
		addMember(l,"GameStateChangeAction",get_GameStateChangeAction,set_GameStateChangeAction,true);
		addMember(l,"standAlone",get_standAlone,set_standAlone,true);
		addMember(l,"ManagerPrefab",get_ManagerPrefab,set_ManagerPrefab,true);
		addMember(l,"LuaManagerPrefab",get_LuaManagerPrefab,set_LuaManagerPrefab,true);
		addMember(l,"DefaultState",get_DefaultState,set_DefaultState,true);
		addMember(l,"BgMusic",get_BgMusic,set_BgMusic,true);
		addMember(l,"ShowLogoMovie",get_ShowLogoMovie,set_ShowLogoMovie,true);
		// Passing null as the setter leaves the property with no write path from Lua.
		addMember(l,"state",get_state,null,true);
		addMember(l,"lastState",get_lastState,null,true);
		addMember(l,"statePending",get_statePending,null,true);
		addMember(l,"CurrentState",get_CurrentState,null,true);
		// createTypeMetatable attaches the constructor and records SingletonBehaviour<GameManager>
		// as the parent type. Members not bound in this file are then looked up through the
		// parent's bindings.
		createTypeMetatable(l,constructor, typeof(GameManager),typeof(SingletonBehaviour<GameManager>));
	}
}
