/*
 * Binds UISetUITexturePath to Lua through SLua. Each static callback reads its arguments from the
 * Lua stack, calls the matching member of the component, and returns how many values it pushed
 * back. Instance callbacks take the component from slot 1 and their arguments from slot 2 onward.
 * The _s callbacks take no instance. Any exception becomes a Lua error that carries the exception
 * text. reg must run once per Lua state to build the type table that holds these callbacks.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
public class Lua_UISetUITexturePath : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAbsolutePath(IntPtr l) {
		try {
			UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetAbsolutePath(a1);
            return 0;
		}
        catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		    return 0;
        }
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CancleLoading(IntPtr l) {
		try {
			UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
			self.CancleLoading();
            return 0;
		}
        catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		    return 0;
        }
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPath(IntPtr l) {
		try {
			// The count includes the instance in slot 1. A count of 2 calls SetPath(path), 3 calls
			// SetPath(path, flag), and any other count raises the no-match error.
			int count = LuaDLL.lua_gettop(l);
			if(count==2){
				UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				self.SetPath(a1);
                return 0;
			}
			else if(count==3){
				UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				self.SetPath(a1,a2);
                return 0;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
		}
        catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		// Nothing is pushed on the error paths, so 0 results are reported.
		return 0;
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPic(IntPtr l) {
		try {
			// Slots 2 to 5 hold three strings and then a boolean, in the same order as SetPic's
			// parameters.
			UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			self.SetPic(a1,a2,a3,a4);
            return 0;
		}
        catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		    return 0;
        }
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearCache_s(IntPtr l) {
		try {
			UISetUITexturePath.ClearCache();
            return 0;
		}
        catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		    return 0;
        }
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
        try {
            GameObject a1;
            checkType(l, 1, out a1);
            var ret = UISetUITexturePath.Get(a1);
            pushValue(l,ret);
            return 1;
		}
        catch (Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_notFoundPath(IntPtr l) {
	    try {
			UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
            pushValue(l,self.notFoundPath);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_notFoundPath(IntPtr l) {
	    try {
			UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
            System.String v;
			checkType(l,2,out v);
			self.notFoundPath=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Style(IntPtr l) {
	    try {
			UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
            pushValue(l,self.Style);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Style(IntPtr l) {
	    try {
			UISetUITexturePath self=(UISetUITexturePath)checkSelf(l);
            System.String v;
			checkType(l,2,out v);
			self.Style=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISetUITexturePath");
		addMember(l,SetAbsolutePath);
		addMember(l,CancleLoading);
		addMember(l,SetPath);
		addMember(l,SetPic);
		addMember(l,ClearCache_s);
		addMember(l,Get_s);
		// Properties are registered as getter/setter pairs, so Lua reads and writes notFoundPath
		// and Style as if they were fields.
		addMember(l,"notFoundPath",get_notFoundPath,set_notFoundPath);
		addMember(l,"Style",get_Style,set_Style);
		// No constructor is passed, so Lua cannot create instances, and MonoBehaviour is named as
		// the parent type.
		createTypeMetatable(l,null, typeof(UISetUITexturePath),typeof(UnityEngine.MonoBehaviour));
	}
}
