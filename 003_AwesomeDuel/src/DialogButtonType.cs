/*
 * Dialog button layouts 0 to 3, exported to Lua through SLua.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public enum DialogButtonType
{
    None,
    Next,
    One,
    Two
}
