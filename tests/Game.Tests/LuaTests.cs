using SLua;
using UnityEngine;
using Xunit;

// The engine world and the singletons are process-wide.
[Collection("player loop")]
public class LuaTests
{
    [Fact]
    public void ScriptCallsAGameBindingAndAWrongCallComesBackAsALuaError()
    {
        LuaManager manager = SingletonMonoBehaviour<LuaManager>.instance;
        manager.CreateLuaMgr();
        GameObject player = new GameObject("player");

        LuaFunction move = (LuaFunction)manager.DoString("return function(go) LuaOutputInterface.setPos(go, {x = 1, y = 2, z = 3}) return LuaOutputInterface.getPos(go).y end");
        Assert.Equal(2.0, move.call(player));
        Assert.Equal(new Vector3(1, 2, 3), player.transform.position);

        // The second wrong call is the one that hung when the error was raised by longjmp.
        LuaFunction wrong = (LuaFunction)manager.DoString("return function(go) local ok, e = pcall(LuaOutputInterface.setPos, go, 'here') return e end");
        for (int i = 0; i < 2; i++)
            Assert.Contains("arg 2 expects Vector3, got string", (string)wrong.call(player));
        // InGame has no setter: assigning it is an error, not a Lua-side copy that hides the C# value.
        Assert.Contains("can not set InGame", (string)manager.DoString("local ok, e = pcall(function() LuaOutputInterface.InGame = false end) return e"));
        Assert.Equal(true, manager.DoString("return LuaOutputInterface.InGame"));
    }
}
