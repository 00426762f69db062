using System;
using System.Linq.Expressions;
using LuaInterface;

namespace SLua
{
    /// <summary>
    /// Turns a Lua function argument into the C# delegate a bound method takes (the glue SLua generates
    /// for the game's delegate types, here one generic method for all of them). nil gives null.
    /// </summary>
    public partial class LuaDelegation : LuaObject
    {
        static public int checkDelegate<T>(IntPtr l, int p, out T ua) where T : Delegate
        {
            if (matchType(l, p, typeof(LuaFunction)))
            {
                LuaFunction func;
                checkType(l, p, out func);
                ua = func == null ? null : (T)Build(typeof(T), func);
            }
            else
            {
                // A delegate that came from C# and goes back as it is.
                checkType(l, p, out ua);
            }
            return 0;
        }

        static Delegate Build(Type type, LuaFunction func)
        {
            var invoke = type.GetMethod("Invoke");
            var parameters = Array.ConvertAll(invoke.GetParameters(), pi => Expression.Parameter(pi.ParameterType, pi.Name));
            Expression call = Expression.Call(Expression.Constant(func),
                typeof(LuaFunction).GetMethod("call", new[] { typeof(object[]) }),
                Expression.NewArrayInit(typeof(object), Array.ConvertAll(parameters, pe => (Expression)Expression.Convert(pe, typeof(object)))));
            if (invoke.ReturnType != typeof(void))
                call = Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda(type, call, parameters).Compile();
        }
    }
}
