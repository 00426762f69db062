using System.IO;
using RALSAVO;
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

    // A start script of one's own (a barrage's protobuf body encoded and decoded by hand): in the
    // world map it sends a barrage through WaitForLuaResp and keeps the answer; a pushed barrage
    // reaches its handler with the body's fields.
    const string OwnScript = @"
local function varint(n) local s = '' repeat local b = n & 127; n = n >> 7; s = s .. string.char(n ~= 0 and b | 128 or b) until n == 0 return s end
local function fields(s)
    local t, i = {}, 1
    local function read() local n, shift, b = 0, 0 repeat b = s:byte(i); i = i + 1; n = n | (b & 127) << shift; shift = shift + 7 until b < 128 return n end
    while i <= #s do
        local key = read()
        if key & 7 == 0 then t[key >> 3] = read() else local len = read(); t[key >> 3] = s:sub(i, i + len - 1); i = i + len end
    end
    return t
end
function GetReqMessage(req) local m = LuaNetMessage(); m.messageid = REQ; m.data.bytes = varint(8) .. varint(req.nRoleID); return m end
function GetMessageNameById(id) if id == NOTI then return 'GASBarrageNoti' end end
function ParseRespMessage(id, data)
    local f = fields(data.bytes or '')
    if id == RESP then local e = f[1] or 0; return { nErrorCode = (e >> 1) ~ -(e & 1), nRoleID = f[2] } end
    return { nRoleID = f[1], szContent = fields(f[2] or '')[3] }
end
local script = {}
function script:Update()
    if not self.wait and LuaIO.game.state == GameState.WorldMap then self.wait = WaitForLuaResp({ nRoleID = LuaOutputInterface.GetMyRoleId() })
    elseif self.wait and not self.answer and not self.wait:MoveNext() then self.answer = self.wait.respTable end
end
function script:GASBarrageNoti(msg) self.pushed = msg end
return script";

    // The player's own start script, run by the Lua managers' object, sends a request
    // through WaitForLuaResp and reads the answer, and reads a pushed message's fields.
    [Fact]
    public void OwnStartScriptSendsARequestAndReadsTheAnswerAndAPush()
    {
        TestGame.LogIn();
        string path = Util.LuaPath(LuaManager.StartScript);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, string.Format("local REQ, RESP, NOTI = {0}, {1}, {2}", (int)MSGID_GAMESERVER.MSGID_CGAS_REQ_BARRAGE,
            (int)MSGID_GAMESERVER.MSGID_GASC_RESP_BARRAGE, (int)MSGID_GAMESERVER.MSGID_GASC_NOTI_BARRAGE) + OwnScript);
        LuaComponet script = GameObject.Find("LuaManager(Clone)").GetComponent<LuaComponet>();
        script.RefreshLua();

        TestGame.RunUntil(() => script.GetProperty("answer") != null, "the answer");
        LuaTable answer = (LuaTable)script.GetProperty("answer");
        Assert.Equal((double)RoleManager.instance.RoleId, answer["nRoleID"]);
        Assert.Equal(0.0, answer["nErrorCode"]);

        TestGame.Server.Push(new GASBarrageNoti { nRoleID = 20001, stBarrageInfo = new BarrageInfo { szContent = "Hello" } });
        TestGame.RunUntil(() => script.GetProperty("pushed") != null, "the push");
        LuaTable pushed = (LuaTable)script.GetProperty("pushed");
        Assert.Equal(20001.0, pushed["nRoleID"]);
        Assert.Equal("Hello", pushed["szContent"]);
    }
}
