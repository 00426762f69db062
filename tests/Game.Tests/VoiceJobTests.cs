using System.Linq;
using System.Net.Http;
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
    // A press on a widget as NGUI hands it (true: down, false: let go).
    static void Press(GameObject widget, bool down)
    {
        widget.SendMessage("OnPress", down);
    }

    // Di's game uploads a voice record (two seconds of silence) to the chat-record service and
    // sends it to the player: on the private tab Di's row opens the talk, whose voice bubble,
    // clicked, is fetched from the service and played. In a guild, the guild channel of the
    // drop-down, the record button and the press-to-talk button held two seconds record a voice
    // message: let go, it is uploaded and sent to the guild with its file id and length.
    [Fact]
    public void PlayerPlaysAReceivedVoiceMessageAndSendsOne()
    {
        TestGame.LogIn();
        byte[] record = AudioCompress.CompressAudioClip(AudioClip.Create("voice", 16000, 1, 8000, false), 2);
        MultipartFormDataContent form = new MultipartFormDataContent { { new ByteArrayContent(record), "\"file\"", "\"di.voice\"" } };
        string answer = new HttpClient().PostAsync(Const.ChatRecordUploadUrl, form).Result.Content.ReadAsStringAsync().Result;
        string fileId = Regex.Match(answer, "\"msg\":\"([0-9a-f]+)\"").Groups[1].Value;

        FullScreenChatPanel chat = SocialJobTests.OpenChat();
        TestGame.Server.Push(new CHSChatNoti
        {
            chatType = RALSAVO.ChatType.ChatType_RoleChat, content = fileId + "_2", chatSytle = ChatVO.GetChatStyle(ChatOptDataType.Record, 0),
            srcRoleInfo = new ChatRoleInfo { roleID = 20031, rolename = "Di" },
            dstRoleInfo = new ChatRoleInfo { roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId, rolename = "Ada" },
        });
        TestGame.RunUntil(() => SocialJobTests.RowOf(chat.privateChatRoleWrap, 20031) != null, "Di's row");
        TestGame.Click(chat.toggleGroup.transform.Find("PrivateBtn").gameObject);
        TestGame.Click(SocialJobTests.RowOf(chat.privateChatRoleWrap, 20031).gameObject);
        Transform bubble = null;
        TestGame.RunUntil(() => (bubble = chat.richText.transform.Find("links")?.Cast<Transform>().FirstOrDefault(l => l.name.StartsWith("1*"))) != null, "Di's voice bubble");
        TestGame.Click(bubble.gameObject);
        TestGame.RunUntil(() => Object.FindObjectsOfType<AudioSource>().Any(a => a.isPlaying && a.clip != null && a.clip.length == 2f), "Di's voice played");
        SocialJobTests.CloseChat();

        GuildPanel guild = SocialJobTests.JoinAGuild();
        TestGame.Click(guild.m_Exit);
        SocialJobTests.Closed(UIPath.GuildPanel);
        chat = SocialJobTests.OpenChat();
        TestGame.Click(chat.dropDownList.gameObject);
        TestGame.Click(chat.dropDownList.ItemParent.Find("Guild").gameObject);
        TestGame.Click(chat.chatInput.RecordBtn.gameObject);
        Press(chat.chatInput.StartRecordBtn.gameObject, true);
        TestGame.RunUntil(() => SingletonBehaviour<MicroPhoneRecordManager>.instance.GetRecordTime() >= 2, "two seconds recorded");
        Press(chat.chatInput.StartRecordBtn.gameObject, false);
        TestGame.RunUntil(() => Regex.IsMatch(SocialJobTests.LastSent(chat), "^[0-9a-f]{32}_2$"), "the voice message sent");
        SocialJobTests.CloseChat();
        SocialJobTests.TapBuilding(WorldMapView.BuildingType.Guild);
        SocialJobTests.LeaveTheGuild(SocialJobTests.Opened<GuildPanel>(UIPath.GuildPanel));
    }

    // The guild's facility page's task button opens the guild's three daily tasks (the stand-in
    // server deals the table's first three, the table's names), the theme task's with the theme
    // song the server gives; the first taken, the server tells it finished, and its prize taken
    // shows the table's prize.
    [Fact]
    public void PlayerTakesFinishesAGuildTaskAndTakesItsPrize()
    {
        TestGame.LogIn();
        GuildPanel guild = SocialJobTests.JoinAGuild();
        TestGame.Click(guild.transform.Find("root/page_tab/facility").gameObject);
        TestGame.Click(guild.facilitypage.btnTask);
        GuildTaskPanel tasks = SocialJobTests.Opened<GuildTaskPanel>(UIPath.GuildTaskPanel);
        TestGame.Click(tasks.list.transform.Find("1").gameObject);
        Assert.StartsWith("Dance Ring Steps in ", tasks.desc.text);
        TestGame.Click(tasks.list.transform.Find("0").gameObject);
        Assert.Equal("Free dance", tasks.list.transform.Find("0/Label").GetComponent<UILabel>().text);
        Assert.Equal("Not taken", tasks.list.transform.Find("0/state").GetComponent<UILabel>().text);
        GameObject take = tasks.transform.Find("giveup").gameObject;
        TestGame.Click(take);
        string taken = Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_4");
        TestGame.RunUntil(() => tasks.lblgiveup.text == taken, "the task taken");

        TestGame.Server.Push(new RLSCompleteTaskNoti { stTaskInfo = new GuildMemberTask { nTaskID = 910501, nTaskType = 1, nState = 2, nStdValue = 600, nTaskArgv = 600 } });
        TestGame.RunUntil(() => tasks.lblgiveup.text == Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_5"), "the task finished");
        Assert.Equal("600/600", tasks.pro.text);
        TestGame.Click(take);
        RewardGiftView reward = SocialJobTests.Opened<RewardGiftView>(UIPath.RewardGiftView);
        TestGame.RunUntil(() => reward.GetComponentsInChildren<UILabel>().Any(l => l.name == "name" && l.text == "Small speaker"), "the task's prize");
        TestGame.Click(reward.transform.Find("root/bg/Sprite").gameObject);
        TestGame.Click(tasks.close);
        SocialJobTests.Closed(UIPath.GuildTaskPanel);
        SocialJobTests.LeaveTheGuild(guild);
    }
}
