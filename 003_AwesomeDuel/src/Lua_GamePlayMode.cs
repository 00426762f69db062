/*
 * Registers the GamePlayMode enum with Lua as a table that maps each name to its integer value.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
public class Lua_GamePlayMode : LuaObject
{
    static public void reg(IntPtr l)
    {
        getEnumTable(l,"GamePlayMode");
		addMember(l,0,"None");
		addMember(l,1,"Normal");
		addMember(l,4,"PK");
		addMember(l,2,"Team");
		addMember(l,3,"Tour");
		addMember(l,5,"Suvive");
        LuaDLL.lua_pop(l, 1);
    }
}
