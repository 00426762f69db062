// Stand-in for SLua's DoNotToLuaAttribute: marks a member that the binder leaves out of Lua.
using System;

namespace SLua
{
    [AttributeUsage(AttributeTargets.All)]
    public class DoNotToLuaAttribute : Attribute
    {
    }
}
