/*
 * Four guide key kinds, numbered 0 to 3, exported to Lua through SLua.
 */
using System;
using SLua;
using UnityEngine;

[CustomLuaClass]
public enum AUGuideKeyType
{
    Normal,
    Double,
    Hold,
    Drag
}
