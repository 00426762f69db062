/*
 * Registers the PlayType enum with Lua as a table of member names and their integer values, then
 * pops one value off the Lua stack.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PlayType : LuaObject{

	static public void reg(IntPtr l){
		getEnumTable(l,"PlayType");
		addMember(l,(int)PlayType.None,"None");
		addMember(l,(int)PlayType.LoveBeat,"LoveBeat");
		addMember(l,(int)PlayType.Au,"Au");
		addMember(l,(int)PlayType.Note,"Note");
		addMember(l,(int)PlayType.Taiko,"Taiko");
		addMember(l,(int)PlayType.OSUpiapia,"OSUpiapia");
		addMember(l,(int)PlayType.AuNew,"AuNew");
		addMember(l,(int)PlayType.LW,"LW");
		LuaDLL.lua_pop(l, 1);
	}
}
