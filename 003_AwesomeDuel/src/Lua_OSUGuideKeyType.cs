/*
 * Registers the OSUGuideKeyType enum with Lua as a table mapping each member name to its integer
 * value.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_OSUGuideKeyType : LuaObject{

	static public void reg(IntPtr l){
		getEnumTable(l,"OSUGuideKeyType");
		addMember(l,(int)OSUGuideKeyType.Normal,"Normal");
		addMember(l,(int)OSUGuideKeyType.Double,"Double");
		addMember(l,(int)OSUGuideKeyType.Hold,"Hold");
		addMember(l,(int)OSUGuideKeyType.Drag,"Drag");
		LuaDLL.lua_pop(l, 1);
	}
}
