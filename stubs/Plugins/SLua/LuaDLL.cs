// Stand-in for SLua's LuaInterface layer (LuaDLL, LuaCSFunction, MonoPInvokeCallbackAttribute) on the
// KeraLua package's Lua 5.4. Raising a Lua error by longjmp from inside a C# callback hangs .NET on Linux,
// so luaL_error here only records the message: the callback returns normally, LuaState's trampoline
// sees the record and hands Lua a marker, and the small Lua wrapper around every bound function turns
// that marker into error().
using System;
using KeraLua;

namespace LuaInterface
{
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
        }
    }

    public static class LuaDLL
    {
        [ThreadStatic]
        static string pendingError;

        public static int luaL_error(IntPtr luaState, string message)
        {
            pendingError = message;
            return 0;
        }

        /// <summary>Takes the message that luaL_error left for the callback that just returned.</summary>
        public static string takeError()
        {
            string e = pendingError;
            pendingError = null;
            return e;
        }

        public static int lua_gettop(IntPtr luaState)
        {
            return Lua.FromIntPtr(luaState).GetTop();
        }

        public static void lua_pop(IntPtr luaState, int amount)
        {
            Lua.FromIntPtr(luaState).Pop(amount);
        }
    }
}
