/*
 * Exposes static helpers of Utility to Lua via SLua. No instance is involved, so every callback
 * reads positional arguments from slot 1 onward and forwards them to the Utility method of the
 * same name. It pushes the return value when there is one. Exceptions are turned into Lua errors
 * that carry the exception text. reg builds the Utility type table with these six functions.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
public class Lua_Utility : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Show_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            // The generic checkType converts this slot to a GameObject, and slot 2 then supplies
            // the boolean passed to Show.
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            System.Boolean a2;
            checkType(l, 2, out a2);
            Utility.Show(a1, a2);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Hide_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            Utility.Hide(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int IsVisible_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            // One boolean is pushed, hence the return count of 1; void helpers such as Show and
            // Hide return 0.
            var ret = Utility.IsVisible(a1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Attach_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType<UnityEngine.GameObject>(l, 1, out a1);
            UnityEngine.GameObject a2;
            checkType<UnityEngine.GameObject>(l, 2, out a2);
            // Both GameObjects are passed in stack order, slot 1 first, and Attach's result goes
            // back to Lua as the single return value.
            var ret = Utility.Attach(a1, a2);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SkinnedMeshRenderer_LocalBounds_Scale_s(IntPtr l)
    {
        try
        {
            UnityEngine.SkinnedMeshRenderer a1;
            checkType<UnityEngine.SkinnedMeshRenderer>(l, 1, out a1);
            System.Single a2;
            // The scale factor arrives as a Lua number, is read as a Single, and is passed along
            // with the renderer.
            checkType(l, 2, out a2);
            Utility.SkinnedMeshRenderer_LocalBounds_Scale(a1, a2);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int IsBipBone_s(IntPtr l)
    {
        try
        {
            System.String a1;
            checkType(l, 1, out a1);
            var ret = Utility.IsBipBone(a1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Utility");
        addMember(l, Show_s);
        addMember(l, Hide_s);
        addMember(l, IsVisible_s);
        addMember(l, Attach_s);
        addMember(l, SkinnedMeshRenderer_LocalBounds_Scale_s);
        addMember(l, IsBipBone_s);
        // A null constructor means Lua can call these statics but cannot create Utility objects.
        createTypeMetatable(l, null, typeof(Utility));
    }
}
