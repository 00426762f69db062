/// <summary>
/// Exposes four layout methods of a Unity UI VerticalLayoutGroup to Lua scripts through SLua. Each
/// static wrapper takes the Lua state, reads the target object from it, calls the matching Unity
/// method and pushes nothing back. reg builds the Lua type table in a fixed order: open the table,
/// add the wrappers, then seal it into a metatable.
/// </summary>
public class Lua_UnityEngine_UI_VerticalLayoutGroup : SLua.LuaObject {
	public Lua_UnityEngine_UI_VerticalLayoutGroup() {}

	/// <summary>
	/// Every wrapper here follows the same pattern: checkSelf casts the first Lua argument to the
	/// layout group, and returning 0 tells Lua the call produced no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int CalculateLayoutInputHorizontal(System.IntPtr l) {
		try {
			UnityEngine.UI.VerticalLayoutGroup self=(UnityEngine.UI.VerticalLayoutGroup)SLua.LuaObject.checkSelf(l);
			self.CalculateLayoutInputHorizontal();
			return 0;
		}
		catch(System.Exception e) {
			// Any C# exception, including a failed cast in checkSelf, becomes a Lua error carrying
			// the exception text instead of crossing into native code.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int CalculateLayoutInputVertical(System.IntPtr l) {
		try {
			UnityEngine.UI.VerticalLayoutGroup self=(UnityEngine.UI.VerticalLayoutGroup)SLua.LuaObject.checkSelf(l);
			self.CalculateLayoutInputVertical();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int SetLayoutHorizontal(System.IntPtr l) {
		try {
			UnityEngine.UI.VerticalLayoutGroup self=(UnityEngine.UI.VerticalLayoutGroup)SLua.LuaObject.checkSelf(l);
			self.SetLayoutHorizontal();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int SetLayoutVertical(System.IntPtr l) {
		try {
			UnityEngine.UI.VerticalLayoutGroup self=(UnityEngine.UI.VerticalLayoutGroup)SLua.LuaObject.checkSelf(l);
			self.SetLayoutVertical();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// getTypeTable must run first so addMember has a table to fill, and createTypeMetatable must
	/// run last to finish it.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"UnityEngine.UI.VerticalLayoutGroup");
		SLua.LuaObject.addMember(l,CalculateLayoutInputHorizontal);
		SLua.LuaObject.addMember(l,CalculateLayoutInputVertical);
		SLua.LuaObject.addMember(l,SetLayoutHorizontal);
		SLua.LuaObject.addMember(l,SetLayoutVertical);
		// Naming HorizontalOrVerticalLayoutGroup as the parent type lets Lua look up members that
		// this table does not define itself.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(UnityEngine.UI.VerticalLayoutGroup),typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
	}
}
