/// <summary>
/// Binds LuaObjectMap members for Lua scripts; each callback below takes the instance from stack
/// slot 1 and its arguments from slot 2 onward, and returns how many values it pushed back to Lua.
/// </summary>
public class Lua_LuaObjectMap : SLua.LuaObject {
    public Lua_LuaObjectMap() {
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetObject(System.IntPtr l) {
        // Any exception, including a failed type check on an argument, is turned into a Lua error
        // carrying the exception text instead of escaping the callback.
        try {
            LuaObjectMap self = (LuaObjectMap)SLua.LuaObject.checkSelf(l);
            string name;
            SLua.LuaObject.checkType(l, 2, out name);
            UnityEngine.Object result = self.GetObject(name);
            SLua.LuaObject.pushValue(l, result);
            // One return value: the object found for the name.
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int InstantiateGameObject(System.IntPtr l) {
        try {
            LuaObjectMap self = (LuaObjectMap)SLua.LuaObject.checkSelf(l);
            string name;
            SLua.LuaObject.checkType(l, 2, out name);
            UnityEngine.GameObject parent;
            // Slot 3 holds the parent GameObject passed from Lua, after the name in slot 2.
            SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 3, out parent);
            UnityEngine.GameObject result = self.InstantiateGameObject(name, parent);
            // The cast selects the UnityEngine.Object overload of pushValue for the new
            // GameObject.
            SLua.LuaObject.pushValue(l, (UnityEngine.Object)result);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_objs(System.IntPtr l) {
        try {
            LuaObjectMap self = (LuaObjectMap)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.objs);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_objs(System.IntPtr l) {
        try {
            LuaObjectMap self = (LuaObjectMap)SLua.LuaObject.checkSelf(l);
            UnityEngine.Object[] value;
            SLua.LuaObject.checkType<UnityEngine.Object[]>(l, 2, out value);
            // The whole array reference is replaced; a setter pushes nothing, so it returns 0.
            self.objs = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(System.IntPtr l) {
        // Methods and the objs property are added to the type table opened here, and
        // createTypeMetatable then completes it with no constructor and MonoBehaviour as the base
        // type.
        SLua.LuaObject.getTypeTable(l, "LuaObjectMap");
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(GetObject));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(InstantiateGameObject));
        // objs works as a property: reads go through get_objs and assignments through set_objs.
        SLua.LuaObject.addMember(l, "objs", new LuaInterface.LuaCSFunction(get_objs), new LuaInterface.LuaCSFunction(set_objs), true);
        SLua.LuaObject.createTypeMetatable(l, (LuaInterface.LuaCSFunction)null, typeof(LuaObjectMap), typeof(UnityEngine.MonoBehaviour));
    }
}
