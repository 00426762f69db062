/*
 * Exposes a NetworkManager to Lua through SLua. reg builds a type table named NetworkManager,
 * attaches each static wrapper as a method or property accessor, and then creates the metatable
 * with the constructor and SingletonBehaviour<NetworkManager> as base type. Each wrapper receives
 * the raw Lua state and reads the instance from stack slot 1 with checkSelf and its arguments from
 * the slots after it. It then calls the matching NetworkManager member and pushes any result, and
 * the int it returns is the number of values left for Lua. Exceptions are caught and raised as Lua
 * errors carrying the exception text.
 */
using System;
using UnityEngine;
using ProtoBuf;
using LuaInterface;
using SLua;
public class Lua_NetworkManager : LuaObject {
        public Lua_NetworkManager() {
	}

	/// <summary>
	/// MonoPInvokeCallback lets the static method be handed to native Lua as a callback under
	/// ahead-of-time compilation; every wrapper here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			NetworkManager o=new NetworkManager();
			pushValue(l,o);
			// Returning 1 tells Lua that one value, the new instance, was pushed.
			return 1;
		}
		catch(Exception e) {
			// The exception's full ToString text, stack trace included, becomes the Lua error
			// message; the following return only supplies the int the signature needs.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Register(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			System.UInt16 a1;
			// Slot 2 is read as a 16-bit unsigned id and slot 3 as a Lua function converted to an
			// Action<object>.
			checkType(l,2,out a1);
			System.Action<System.Object> a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			self.Register(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveRegister(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			System.UInt16 a1;
			checkType(l,2,out a1);
			System.Action<System.Object> a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			self.RemoveRegister(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WaittingForReq(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The int from slot 2 goes straight through, and the one pushed result is the single
			// value Lua receives.
			var ret=self.WaittingForReq(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterNetData(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			NetworkManager.INetData a1;
			checkType<NetworkManager.INetData>(l,2,out a1);
			self.RegisterNetData(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterNetWork(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			NetWorkComp a1;
			checkType<NetWorkComp>(l,2,out a1);
			self.RegisterNetWork(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int sendOneMsg(IntPtr l) {
		try {
			// lua_gettop counts self too, so 2 means message only, 3 adds a bool, and 4 adds a
			// callback taking the response object and a nullable RespErrorType before the bool.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				NetworkManager self=(NetworkManager)checkSelf(l);
				ProtoBuf.IExtensible a1;
				checkType<ProtoBuf.IExtensible>(l,2,out a1);
				self.sendOneMsg(a1);
				return 0;
			}
			else if(argc==3){
				NetworkManager self=(NetworkManager)checkSelf(l);
				ProtoBuf.IExtensible a1;
				checkType<ProtoBuf.IExtensible>(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				self.sendOneMsg(a1,a2);
				return 0;
			}
			else if(argc==4){
				NetworkManager self=(NetworkManager)checkSelf(l);
				ProtoBuf.IExtensible a1;
				checkType<ProtoBuf.IExtensible>(l,2,out a1);
				System.Action<System.Object,System.Nullable<RespErrorType>> a2;
				LuaDelegation.checkDelegate(l,3,out a2);
				System.Boolean a3;
				checkType(l,4,out a3);
				self.sendOneMsg(a1,a2,a3);
				return 0;
			}
			// Any other argument count, including a call with no message, ends in this Lua error
			// instead of picking an overload.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			self.Clear();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveNetWork(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			NetWorkComp a1;
			checkType<NetWorkComp>(l,2,out a1);
			self.RemoveNetWork(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ValidErrorCode(IntPtr l) {
		try {
			// The overload is chosen by argument count, as in sendOneMsg: 2 passes only the code,
			// and 3 adds the bool.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				NetworkManager self=(NetworkManager)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				var ret=self.ValidErrorCode(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(argc==3){
				NetworkManager self=(NetworkManager)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				var ret=self.ValidErrorCode(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetErrorMessage(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.GetErrorMessage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int excuteCallBack(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			MessageInfo a1;
			checkType<MessageInfo>(l,2,out a1);
			self.excuteCallBack(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TimeOut(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			pushValue(l,self.TimeOut);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TimeOut(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			System.Single v;
			// TimeOut is a float, so the Lua number is narrowed to single precision before
			// assignment.
			checkType(l,2,out v);
			self.TimeOut=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Ping(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			pushValue(l,self.Ping);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ShowMessageDetail(IntPtr l) {
		try {
			NetworkManager self=(NetworkManager)checkSelf(l);
			pushValue(l,self.ShowMessageDetail);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Members are added to the table opened by getTypeTable, and createTypeMetatable then finishes
	/// it with the constructor and the SingletonBehaviour&lt;NetworkManager&gt; base type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"NetworkManager");
		addMember(l,Register);
		addMember(l,RemoveRegister);
		addMember(l,WaittingForReq);
		addMember(l,RegisterNetData);
		addMember(l,RegisterNetWork);
		addMember(l,sendOneMsg);
		addMember(l,Clear);
		addMember(l,RemoveNetWork);
		addMember(l,ValidErrorCode);
		addMember(l,GetErrorMessage);
		addMember(l,excuteCallBack);
		// TimeOut gets both getter and setter; Ping and ShowMessageDetail pass null as setter, so
		// Lua can only read them.
		addMember(l,"TimeOut",get_TimeOut,set_TimeOut,true);
		addMember(l,"Ping",get_Ping,null,true);
		addMember(l,"ShowMessageDetail",get_ShowMessageDetail,null,true);
		createTypeMetatable(l, constructor, typeof(NetworkManager), typeof(SingletonBehaviour<NetworkManager>));
	}
}
