/*
 * Registers the GameState enum in Lua as a name-to-integer table, then pops that table to leave
 * the stack balanced.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
public class Lua_GameState : LuaObject
{
    static public void reg(IntPtr l)
    {
        getEnumTable(l,"GameState");
		addMember(l,0,"None");
		addMember(l,1,"Login");
		addMember(l,2,"Register");
		addMember(l,3,"GamePlay");
		addMember(l,4,"WorldMap");
		addMember(l,5,"WaitingRoom");
		addMember(l,6,"Palace");
        LuaDLL.lua_pop(l, 1);
    }
}
