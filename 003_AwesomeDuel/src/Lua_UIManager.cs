/*
 * Exposes UIManager to Lua scripts. Each static function here can be called from Lua: it reads its
 * arguments off the Lua stack, calls the matching UIManager member, pushes any result, and returns
 * how many values it pushed. Instance wrappers take the UIManager object from stack slot 1 through
 * checkSelf, so Lua calls them with colon syntax. The _s wrappers call static members and read
 * their first argument from slot 1. Overloaded members are chosen at call time by stack depth or
 * by the Lua types of the arguments, and reg builds the type table that links every wrapper and
 * property accessor to the UIManager name.
 */
using UnityEngine;
using LuaInterface;
using SLua;
using System;
using System.Collections.Generic;
/// <summary>
/// Declares no fields of its own. Every entry point is static and works only on the Lua state
/// pointer it is handed, so wrappers share no data except the UIManager objects they reach through
/// that state.
/// </summary>
public class Lua_UIManager : LuaObject {
	public Lua_UIManager() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			UIManager o;
			o=new UIManager();
			pushValue(l,o);
			// The return value tells Lua how many results sit on the stack. It is 1 where a value
			// was pushed and 0 for wrappers of void members.
			return 1;
		}
		catch(Exception e) {
			// Exceptions must not cross back into the Lua runtime, so every wrapper catches them.
			// The Lua error it raises carries e.ToString(), so the exception type, message and
			// .NET stack trace reach the Lua side.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasMask(IntPtr l) {
		try {
			// Slot 1 has to hold the UIManager the call is made on. A missing or foreign object
			// makes checkSelf or the cast throw, and the catch reports it to Lua.
			UIManager self=(UIManager)checkSelf(l);
			var ret=self.HasMask();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setDesignContentScale(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			self.setDesignContentScale();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddGameDefaultUI(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			self.AddGameDefaultUI();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowLoading(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			LoadingType a1;
			// The loading kind arrives in slot 2, the first explicit argument of
			// ui:ShowLoading(kind). It is read as a Lua value and converted to LoadingType by
			// checkEnum.
			checkEnum(l,2,out a1);
			self.ShowLoading(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CloseLoading(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The overload is picked by stack depth, and the depth counts self.
			// ui:CloseLoading(kind) gives 2 and calls the typed overload, while ui:CloseLoading()
			// gives 1 and calls the parameterless one. Any other count, such as 3 from two
			// explicit arguments, ends at the no-match error below.
			if(argc==2){
				UIManager self=(UIManager)checkSelf(l);
				LoadingType a1;
				checkEnum(l,2,out a1);
				self.CloseLoading(a1);
				return 0;
			}
			else if(argc==1){
				UIManager self=(UIManager)checkSelf(l);
				self.CloseLoading();
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CloseAllDialog(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			self.CloseAllDialog();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowLoadingIcon(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			self.ShowLoadingIcon();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HideLoadingIcon(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			self.HideLoadingIcon();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBackgroud(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The overload is picked by the Lua type in slot 2. A string is tested first and
			// selects SetBackgroud(string); failing that, a boolean selects SetBackgroud(bool). A
			// value matching neither test reaches the no-match error.
			if(matchType(l,argc,2,typeof(string))){
				UIManager self=(UIManager)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				self.SetBackgroud(a1);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(bool))){
				UIManager self=(UIManager)checkSelf(l);
				bool a1;
				checkType(l,2,out a1);
				self.SetBackgroud(a1);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddPrePanel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// The panel name comes from slot 2, and the GameObject that AddPrePanel returns is
			// handed back to Lua as the single result.
			UnityEngine.GameObject ret=self.AddPrePanel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddPanel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			UnityEngine.GameObject a2;
			// The second argument, in slot 3, is read with the generic checkType so it arrives as
			// a UnityEngine.GameObject. AddPanel then receives both the name and that object, and
			// its returned GameObject is pushed.
			checkType<UnityEngine.GameObject>(l,3,out a2);
			UnityEngine.GameObject ret=self.AddPanel(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearPreLoadPanel(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Depth 2 means a name was passed and is forwarded to ClearPreLoadPanel(string). Depth
			// 1 means only self was passed, so the parameterless overload runs.
			if(argc==2){
				UIManager self=(UIManager)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				self.ClearPreLoadPanel(a1);
				return 0;
			}
			else if(argc==1){
				UIManager self=(UIManager)checkSelf(l);
				self.ClearPreLoadPanel();
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreLoadPanel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			System.Action a3;
			// The Lua function in slot 4 is wrapped by LuaDelegation into a System.Action.
			// UIManager can then invoke it later as an ordinary delegate. Whatever PreLoadPanel
			// returns is pushed as the one result.
			LuaDelegation.checkDelegate(l,4,out a3);
			var ret=self.PreLoadPanel(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddPanelAsync(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Depth 2 carries only a panel name. Depth 3 adds a Lua function in slot 3, wrapped as
			// Action<GameObject>, so the callback receives the panel object when UIManager invokes
			// it.
			if(argc==2){
				UIManager self=(UIManager)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				self.AddPanelAsync(a1);
				return 0;
			}
			else if(argc==3){
				UIManager self=(UIManager)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				System.Action<UnityEngine.GameObject> a2;
				LuaDelegation.checkDelegate(l,3,out a2);
				self.AddPanelAsync(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPanelPosition(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Both overloads take a name, a Transform and a third value. The Lua type of slot 4
			// decides between them, and the bool form is tested first. For
			// ui:SetPanelPosition(name, t, 0.5) the bool test fails on the number, so the float
			// overload runs with 0.5.
			if(matchType(l,argc,2,typeof(string),typeof(UnityEngine.Transform),typeof(bool))){
				UIManager self=(UIManager)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				UnityEngine.Transform a2;
				checkType(l,3,out a2);
				bool a3;
				checkType(l,4,out a3);
				self.SetPanelPosition(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(UnityEngine.Transform),typeof(float))){
				UIManager self=(UIManager)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				UnityEngine.Transform a2;
				checkType(l,3,out a2);
				float a3;
				checkType(l,4,out a3);
				self.SetPanelPosition(a1,a2,a3);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddPanelStartAsync(IntPtr l) {
		try {
			// No overload check is made here. Slots 2 and 3 must hold values that checkType and
			// checkDelegate accept, or they throw and the catch turns that into a Lua error.
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			System.Action<UnityEngine.GameObject> a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			self.AddPanelStartAsync(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckMask(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			self.CheckMask();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HideUnderMaskCamera(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			self.HideUnderMaskCamera();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowUI(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The same depth rule as CloseLoading applies. ui:ShowUI(name) gives 2 and forwards
			// the name, while ui:ShowUI() gives 1 and calls the parameterless overload.
			if(argc==2){
				UIManager self=(UIManager)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				self.ShowUI(a1);
				return 0;
			}
			else if(argc==1){
				UIManager self=(UIManager)checkSelf(l);
				self.ShowUI();
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HideUI(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// This mirrors ShowUI. Depth 2 forwards the name to HideUI(string), depth 1 calls
			// HideUI(), and any other depth is rejected.
			if(argc==2){
				UIManager self=(UIManager)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				self.HideUI(a1);
				return 0;
			}
			else if(argc==1){
				UIManager self=(UIManager)checkSelf(l);
				self.HideUI();
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowMouseEffect(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			bool a1;
			// The flag is read strictly as a boolean from slot 2 and passed straight to
			// ShowMouseEffect.
			checkType(l,2,out a1);
			self.ShowMouseEffect(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DestroyAllPanel(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Slot 2 is first tested as a boolean, which selects DestroyAllPanel(bool). Failing
			// that, a value that matches string[] is converted to an array and the array overload
			// runs.
			if(matchType(l,argc,2,typeof(bool))){
				UIManager self=(UIManager)checkSelf(l);
				bool a1;
				checkType(l,2,out a1);
				self.DestroyAllPanel(a1);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(string[]))){
				UIManager self=(UIManager)checkSelf(l);
				string[] a1;
				checkType(l,2,out a1);
				self.DestroyAllPanel(a1);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DestroyPanel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			// The name in slot 2 and the flag in slot 3 are both required. Their order matches
			// DestroyPanel's parameters, and there is no one-argument form.
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.DestroyPanel(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPanel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// The name from slot 2 is passed to GetPanel, and the GameObject it returns is pushed
			// as the result.
			UnityEngine.GameObject ret=self.GetPanel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetExistPanel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// This works like GetPanel but forwards to GetExistPanel and returns that method's
			// GameObject to Lua.
			UnityEngine.GameObject ret=self.GetExistPanel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPanelActive(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// The boolean from IsPanelActive is pushed so Lua receives a true or false value.
			var ret=self.IsPanelActive(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddSubPanel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			UnityEngine.GameObject a2;
			checkType<UnityEngine.GameObject>(l,3,out a2);
			// The name comes from slot 2 and the GameObject from slot 3. Nothing is pushed, so the
			// Lua call returns no values.
			self.AddSubPanel(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CalcResolution_s(IntPtr l) {
		try {
			int a1;
			// As a static wrapper it reads no self. The two ints therefore start at slot 1, so a
			// Lua call passing (w, h) supplies w as a1 and h as a2.
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			UIManager.CalcResolution(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHighResolution_s(IntPtr l) {
		try {
			// Takes no arguments and calls the static member directly. Anything on the Lua stack
			// is ignored.
			UIManager.SetHighResolution();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLowResolution_s(IntPtr l) {
		try {
			UIManager.SetLowResolution();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAbsoluteX_s(IntPtr l) {
		try {
			float a1;
			checkType(l,1,out a1);
			// The float in slot 1 goes to the static GetAbsoluteX, and its return value is pushed
			// as the single result.
			var ret=UIManager.GetAbsoluteX(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAbsoluteY_s(IntPtr l) {
		try {
			float a1;
			checkType(l,1,out a1);
			// This mirrors GetAbsoluteX_s for the Y axis, with the same single float input and
			// single pushed result.
			var ret=UIManager.GetAbsoluteY(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnPanelAddAction(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			// Pushes the handler list object itself, a List<Action<string>>, rather than a copy of
			// its entries.
			pushValue(l,self.OnPanelAddAction);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnPanelAddAction(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			System.Collections.Generic.List<System.Action<string>> v;
			checkType(l,2,out v);
			// Assignment replaces the whole list with the one read from slot 2. It does not append
			// to the existing handlers.
			self.OnPanelAddAction=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnPanelRemoveAction(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			pushValue(l,self.OnPanelRemoveAction);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnPanelRemoveAction(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			System.Collections.Generic.List<System.Action<string>> v;
			checkType(l,2,out v);
			// Like set_OnPanelAddAction, this swaps in the list from slot 2 as the new
			// OnPanelRemoveAction field value.
			self.OnPanelRemoveAction=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiDebug(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			pushValue(l,self.uiDebug);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiDebug(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// The flag must be a Lua boolean in slot 2 and is stored directly on the instance.
			self.uiDebug=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_root2d(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			pushValue(l,self.root2d);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_root2d(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			// Replaces the root2d reference with the GameObject read from slot 2.
			self.root2d=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ButtonTouchSound(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			pushValue(l,self.ButtonTouchSound);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ButtonTouchSound(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			UnityEngine.AudioClip v;
			checkType(l,2,out v);
			// Stores the AudioClip from slot 2 as the button touch sound.
			self.ButtonTouchSound=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ButtonTouchSoundVolume(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			pushValue(l,self.ButtonTouchSoundVolume);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ButtonTouchSoundVolume(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// The volume is a float read from slot 2. No range check is made here, so any number
			// Lua passes is assigned as given.
			self.ButtonTouchSoundVolume=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScrollViewDragSound(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			pushValue(l,self.ScrollViewDragSound);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScrollViewDragSound(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			UnityEngine.AudioClip v;
			checkType(l,2,out v);
			// Stores the AudioClip from slot 2 for scroll view drags.
			self.ScrollViewDragSound=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScrollViewDragSoundVolume(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			pushValue(l,self.ScrollViewDragSoundVolume);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScrollViewDragSoundVolume(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// As with the button volume, the float from slot 2 is assigned without clamping in
			// this wrapper.
			self.ScrollViewDragSoundVolume=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DefaultGraphicsLevel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			// The enum is pushed as its integer value through pushEnum, and the setter below reads
			// it back with checkEnum. Lua therefore reads and supplies GraphicsLevel as a number.
			pushEnum(l,(int)self.DefaultGraphicsLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DefaultGraphicsLevel(IntPtr l) {
		try {
			UIManager self=(UIManager)checkSelf(l);
			GameSetting.GraphicsLevel v;
			checkEnum(l,2,out v);
			self.DefaultGraphicsLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HighResolutionWidth(IntPtr l) {
		try {
			// This is a static value, so no self is read and the getter needs no UIManager object.
			// reg registers it without a setter.
			pushValue(l,UIManager.HighResolutionWidth);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HighResolutionHeight(IntPtr l) {
		try {
			pushValue(l,UIManager.HighResolutionHeight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LowResolutionWidth(IntPtr l) {
		try {
			pushValue(l,UIManager.LowResolutionWidth);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LowResolutionHeight(IntPtr l) {
		try {
			pushValue(l,UIManager.LowResolutionHeight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the UIManager table, each addMember attaches one wrapper, and
		// createTypeMetatable at the end completes the type. New wrappers need an addMember call
		// between the first and last steps.
		getTypeTable(l,"UIManager");
		addMember(l,HasMask);
		addMember(l,setDesignContentScale);
		addMember(l,AddGameDefaultUI);
		addMember(l,ShowLoading);
		addMember(l,CloseLoading);
		addMember(l,CloseAllDialog);
		addMember(l,ShowLoadingIcon);
		addMember(l,HideLoadingIcon);
		addMember(l,SetBackgroud);
		addMember(l,AddPrePanel);
		addMember(l,AddPanel);
		addMember(l,ClearPreLoadPanel);
		addMember(l,PreLoadPanel);
		addMember(l,AddPanelAsync);
		addMember(l,SetPanelPosition);
		addMember(l,AddPanelStartAsync);
		addMember(l,CheckMask);
		addMember(l,HideUnderMaskCamera);
		addMember(l,ShowUI);
		addMember(l,HideUI);
		addMember(l,ShowMouseEffect);
		addMember(l,DestroyAllPanel);
		addMember(l,DestroyPanel);
		addMember(l,GetPanel);
		addMember(l,GetExistPanel);
		addMember(l,IsPanelActive);
		addMember(l,AddSubPanel);
		// These functions carry the _s suffix and wrap static UIManager members. They read their
		// arguments from slot 1 because no object precedes them.
		addMember(l,CalcResolution_s);
		addMember(l,SetHighResolution_s);
		addMember(l,SetLowResolution_s);
		addMember(l,GetAbsoluteX_s);
		addMember(l,GetAbsoluteY_s);
		// A named property gets a getter, a setter and a flag. True marks an instance property,
		// accessed through a UIManager object.
		addMember(l,"OnPanelAddAction",get_OnPanelAddAction,set_OnPanelAddAction,true);
		addMember(l,"OnPanelRemoveAction",get_OnPanelRemoveAction,set_OnPanelRemoveAction,true);
		addMember(l,"uiDebug",get_uiDebug,set_uiDebug,true);
		addMember(l,"root2d",get_root2d,set_root2d,true);
		addMember(l,"ButtonTouchSound",get_ButtonTouchSound,set_ButtonTouchSound,true);
		addMember(l,"ButtonTouchSoundVolume",get_ButtonTouchSoundVolume,set_ButtonTouchSoundVolume,true);
		addMember(l,"ScrollViewDragSound",get_ScrollViewDragSound,set_ScrollViewDragSound,true);
		addMember(l,"ScrollViewDragSoundVolume",get_ScrollViewDragSoundVolume,set_ScrollViewDragSoundVolume,true);
		addMember(l,"DefaultGraphicsLevel",get_DefaultGraphicsLevel,set_DefaultGraphicsLevel,true);
		// A null setter and a false flag make these four static resolution values readable but not
		// assignable from Lua.
		addMember(l,"HighResolutionWidth",get_HighResolutionWidth,null,false);
		addMember(l,"HighResolutionHeight",get_HighResolutionHeight,null,false);
		addMember(l,"LowResolutionWidth",get_LowResolutionWidth,null,false);
		addMember(l,"LowResolutionHeight",get_LowResolutionHeight,null,false);
		// Finishes the type with the constructor wrapper, the bound type, and its base type
		// SingletonBehaviour<UIManager>. Lua code can then create UIManager objects and have the
		// base type registered alongside it.
		createTypeMetatable(l,constructor, typeof(UIManager),typeof(SingletonBehaviour<UIManager>));
	}
}
