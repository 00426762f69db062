// Stand-in for SLua's LuaObject: the helpers the generated Lua_* wrappers call to read arguments from the
// Lua stack, push results, and register a class (getTypeTable, addMember..., createTypeMetatable) or an
// enum (getEnumTable, addMember(l,int,string)). Numbers reach C# as double (as from Lua 5.1), tables as
// LuaTable, functions as LuaFunction, C# objects as userdata that map back to the same object, Unity's
// vectors and colours as tables of their fields.
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;
using LuaInterface;
using UnityEngine;

namespace SLua
{
    public class LuaObject
    {
        static Lua lua(IntPtr l)
        {
            return Lua.FromIntPtr(l);
        }

        // ---- registration: getTypeTable leaves the class table on the stack, createTypeMetatable pops it

        public static void getTypeTable(IntPtr l, string name)
        {
            LuaState s = LuaState.get(l);
            Lua L = lua(l);
            s.pushSlua(L, "newclass");
            L.PushString(name);
            L.Call(1, 1);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            LuaState.get(l).register(l, con, self, parent);
        }

        public static void getEnumTable(IntPtr l, string name)
        {
            Lua L = lua(l);
            L.NewTable();
            LuaState.get(l).pushSlua(L, "path");
            L.PushString(name);
            L.PushCopy(-3);
            L.Call(2, 0);
        }

        /// <summary>A method; SLua's generator names static ones with the suffix "_s".</summary>
        public static void addMember(IntPtr l, LuaCSFunction func)
        {
            string name = func.Method.Name;
            bool instance = !name.EndsWith("_s");
            if (!instance)
                name = name.Substring(0, name.Length - 2);
            setMember(l, instance ? "methods" : "smethods", name, func);
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set)
        {
            addMember(l, name, get, set, true);
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            if (get != null)
                setMember(l, instance ? "getters" : "sgetters", name, get);
            if (set != null)
                setMember(l, instance ? "setters" : "ssetters", name, set);
        }

        /// <summary>An enum value, into the table that getEnumTable left on the stack.</summary>
        public static void addMember(IntPtr l, int v, string name)
        {
            Lua L = lua(l);
            L.PushInteger(v);
            L.SetField(-2, name);
        }

        static void setMember(IntPtr l, string field, string name, LuaCSFunction f)
        {
            Lua L = lua(l);
            L.GetField(-1, field);
            LuaState.get(l).pushFunction(l, f);
            L.SetField(-2, name);
            L.Pop(1);
        }

        // ---- reading the stack

        static string typeName(IntPtr l, int p)
        {
            Lua L = lua(l);
            return L.TypeName(L.Type(p));
        }

        static Exception argError(IntPtr l, int p, string expected)
        {
            return new Exception(string.Format("arg {0} expects {1}, got {2}", p, expected, typeName(l, p)));
        }

        public static object checkSelf(IntPtr l)
        {
            object o = LuaState.get(l).toObject(l, 1);
            if (o == null)
                throw new Exception("arg 1 expects self, got " + typeName(l, 1));
            return o;
        }

        /// <summary>The value at p as C#: null, bool, double, string, LuaTable, LuaFunction or the bound object.</summary>
        public static object checkVar(IntPtr l, int p)
        {
            Lua L = lua(l);
            switch (L.Type(p))
            {
                case LuaType.Boolean:
                    return L.ToBoolean(p);
                case LuaType.Number:
                    return L.ToNumber(p);
                case LuaType.String:
                    return L.ToString(p, false);
                case LuaType.Table:
                    return new LuaTable(l, p);
                case LuaType.Function:
                    return new LuaFunction(l, p);
                case LuaType.UserData:
                    return LuaState.get(l).toObject(l, p);
                case LuaType.LightUserData:
                    return L.ToUserData(p);
                default:
                    return null;
            }
        }

        /// <summary>
        /// A string that reads as a number, such as "10", is refused here with an error, so every
        /// integer and floating checkType rejects it, unlike SLua, whose number and integer checks
        /// go through luaL_checknumber and luaL_checkinteger and so take such a string as its
        /// number.
        /// </summary>
        static double checkNumber(IntPtr l, int p)
        {
            Lua L = lua(l);
            if (L.Type(p) != LuaType.Number)
                throw argError(l, p, "number");
            return L.ToNumber(p);
        }

        static long checkInteger(IntPtr l, int p)
        {
            Lua L = lua(l);
            if (L.IsInteger(p))
                return L.ToInteger(p);
            return (long)checkNumber(l, p);
        }

        public static bool checkType(IntPtr l, int p, out int v) { v = (int)checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out uint v) { v = (uint)checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out short v) { v = (short)checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out ushort v) { v = (ushort)checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out byte v) { v = (byte)checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out long v) { v = checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out ulong v) { v = (ulong)checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out float v) { v = (float)checkNumber(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out double v) { v = checkNumber(l, p); return true; }

        public static bool checkType(IntPtr l, int p, out bool v)
        {
            Lua L = lua(l);
            if (L.Type(p) != LuaType.Boolean)
                throw argError(l, p, "boolean");
            v = L.ToBoolean(p);
            return true;
        }

        public static bool checkType(IntPtr l, int p, out string v)
        {
            Lua L = lua(l);
            if (L.IsNil(p))
                v = null;
            else if (L.IsStringOrNumber(p))
                v = L.ToString(p, false);
            else
                throw argError(l, p, "string");
            return true;
        }

        public static bool checkType(IntPtr l, int p, out byte[] v)
        {
            Lua L = lua(l);
            if (L.IsNil(p))
                v = null;
            else if (L.Type(p) == LuaType.String)
                v = L.ToBuffer(p, false);
            else
                return checkType<byte[]>(l, p, out v);
            return true;
        }

        public static bool checkType(IntPtr l, int p, out LuaTable v)
        {
            Lua L = lua(l);
            if (L.IsNil(p))
                v = null;
            else if (L.Type(p) == LuaType.Table)
                v = new LuaTable(l, p);
            else
                throw argError(l, p, "table");
            return true;
        }

        public static bool checkType(IntPtr l, int p, out LuaFunction v)
        {
            Lua L = lua(l);
            if (L.IsNil(p))
                v = null;
            else if (L.Type(p) == LuaType.Function)
                v = new LuaFunction(l, p);
            else
                throw argError(l, p, "function");
            return true;
        }

        // Unity's value types go to Lua as tables with their field names: {x=,y=,z=}, {r=,g=,b=,a=}.
        static float[] checkFields(IntPtr l, int p, string names, string expected)
        {
            Lua L = lua(l);
            if (L.Type(p) != LuaType.Table)
                throw argError(l, p, expected);
            float[] f = new float[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                L.GetField(p, names.Substring(i, 1));
                f[i] = (float)L.ToNumber(-1);
                L.Pop(1);
            }
            return f;
        }

        static void pushFields(IntPtr l, string names, params float[] f)
        {
            Lua L = lua(l);
            L.CreateTable(0, names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                L.PushNumber(f[i]);
                L.SetField(-2, names.Substring(i, 1));
            }
        }

        public static bool checkType(IntPtr l, int p, out Vector2 v)
        {
            float[] f = checkFields(l, p, "xy", "Vector2");
            v = new Vector2(f[0], f[1]);
            return true;
        }

        public static bool checkType(IntPtr l, int p, out Vector3 v)
        {
            float[] f = checkFields(l, p, "xyz", "Vector3");
            v = new Vector3(f[0], f[1], f[2]);
            return true;
        }

        public static bool checkType(IntPtr l, int p, out Vector4 v)
        {
            float[] f = checkFields(l, p, "xyzw", "Vector4");
            v = new Vector4(f[0], f[1], f[2], f[3]);
            return true;
        }

        public static bool checkType(IntPtr l, int p, out Quaternion v)
        {
            float[] f = checkFields(l, p, "xyzw", "Quaternion");
            v = new Quaternion(f[0], f[1], f[2], f[3]);
            return true;
        }

        public static bool checkType(IntPtr l, int p, out Color v)
        {
            float[] f = checkFields(l, p, "rgba", "Color");
            v = new Color(f[0], f[1], f[2], f[3]);
            return true;
        }

        public static bool checkType<T>(IntPtr l, int p, out T v)
        {
            v = (T)convert(l, p, checkVar(l, p), typeof(T));
            return true;
        }

        public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct
        {
            object o = checkVar(l, p);
            if (o is T)
                v = (T)o;
            else if (o is double)
                v = (T)Enum.ToObject(typeof(T), (long)(double)o);
            else
                throw argError(l, p, typeof(T).Name);
            return true;
        }

        internal static object convert(IntPtr l, int p, object o, Type t)
        {
            Type under = Nullable.GetUnderlyingType(t);
            if (o == null)
            {
                if (t.IsValueType && under == null)
                    throw argError(l, p, t.Name);
                return null;
            }
            if (under != null)
                t = under;
            if (t.IsInstanceOfType(o))
                return o;
            if (o is double)
            {
                if (t.IsEnum)
                    return Enum.ToObject(t, (long)(double)o);
                if (t.IsPrimitive)
                    return Convert.ChangeType(o, t);
            }
            LuaTable table = o as LuaTable;
            if (table != null)
            {
                if (t.IsArray)
                {
                    Type et = t.GetElementType();
                    List<object> items = table.list();
                    Array a = Array.CreateInstance(et, items.Count);
                    for (int i = 0; i < items.Count; i++)
                        a.SetValue(convert(l, p, items[i], et), i);
                    return a;
                }
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    Type et = t.GetGenericArguments()[0];
                    IList list = (IList)Activator.CreateInstance(t);
                    foreach (object item in table.list())
                        list.Add(convert(l, p, item, et));
                    return list;
                }
            }
            throw argError(l, p, t.Name);
        }

        /// <summary>Whether the arguments from..total match the types, for choosing among overloads.</summary>
        public static bool matchType(IntPtr l, int total, int from, params Type[] t)
        {
            if (total - from + 1 != t.Length)
                return false;
            for (int i = 0; i < t.Length; i++)
                if (!matchType(l, from + i, t[i]))
                    return false;
            return true;
        }

        public static bool matchType(IntPtr l, int p, Type t)
        {
            Lua L = lua(l);
            LuaType lt = L.Type(p);
            if (t == typeof(object))
                return true;
            if (Nullable.GetUnderlyingType(t) != null)
            {
                if (lt == LuaType.Nil)
                    return true;
                t = Nullable.GetUnderlyingType(t);
            }
            if (t == typeof(string))
                return lt == LuaType.String || lt == LuaType.Nil;
            if (t == typeof(bool))
                return lt == LuaType.Boolean;
            if (t.IsPrimitive || t.IsEnum)
                return lt == LuaType.Number;
            if (t == typeof(LuaTable))
                return lt == LuaType.Table || lt == LuaType.Nil;
            if (t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t))
                return lt == LuaType.Function || lt == LuaType.Nil;
            if (lt == LuaType.Nil)
                return !t.IsValueType;
            if (lt == LuaType.Table)
                return t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) || t.IsValueType;
            if (lt == LuaType.UserData)
                return t.IsInstanceOfType(LuaState.get(l).toObject(l, p));
            return false;
        }

        // ---- pushing results

        public static void pushValue(IntPtr l, bool v) { lua(l).PushBoolean(v); }
        public static void pushValue(IntPtr l, int v) { lua(l).PushInteger(v); }
        public static void pushValue(IntPtr l, uint v) { lua(l).PushInteger(v); }
        public static void pushValue(IntPtr l, short v) { lua(l).PushInteger(v); }
        public static void pushValue(IntPtr l, ushort v) { lua(l).PushInteger(v); }
        public static void pushValue(IntPtr l, byte v) { lua(l).PushInteger(v); }
        public static void pushValue(IntPtr l, long v) { lua(l).PushInteger(v); }
        public static void pushValue(IntPtr l, float v) { lua(l).PushNumber(v); }
        public static void pushValue(IntPtr l, double v) { lua(l).PushNumber(v); }

        public static void pushValue(IntPtr l, Vector2 v) { pushFields(l, "xy", v.x, v.y); }
        public static void pushValue(IntPtr l, Vector3 v) { pushFields(l, "xyz", v.x, v.y, v.z); }
        public static void pushValue(IntPtr l, Vector4 v) { pushFields(l, "xyzw", v.x, v.y, v.z, v.w); }
        public static void pushValue(IntPtr l, Quaternion v) { pushFields(l, "xyzw", v.x, v.y, v.z, v.w); }
        public static void pushValue(IntPtr l, Color v) { pushFields(l, "rgba", v.r, v.g, v.b, v.a); }

        /// <summary>A destroyed object goes to Lua as nil.</summary>
        public static void pushValue(IntPtr l, UnityEngine.Object o)
        {
            if (o == null)
                lua(l).PushNil();
            else
                LuaState.get(l).pushObject(l, o);
        }

        public static void pushValue(IntPtr l, string v)
        {
            if (v == null)
                lua(l).PushNil();
            else
                lua(l).PushString(v);
        }

        public static void pushValue(IntPtr l, LuaVar v)
        {
            if (v == null)
                lua(l).PushNil();
            else
                v.push(l);
        }

        /// <summary>An array goes to Lua as a table (a byte[] as a string).</summary>
        public static void pushValue(IntPtr l, Array a)
        {
            Lua L = lua(l);
            if (a == null)
            {
                L.PushNil();
                return;
            }
            byte[] bytes = a as byte[];
            if (bytes != null)
            {
                L.PushBuffer(bytes);
                return;
            }
            L.CreateTable(a.Length, 0);
            for (int i = 0; i < a.Length; i++)
            {
                pushValue(l, a.GetValue(i));
                L.RawSetInteger(-2, i + 1);
            }
        }

        public static void pushValue(IntPtr l, object o)
        {
            Lua L = lua(l);
            if (o == null)
                L.PushNil();
            else if (o is bool)
                L.PushBoolean((bool)o);
            else if (o is string)
                L.PushString((string)o);
            else if (o is Enum)
                L.PushInteger(Convert.ToInt64(o));
            else if (o is float || o is double || o is decimal)
                L.PushNumber(Convert.ToDouble(o));
            else if (o is IConvertible && o.GetType().IsPrimitive)
                L.PushInteger(Convert.ToInt64(o));
            else if (o is LuaVar)
                ((LuaVar)o).push(l);
            else if (o is Array)
                pushValue(l, (Array)o);
            else if (o is UnityEngine.Object)
                pushValue(l, (UnityEngine.Object)o);
            else if (o is Vector2)
                pushValue(l, (Vector2)o);
            else if (o is Vector3)
                pushValue(l, (Vector3)o);
            else if (o is Vector4)
                pushValue(l, (Vector4)o);
            else if (o is Quaternion)
                pushValue(l, (Quaternion)o);
            else if (o is Color)
                pushValue(l, (Color)o);
            else if (o is LuaCSFunction)
                LuaState.get(l).pushFunction(l, (LuaCSFunction)o);
            else
                LuaState.get(l).pushObject(l, o);
        }

        public static void pushEnum(IntPtr l, int e)
        {
            lua(l).PushInteger(e);
        }
    }
}
