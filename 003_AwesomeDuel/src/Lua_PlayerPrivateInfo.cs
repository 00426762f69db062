/// <summary>
/// Exposes PlayerPrivateInfo to Lua scripts through SLua. Each static callback takes the Lua state,
/// reads the target object from stack slot 1, then performs one constructor call, method call,
/// property read or property write, and returns how many values it pushed. Any exception is
/// reported to the script as a Lua error rather than escaping into native code. reg must run
/// against a Lua state before scripts can use the type: it fills the type table with these
/// callbacks and then builds the metatable. From Lua, BirthDayTick, BirthDay and privateInfo can be
/// written, every other registered property can only be read, and GetAssetValue is the one callable
/// method.
/// </summary>
public class Lua_PlayerPrivateInfo : SLua.LuaObject {
	public Lua_PlayerPrivateInfo() {}
	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code calls directly
	/// through a function pointer, which is how every callback here is reached.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			PlayerPrivateInfo o = new PlayerPrivateInfo();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch(System.Exception e) {
			// e.ToString() carries the exception type, message and stack trace into the Lua error
			// text. The return 0 after it means no results were pushed.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetAssetValue(System.IntPtr l) {
		try {
			// checkSelf reads slot 1, the object the script called through. If that value is not a
			// PlayerPrivateInfo, the cast throws and the catch below turns it into a Lua error.
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			RALSAVO.AssetType a1;
			// The asset type comes from slot 2 and must be a value of RALSAVO.AssetType. If it cannot
			// be converted, the error goes back to the script.
			SLua.LuaObject.checkEnum<RALSAVO.AssetType>(l, 2, out a1);
			// The Int32 result is pushed as one Lua value, so a call such as info:GetAssetValue(t)
			// yields a single number.
			System.Int32 ret = self.GetAssetValue( a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_BirthDayTick(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			// Getters follow one pattern: fetch self, push the property value, return 1. Each
			// remaining get_ method differs only in the property it reads.
			SLua.LuaObject.pushValue(l, self.BirthDayTick);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_BirthDayTick(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// The new value is the second stack slot, after the object itself. A value that cannot
			// be read as Int32 raises a Lua error before any assignment, so the property is left
			// unchanged.
			SLua.LuaObject.checkType(l, 2, out v);
			self.BirthDayTick = v;
			// Setters push nothing back to Lua, which is why they return 0 on success.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_BirthDay(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.BirthDay);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_BirthDay(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			System.DateTime v;
			// BirthDay is read from slot 2 as a DateTime and assigned on its own. This wrapper
			// does not touch BirthDayTick when BirthDay is written, or the other way round.
			SLua.LuaObject.checkType(l, 2, out v);
			self.BirthDay = v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_constellation(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			// constellation has no set_ callback and is registered with a null setter, so scripts
			// can read it but cannot assign it.
			SLua.LuaObject.pushValue(l, self.constellation);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_age(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			// Like constellation, age is read-only from Lua. Only its getter is registered in reg.
			SLua.LuaObject.pushValue(l, self.age);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_privateInfo(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.privateInfo);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_privateInfo(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			RALSAVO.RolePrivateInfo v;
			// slot 2 must convert to RALSAVO.RolePrivateInfo, and a failed conversion becomes a
			// Lua error before privateInfo is assigned.
			SLua.LuaObject.checkType(l, 2, out v);
			self.privateInfo = v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_address(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			// From here to the end of the class, each getter is bound in reg with a null setter. A
			// script can read these values but cannot change them through this wrapper.
			SLua.LuaObject.pushValue(l, self.address);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_GCoin(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.GCoin);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Money(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Money);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_GWealth(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.GWealth);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Soul(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Soul);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Prest(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Prest);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Achieve(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Achieve);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Score(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Score);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Stamina(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Stamina);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Exp(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Exp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SlotCount(System.IntPtr l) {
		try {
			PlayerPrivateInfo self = (PlayerPrivateInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.SlotCount);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Builds the Lua-side description of PlayerPrivateInfo on the given state. getTypeTable opens
	/// the table, each addMember writes into it, and createTypeMetatable comes last so that every
	/// member is already present when the metatable is created.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "PlayerPrivateInfo");
		// GetAssetValue is registered as a plain function with no explicit name. Scripts call it
		// as a method and pass the object in slot 1.
		SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(GetAssetValue));
		// BirthDayTick and BirthDay get both a getter and a setter, so scripts can assign them
		// directly.
		SLua.LuaObject.addMember(l, "BirthDayTick", new LuaInterface.LuaCSFunction(get_BirthDayTick), new LuaInterface.LuaCSFunction(set_BirthDayTick), true);
		SLua.LuaObject.addMember(l, "BirthDay", new LuaInterface.LuaCSFunction(get_BirthDay), new LuaInterface.LuaCSFunction(set_BirthDay), true);
		// A null setter is what makes a property read-only from Lua. Adding a set_ callback here
		// would make constellation writable.
		SLua.LuaObject.addMember(l, "constellation", new LuaInterface.LuaCSFunction(get_constellation), null, true);
		SLua.LuaObject.addMember(l, "age", new LuaInterface.LuaCSFunction(get_age), null, true);
		// privateInfo is the third writable property and is backed by set_privateInfo.
		SLua.LuaObject.addMember(l, "privateInfo", new LuaInterface.LuaCSFunction(get_privateInfo), new LuaInterface.LuaCSFunction(set_privateInfo), true);
		// address, like the currency and stat properties below it, is registered with a getter
		// only.
		SLua.LuaObject.addMember(l, "address", new LuaInterface.LuaCSFunction(get_address), null, true);
		SLua.LuaObject.addMember(l, "GCoin", new LuaInterface.LuaCSFunction(get_GCoin), null, true);
		SLua.LuaObject.addMember(l, "Money", new LuaInterface.LuaCSFunction(get_Money), null, true);
		SLua.LuaObject.addMember(l, "GWealth", new LuaInterface.LuaCSFunction(get_GWealth), null, true);
		SLua.LuaObject.addMember(l, "Soul", new LuaInterface.LuaCSFunction(get_Soul), null, true);
		SLua.LuaObject.addMember(l, "Prest", new LuaInterface.LuaCSFunction(get_Prest), null, true);
		SLua.LuaObject.addMember(l, "Achieve", new LuaInterface.LuaCSFunction(get_Achieve), null, true);
		SLua.LuaObject.addMember(l, "Score", new LuaInterface.LuaCSFunction(get_Score), null, true);
		SLua.LuaObject.addMember(l, "Stamina", new LuaInterface.LuaCSFunction(get_Stamina), null, true);
		SLua.LuaObject.addMember(l, "Exp", new LuaInterface.LuaCSFunction(get_Exp), null, true);
		SLua.LuaObject.addMember(l, "SlotCount", new LuaInterface.LuaCSFunction(get_SlotCount), null, true);
		// This call ties the constructor callback and the CLR type PlayerPrivateInfo to the
		// finished table. Any member added after this point would not be part of the type as built
		// here.
		SLua.LuaObject.createTypeMetatable(l, new LuaInterface.LuaCSFunction(constructor), typeof(PlayerPrivateInfo));
	}
}
