using SLua;
using UnityEngine;
using Xunit;

// The engine world and the singletons are process-wide.
[Collection("player loop")]
public class LuaTests
{
    [Fact]
    public void ScriptCallsABoundMemberAndAWrongCallComesBackAsALuaError()
    {
        LuaManager manager = SingletonMonoBehaviour<LuaManager>.instance;
        manager.CreateLuaMgr();
        LuaObjectMap map = new GameObject("map").AddComponent<LuaObjectMap>();
        map.objs = new Object[] { new GameObject("Ball") };
        GameObject parent = new GameObject("parent");

        LuaFunction spawn = (LuaFunction)manager.DoString("return function(map, parent) return map:InstantiateGameObject('Ball', parent) end");
        GameObject made = (GameObject)spawn.call(map, parent);
        Assert.Same(parent.transform, made.transform.parent);

        // The second wrong call is the one that hung when the error was raised by longjmp.
        LuaFunction wrong = (LuaFunction)manager.DoString("return function(map) local ok, e = pcall(map.InstantiateGameObject, map, 'Ball', 'parent') return e end");
        for (int i = 0; i < 2; i++)
            Assert.Contains("arg 3 expects GameObject, got string", (string)wrong.call(map));
        Assert.IsType<GameObject>(spawn.call(map, parent));
    }
}
