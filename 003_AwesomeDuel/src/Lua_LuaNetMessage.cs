/// <summary>
/// SLua binding for LuaNetMessage, the message a script hands to WaitForLuaResp: the message id, its
/// name and the encoded body (data).
/// </summary>
public class Lua_LuaNetMessage : SLua.LuaObject {
	/// <summary>
	/// The attribute lets the native Lua runtime call this static method back when code is compiled
	/// ahead of time. Each binding function takes the Lua state pointer and returns how many values
	/// it left on the stack for the script.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		// An exception becomes a Lua error that carries the exception text, so it reaches the
		// calling script instead of crossing into native code.
		try {
			LuaNetMessage o = new LuaNetMessage();
			// The new message is pushed as the single result, so a script calling LuaNetMessage()
			// gets it back.
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_messageid(System.IntPtr l) {
		try {
			// Slot 1 holds the object the script indexed; checkSelf throws, and the catch reports
			// it, when that slot holds no LuaNetMessage.
			LuaNetMessage self = (LuaNetMessage)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.messageid);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_messageid(System.IntPtr l) {
		try {
			LuaNetMessage self = (LuaNetMessage)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// The value being assigned sits in slot 2, after self; a value that cannot be read as
			// an int raises through the catch.
			SLua.LuaObject.checkType(l, 2, out v);
			self.messageid = v;
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_message(System.IntPtr l) {
		try {
			LuaNetMessage self = (LuaNetMessage)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.message);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_message(System.IntPtr l) {
		try {
			LuaNetMessage self = (LuaNetMessage)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.message = v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_data(System.IntPtr l) {
		try {
			LuaNetMessage self = (LuaNetMessage)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.data);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_data(System.IntPtr l) {
		try {
			LuaNetMessage self = (LuaNetMessage)SLua.LuaObject.checkSelf(l);
			LuaProtoBuff v;
			// The generic overload takes only a LuaProtoBuff object, such as one made by its own
			// constructor binding.
			SLua.LuaObject.checkType<LuaProtoBuff>(l, 2, out v);
			self.data = v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// LuaManager.CreateLuaMgr finds this static reg(IntPtr) by reflection and calls it once per
	/// Lua state. The type table is opened first, then the members are added, and
	/// createTypeMetatable then closes it with the constructor and the C# type.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "LuaNetMessage");
		// The final true registers each member as an instance property, read through its get_
		// function and written through its set_ function.
		SLua.LuaObject.addMember(l, "messageid", new LuaInterface.LuaCSFunction(get_messageid), new LuaInterface.LuaCSFunction(set_messageid), true);
		SLua.LuaObject.addMember(l, "message", new LuaInterface.LuaCSFunction(get_message), new LuaInterface.LuaCSFunction(set_message), true);
		SLua.LuaObject.addMember(l, "data", new LuaInterface.LuaCSFunction(get_data), new LuaInterface.LuaCSFunction(set_data), true);
		SLua.LuaObject.createTypeMetatable(l, new LuaInterface.LuaCSFunction(constructor), typeof(LuaNetMessage));
	}
}
