using System.Text.RegularExpressions;
using libSpeex;
using RALSAVO;
using UnityEngine;
using Xunit;

// Voice messages and guild tasks, against the stand-in game server and publisher: each from the
// step the user takes to what the user sees once the servers have answered.
[Collection("player loop")]
public class VoiceJobTests
{
    // A recorded voice message (two seconds of silence, as the microphone stand-in gives) is
    // compressed as SpeexRecord does, sent to a chat group: the record is uploaded to the
    // chat-record service, and the chat message the server takes carries its file id and length,
    // and is in the sent history.
    [Fact]
    public void PlayerSendsAVoiceMessageAndItsRecordReachesTheChat()
    {
        TestGame.LogIn();
        byte[] record = AudioCompress.CompressAudioClip(AudioClip.Create("voice", 16000, 1, 8000, false), 2);
        ChatManager.instance.SendChatMessageToServer(record, 2, RALSAVO.ChatType.enmChatGroupType_Multi_Custom);
        TestGame.RunUntil(() => Regex.IsMatch(ChatManager.instance.GetLastChatMessage() ?? "", "^[0-9a-f]{32}_2$"), "the voice message in the sent history");
    }

    // The guild's daily tasks (the server's data) load on the guild task panel's proxy; receiving
    // one, as the panel's receive button does, makes it the player's task.
    [Fact]
    public void PlayerReceivesTheDailyGuildTask()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RLSGetGuildTaskResp>(resp =>
        {
            for (int id = 910501; id <= 910503; id++)
                resp.arrTaskInfo.Add(new GuildMemberTask { nTaskID = id });
        });
        GuildTaskPanelProxy tasks = Singleton<GuildTaskPanelProxy>.instance;
        tasks.ClearTask();
        tasks.Req_GuildTask();
        TestGame.RunUntil(() => tasks.MusicThemeInfoList.Count == 3, "the guild's daily tasks");
        Assert.Null(tasks.GetGuildMemberTask());

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(tasks.GuildReceiveTask(910502));
        TestGame.RunUntil(() => tasks.GetGuildMemberTask() != null, "the task received");
        Assert.Equal(910502, tasks.GetGuildMemberTask().nTaskID);
    }
}
