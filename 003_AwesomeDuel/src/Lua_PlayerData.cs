/*
 * Exposes PlayerData to Lua through SLua. reg fills the PlayerData type table with wrappers for
 * three setters, two static parsers and the privateInfo and publicInfo properties, then creates
 * the metatable with a constructor. Instance wrappers read the object from slot 1 with checkSelf
 * and their arguments from the later slots. Each wrapper returns how many values it pushed, and
 * exceptions become Lua errors.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_PlayerData : LuaObject {
        public Lua_PlayerData() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PlayerData o=new PlayerData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setPublicInfo(IntPtr l) {
		try {
			PlayerData self=(PlayerData)checkSelf(l);
			RALSAVO.RolePublicInfo a1;
			// The RolePublicInfo in slot 2 is passed as is, and nothing is pushed back, so the Lua
			// call returns no value.
			checkType<RALSAVO.RolePublicInfo>(l,2,out a1);
			self.setPublicInfo(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setPrivateInfo(IntPtr l) {
		try {
			PlayerData self=(PlayerData)checkSelf(l);
			RALSAVO.RolePrivateInfo a1;
			checkType<RALSAVO.RolePrivateInfo>(l,2,out a1);
			self.setPrivateInfo(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setAvatarList(IntPtr l) {
		try {
			PlayerData self=(PlayerData)checkSelf(l);
			RALSAVO.AvatarInfo a1;
			checkType<RALSAVO.AvatarInfo>(l,2,out a1);
			self.setAvatarList(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParsePrivateInfo_s(IntPtr l) {
		try {
			RALSAVO.RolePrivateInfo a1;
			checkType<RALSAVO.RolePrivateInfo>(l,1,out a1);
			PlayerPrivateInfo a2;
			checkType<PlayerPrivateInfo>(l,2,out a2);
			// Lua has no ref parameters, so a2 is passed by ref and then pushed; because
			// ParsePrivateInfo may assign a different value to a2, the Lua caller should read the
			// result from the return value rather than from its second argument.
			PlayerData.ParsePrivateInfo(a1,ref a2);
			pushValue(l,a2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParsePublicInfo_s(IntPtr l) {
		try {
			RALSAVO.RolePublicInfo a1;
			checkType<RALSAVO.RolePublicInfo>(l,1,out a1);
			PlayerPublicInfo a2;
			checkType<PlayerPublicInfo>(l,2,out a2);
			// Uses the same ref-then-push pattern as ParsePrivateInfo_s, with the public info
			// types.
			PlayerData.ParsePublicInfo(a1,ref a2);
			pushValue(l,a2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_privateInfo(IntPtr l) {
		try {
			PlayerData self=(PlayerData)checkSelf(l);
			pushValue(l,self.privateInfo);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_privateInfo(IntPtr l) {
		try {
			PlayerData self=(PlayerData)checkSelf(l);
			PlayerPrivateInfo v;
			checkType<PlayerPrivateInfo>(l,2,out v);
			self.privateInfo=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_publicInfo(IntPtr l) {
		try {
			PlayerData self=(PlayerData)checkSelf(l);
			pushValue(l,self.publicInfo);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_publicInfo(IntPtr l) {
		try {
			PlayerData self=(PlayerData)checkSelf(l);
			PlayerPublicInfo v;
			checkType<PlayerPublicInfo>(l,2,out v);
			self.publicInfo=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PlayerData");
		addMember(l,setPublicInfo);
		addMember(l,setPrivateInfo);
		addMember(l,setAvatarList);
		addMember(l,ParsePrivateInfo_s);
		addMember(l,ParsePublicInfo_s);
		// Both properties get a getter and a setter, so Lua can read and replace privateInfo and
		// publicInfo.
		addMember(l,"privateInfo",get_privateInfo,set_privateInfo,true);
		addMember(l,"publicInfo",get_publicInfo,set_publicInfo,true);
		// createTypeMetatable gets only the constructor and the type here, with no base type
		// argument as in the NetworkManager binding.
		createTypeMetatable(l,constructor, typeof(PlayerData));
	}
}
