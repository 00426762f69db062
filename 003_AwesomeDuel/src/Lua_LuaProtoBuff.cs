/// <summary>
/// SLua binding for LuaProtoBuff, the encoded body of a message between the network and Lua: bytes
/// reaches Lua as a string and is set from one.
/// </summary>
public class Lua_LuaProtoBuff : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			// A new LuaProtoBuff holds a null bytes field until a script or the network side sets
			// it.
			LuaProtoBuff o = new LuaProtoBuff();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_bytes(System.IntPtr l) {
		try {
			LuaProtoBuff self = (LuaProtoBuff)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.bytes);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_bytes(System.IntPtr l) {
		try {
			LuaProtoBuff self = (LuaProtoBuff)SLua.LuaObject.checkSelf(l);
			System.Byte[] v;
			// The assigned value in slot 2 is converted to a byte array; a value that cannot be
			// converted raises through the catch as a Lua error.
			SLua.LuaObject.checkType(l, 2, out v);
			self.bytes = v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers bytes, the only member, and the constructor under the Lua name LuaProtoBuff.
	/// Scripts can use that name only after LuaManager.CreateLuaMgr has run this.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "LuaProtoBuff");
		SLua.LuaObject.addMember(l, "bytes", new LuaInterface.LuaCSFunction(get_bytes), new LuaInterface.LuaCSFunction(set_bytes), true);
		SLua.LuaObject.createTypeMetatable(l, new LuaInterface.LuaCSFunction(constructor), typeof(LuaProtoBuff));
	}
}
