// Stand-in for SLua's LuaState: one Lua 5.4 state of the KeraLua package, the object cache that maps C#
// objects to Lua userdata, the class tables the generated Lua_* wrappers fill, and the error trampoline
// (see LuaDLL.cs): every C# function handed to Lua runs inside a C# trampoline, which turns a recorded
// luaL_error or a thrown exception into a marker, and a Lua wrapper raises the Lua error from the Lua side.
// An object of the engine's or the plug-ins' types (no wrapper here) reaches Lua with its public members,
// as SLua's generated bindings for them give them.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;
using LuaInterface;

namespace SLua
{
    public class LuaState : IDisposable
    {
        // The Lua half: the wrapper that raises marked errors, and the class tables of bound types.
        const string Boot = @"
local slua = {}
local MARK = {}
local rawequal, rawget, rawset, error, setmetatable = rawequal, rawget, rawset, error, setmetatable
local findclass, tostr
slua.MARK = MARK
local function pass(first, ...)
    if rawequal(first, MARK) then error((...), 2) end
    return first, ...
end
function slua.wrap(f) return function(...) return pass(f(...)) end end
function slua.traceback(msg) return debug.traceback(tostring(msg), 2) end
function slua.setup(fc, ts, gc) findclass, tostr, slua.gc = fc, ts, gc end
function slua.path(name, value)
    local t, last = _G, nil
    for part in name:gmatch('[^%.]+') do
        if last then
            local n = rawget(t, last)
            if n == nil then n = {}; rawset(t, last, n) end
            t = n
        end
        last = part
    end
    rawset(t, last, value)
end
function slua.newclass(name)
    return { name = name, methods = {}, getters = {}, setters = {}, smethods = {}, sgetters = {}, ssetters = {} }
end
local function parent(c)
    local p = c.parentclass
    if p == nil then
        p = c.base and findclass(c.base) or false
        c.parentclass = p
    end
    return p
end
local function find(c, field, k)
    repeat
        local v = c[field][k]
        if v ~= nil then return v end
        c = parent(c)
    until not c
end
function slua.finish(c)
    local mt = { __sluaobj = true, __name = c.name, __gc = slua.gc, __tostring = tostr }
    mt.__index = function(u, k)
        local f = find(c, 'methods', k)
        if f ~= nil then return f end
        local g = find(c, 'getters', k)
        if g ~= nil then return g(u) end
        return nil
    end
    mt.__newindex = function(u, k, v)
        local s = find(c, 'setters', k)
        if s == nil then error('can not set ' .. tostring(k) .. ' of ' .. c.name, 2) end
        s(u, v)
    end
    local static = {}
    setmetatable(static, {
        __index = function(t, k)
            local f = find(c, 'smethods', k)
            if f ~= nil then return f end
            local g = find(c, 'sgetters', k)
            if g ~= nil then return g(t) end
            return nil
        end,
        __newindex = function(t, k, v)
            local s = find(c, 'ssetters', k)
            if s ~= nil then s(t, v)
            elseif find(c, 'sgetters', k) ~= nil then error('can not set ' .. tostring(k) .. ' of ' .. c.name, 2)
            else rawset(t, k, v) end
        end,
        __call = function(t, ...)
            if not c.ctor then error('can not new ' .. c.name, 2) end
            return c.ctor(t, ...)
        end,
    })
    c.static = static
    c.mt = mt
    return mt
end
return slua
";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        public static LuaState main;

        public Lua L;
        readonly int sluaRef, markRef, cacheRef, defaultMeta;
        readonly List<Delegate> keep = new List<Delegate>();
        readonly Dictionary<int, object> idToObj = new Dictionary<int, object>();
        readonly Dictionary<object, int> objToId = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, int> classRef = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> metaRef = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> reflectedMetas = new Dictionary<Type, int>();
        readonly Dictionary<(Type, string), int> reflectedMethods = new Dictionary<(Type, string), int>();
        readonly List<Type> bases = new List<Type>();
        int nextId = 1;

        public IntPtr handle
        {
            get { return L.Handle; }
        }

        public LuaState()
        {
            L = new Lua(true);
            L.Encoding = System.Text.Encoding.UTF8;
            states[L.Handle] = this;
            main = this;
            if (L.LoadString(Boot, "slua") != LuaStatus.OK || L.PCall(0, 1, 0) != LuaStatus.OK)
                throw new Exception(L.ToString(-1));
            sluaRef = L.Ref(LuaRegistry.Index);
            pushSlua(L, "MARK");
            markRef = L.Ref(LuaRegistry.Index);
            L.NewTable();
            L.NewTable();
            L.PushString("v");
            L.SetField(-2, "__mode");
            L.SetMetaTable(-2);
            cacheRef = L.Ref(LuaRegistry.Index);

            pushSlua(L, "setup");
            pushFunction(L.Handle, findClass);
            pushFunction(L.Handle, toString);
            pushFunction(L.Handle, collect);
            L.Call(3, 0);
            pushSlua(L, "finish");
            pushSlua(L, "newclass");
            L.PushString("object");
            L.Call(1, 1);
            L.Call(1, 1);
            defaultMeta = L.Ref(LuaRegistry.Index);
        }

        public static LuaState get(IntPtr l)
        {
            LuaState s;
            if (states.TryGetValue(Lua.FromIntPtr(l).MainThread.Handle, out s))
                return s;
            return main;
        }

        public void Dispose()
        {
            if (L == null)
                return;
            states.Remove(L.Handle);
            if (main == this)
                main = null;
            L.Close();
            L = null;
        }

        internal void pushSlua(Lua l, string field)
        {
            l.RawGetInteger(LuaRegistry.Index, sluaRef);
            l.GetField(-1, field);
            l.Remove(-2);
        }

        /// <summary>Pushes f as a Lua function whose errors (luaL_error or a thrown exception) reach Lua as error().</summary>
        public void pushFunction(IntPtr p, LuaCSFunction f)
        {
            KeraLua.LuaFunction t = delegate (IntPtr q)
            {
                string err;
                int n = 0;
                LuaDLL.takeError();
                try
                {
                    n = f(q);
                    err = LuaDLL.takeError();
                }
                catch (Exception e)
                {
                    err = e.ToString();
                }
                if (err == null)
                    return n;
                Lua lq = Lua.FromIntPtr(q);
                lq.SetTop(0);
                lq.RawGetInteger(LuaRegistry.Index, markRef);
                lq.PushString(err);
                return 2;
            };
            keep.Add(t);
            keep.Add(f);
            Lua l = Lua.FromIntPtr(p);
            pushSlua(l, "wrap");
            l.PushCFunction(t);
            l.Call(1, 1);
        }

        // Called by LuaObject.createTypeMetatable: the class table is on top of the stack.
        internal void register(IntPtr p, LuaCSFunction con, Type self, Type parent)
        {
            Lua l = Lua.FromIntPtr(p);
            if (con != null)
            {
                pushFunction(p, con);
                l.SetField(-2, "ctor");
            }
            if (parent != null)
            {
                bases.Add(parent);
                l.PushInteger(bases.Count);
                l.SetField(-2, "base");
            }
            l.GetField(-1, "name");
            string name = l.ToString(-1);
            l.Pop(1);
            pushSlua(l, "finish");
            l.PushCopy(-2);
            l.Call(1, 1);
            metaRef[self] = l.Ref(LuaRegistry.Index);
            pushSlua(l, "path");
            l.PushString(name);
            l.GetField(-3, "static");
            l.Call(2, 0);
            l.PushCopy(-1);
            classRef[self] = l.Ref(LuaRegistry.Index);
            l.Pop(1);
        }

        // findclass(base index): the class table of the nearest bound type at or above that type.
        int findClass(IntPtr p)
        {
            Lua l = Lua.FromIntPtr(p);
            Type t = bases[(int)l.ToInteger(1) - 1];
            for (; t != null; t = t.BaseType)
            {
                int r;
                if (classRef.TryGetValue(t, out r))
                {
                    l.RawGetInteger(LuaRegistry.Index, r);
                    return 1;
                }
            }
            l.PushNil();
            return 1;
        }

        int toString(IntPtr p)
        {
            object o = toObject(p, 1);
            Lua.FromIntPtr(p).PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        int collect(IntPtr p)
        {
            Lua l = Lua.FromIntPtr(p);
            int id = Marshal.ReadInt32(l.ToUserData(1));
            object o;
            if (idToObj.TryGetValue(id, out o))
            {
                idToObj.Remove(id);
                int cur;
                if (objToId.TryGetValue(o, out cur) && cur == id)
                    objToId.Remove(o);
            }
            return 0;
        }

        void pushMetatable(Lua l, Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                int r;
                if (metaRef.TryGetValue(t, out r))
                {
                    l.RawGetInteger(LuaRegistry.Index, r);
                    return;
                }
            }
            if (type.Assembly == typeof(UnityEngine.Object).Assembly || type.Assembly == typeof(LuaState).Assembly)
                l.RawGetInteger(LuaRegistry.Index, reflectedMeta(l, type));
            else
                l.RawGetInteger(LuaRegistry.Index, defaultMeta);
        }

        // The engine's and the plug-ins' (NGUI's) types have no wrapper here; SLua's generated bindings
        // hand their public instance members to Lua, and so does this metatable, by reflection: a
        // method by name (the overload the arguments match), a property or field to get and set.
        int reflectedMeta(Lua l, Type type)
        {
            int r;
            if (reflectedMetas.TryGetValue(type, out r))
                return r;
            l.NewTable();
            l.PushBoolean(true);
            l.SetField(-2, "__sluaobj");
            l.PushString(type.Name);
            l.SetField(-2, "__name");
            pushSlua(l, "gc");
            l.SetField(-2, "__gc");
            pushFunction(l.Handle, toString);
            l.SetField(-2, "__tostring");
            pushFunction(l.Handle, p => reflectedIndex(p, type));
            l.SetField(-2, "__index");
            pushFunction(l.Handle, p => reflectedNewIndex(p, type));
            l.SetField(-2, "__newindex");
            r = l.Ref(LuaRegistry.Index);
            reflectedMetas[type] = r;
            return r;
        }

        const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        int reflectedIndex(IntPtr p, Type type)
        {
            Lua l = Lua.FromIntPtr(p);
            object o = toObject(p, 1);
            string name = l.ToString(2, false);
            int r;
            if (!reflectedMethods.TryGetValue((type, name), out r))
            {
                MethodInfo[] methods = Array.FindAll(type.GetMethods(Members), m => m.Name == name && !m.IsSpecialName);
                if (methods.Length > 0)
                {
                    pushFunction(p, q => reflectedCall(q, name, methods));
                    r = l.Ref(LuaRegistry.Index);
                }
                reflectedMethods[(type, name)] = r;
            }
            if (r != 0)
            {
                l.RawGetInteger(LuaRegistry.Index, r);
                return 1;
            }
            PropertyInfo property = Array.Find(type.GetProperties(Members), m => m.Name == name && m.CanRead && m.GetIndexParameters().Length == 0);
            FieldInfo field = type.GetField(name, Members);
            LuaObject.pushValue(p, property != null ? property.GetValue(o) : field != null ? field.GetValue(o) : null);
            return 1;
        }

        int reflectedNewIndex(IntPtr p, Type type)
        {
            Lua l = Lua.FromIntPtr(p);
            object o = toObject(p, 1);
            string name = l.ToString(2, false);
            PropertyInfo property = Array.Find(type.GetProperties(Members), m => m.Name == name && m.CanWrite && m.GetIndexParameters().Length == 0);
            FieldInfo field = type.GetField(name, Members);
            if (property != null)
                property.SetValue(o, LuaObject.convert(p, 3, LuaObject.checkVar(p, 3), property.PropertyType));
            else if (field != null)
                field.SetValue(o, LuaObject.convert(p, 3, LuaObject.checkVar(p, 3), field.FieldType));
            else
                throw new Exception("can not set " + name + " of " + type.Name);
            return 0;
        }

        // self:name(...): the first overload whose parameters the arguments match (left-out optional ones take their defaults).
        static int reflectedCall(IntPtr p, string name, MethodInfo[] methods)
        {
            int args = Lua.FromIntPtr(p).GetTop() - 1;
            object self = get(p).toObject(p, 1);
            foreach (MethodInfo m in methods)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (args > ps.Length || (args < ps.Length && !ps[args].IsOptional))
                    continue;
                object[] values = new object[ps.Length];
                bool match = true;
                for (int i = 0; i < ps.Length && match; i++)
                {
                    if (i >= args)
                        values[i] = ps[i].DefaultValue;
                    else if (match = LuaObject.matchType(p, i + 2, ps[i].ParameterType))
                        values[i] = LuaObject.convert(p, i + 2, LuaObject.checkVar(p, i + 2), ps[i].ParameterType);
                }
                if (!match)
                    continue;
                object ret;
                try { ret = m.Invoke(self, values); }
                catch (TargetInvocationException e) { throw e.InnerException; }
                if (m.ReturnType == typeof(void))
                    return 0;
                LuaObject.pushValue(p, ret);
                return 1;
            }
            throw new Exception("no overload of " + name + " takes these arguments");
        }

        /// <summary>Pushes o as userdata; one object keeps one userdata while Lua holds it.</summary>
        public void pushObject(IntPtr p, object o)
        {
            Lua l = Lua.FromIntPtr(p);
            if (o == null)
            {
                l.PushNil();
                return;
            }
            int id;
            if (objToId.TryGetValue(o, out id))
            {
                l.RawGetInteger(LuaRegistry.Index, cacheRef);
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            id = nextId++;
            objToId[o] = id;
            idToObj[id] = o;
            Marshal.WriteInt32(l.NewUserData(4), id);
            pushMetatable(l, o.GetType());
            l.SetMetaTable(-2);
            l.RawGetInteger(LuaRegistry.Index, cacheRef);
            l.PushCopy(-2);
            l.RawSetInteger(-2, id);
            l.Pop(1);
        }

        /// <summary>The C# object of a userdata that pushObject made, else null.</summary>
        public object toObject(IntPtr p, int index)
        {
            Lua l = Lua.FromIntPtr(p);
            if (l.Type(index) != LuaType.UserData || !l.GetMetaTable(index))
                return null;
            l.GetField(-1, "__sluaobj");
            bool ours = l.ToBoolean(-1);
            l.Pop(2);
            if (!ours)
                return null;
            object o;
            idToObj.TryGetValue(Marshal.ReadInt32(l.ToUserData(index)), out o);
            return o;
        }

        /// <summary>The function at a global (dotted) name, or null.</summary>
        public LuaFunction getFunction(string name)
        {
            Lua l = L;
            int top = l.GetTop();
            l.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (l.Type(-1) != LuaType.Table)
                {
                    l.SetTop(top);
                    return null;
                }
                l.GetField(-1, part);
            }
            LuaFunction f = l.Type(-1) == LuaType.Function ? new LuaFunction(l.Handle, -1) : null;
            l.SetTop(top);
            return f;
        }

        public void gc()
        {
            L.GarbageCollector(LuaGC.Collect, 0);
        }

        /// <summary>Runs a chunk; returns its result (null, one value, or object[] of several). Errors are logged and give null.</summary>
        public object doString(string code, string chunkName)
        {
            Lua l = L;
            int top = l.GetTop();
            pushSlua(l, "traceback");
            if (l.LoadString(code, chunkName) != LuaStatus.OK)
            {
                // A chunk that does not compile is logged here and gives null, unlike SLua's
                // doString, which throws an exception carrying the compile message.
                logError(l.ToString(-1));
                l.SetTop(top);
                return null;
            }
            return pcall(l, top, 0);
        }

        // Stack: [top] traceback, function, nargs arguments.
        internal object pcall(Lua l, int top, int nargs)
        {
            if (l.PCall(nargs, -1, top + 1) != LuaStatus.OK)
            {
                logError(l.ToString(-1));
                l.SetTop(top);
                return null;
            }
            int n = l.GetTop() - top - 1;
            object ret = null;
            if (n == 1)
                ret = LuaObject.checkVar(l.Handle, top + 2);
            else if (n > 1)
            {
                object[] all = new object[n];
                for (int i = 0; i < n; i++)
                    all[i] = LuaObject.checkVar(l.Handle, top + 2 + i);
                ret = all;
            }
            l.SetTop(top);
            return ret;
        }

        public static void logError(string message)
        {
            UnityEngine.Debug.LogError(message);
        }
    }
}
