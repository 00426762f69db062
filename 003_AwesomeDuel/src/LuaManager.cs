using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using SLua;

/// <summary>
/// Owns the Lua state: CreateLuaMgr starts it, binds every generated Lua_* wrapper and runs the start
/// script. Scripts are named like "game/dance"; the file is Util.LuaPath(name) (the downloaded and
/// copied content) or, while that is missing, lua/&lt;name&gt;.lua of the shipped content. A script error is
/// logged and its call gives null.
/// </summary>
public class LuaManager : SingletonMonoBehaviour<LuaManager>
{
    public const string StartScript = "main";

    LuaState luaState;

    public static string ScriptPath(string name)
    {
        string path = Util.LuaPath(name);
        if (File.Exists(path))
            return path;
        return Util.AppContentPath() + "lua/" + name + ".lua";
    }

    public void CreateLuaMgr()
    {
        if (luaState != null)
            return;
        luaState = new LuaState();
        // As SLua's generated binder does: every wrapper's reg fills in its class or enum.
        foreach (Type t in typeof(LuaManager).Assembly.GetTypes())
        {
            if (!t.IsSubclassOf(typeof(LuaObject)))
                continue;
            MethodInfo reg = t.GetMethod("reg", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(IntPtr) }, null);
            if (reg != null)
                reg.Invoke(null, new object[] { luaState.handle });
        }
        DoFile(StartScript);
    }

    public object DoFile(string name)
    {
        string path = ScriptPath(name);
        if (!File.Exists(path))
        {
            Debug.LogError("Lua script not found: " + path);
            return null;
        }
        return luaState.doString(File.ReadAllText(path), name);
    }

    public object DoString(string code)
    {
        return luaState.doString(code, "DoString");
    }

    /// <summary>
    /// Calls the global function of that name; null when there is none.
    /// </summary>
    public object CallLuaFunction(string name, params object[] args)
    {
        LuaFunction func = luaState.getFunction(name);
        if (func == null)
            return null;
        object result = func.call(args);
        func.Dispose();
        return result;
    }

    public void GC()
    {
        if (luaState != null)
            luaState.gc();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (luaState != null)
        {
            luaState.Dispose();
            luaState = null;
        }
    }
}
