using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The social jobs after the log-in job, against the stand-in game server: chat, friends, mail and
// guild, each from the user's action to what the user sees once the server has answered.
[Collection("player loop")]
public class SocialJobTests
{
    // The world map's widget at path.
    public static GameObject OnMap(string path)
    {
        TestGame.RunUntil(() => TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel) != null, "the world map");
        return TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel).transform.Find(path).gameObject;
    }

    // The chat panel, opened with the world map's chat button.
    static FullScreenChatPanel OpenChat()
    {
        if (TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) != null) CloseChat();
        TestGame.Click(OnMap("UI/ChatBox/ChatBtn"));
        TestGame.RunUntil(() => TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) != null, "the chat panel");
        FullScreenChatPanel chat = TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel);
        TestGame.RunUntil(() => chat.dropDownList.SelectedIndex >= 0, "the chat panel started");
        return chat;
    }

    // What the user typed last, as the last-message button puts it back in the input.
    static string LastSent(FullScreenChatPanel chat)
    {
        TestGame.Click(chat.LastMessageBtn.gameObject);
        string last = chat.chatInput.textInput.value;
        chat.chatInput.Clear();
        return last;
    }

    // A private chat arrives from Bo while the chat panel is open: Bo's row shows one unread
    // message; on the private tab Bo's row opens the talk and reads it; the answer typed and sent
    // goes to Bo.
    // Then a world message (the small horn, the channel the world map starts on) is sent with a
    // speaker card from the bag.
    [Fact]
    public void PlayerReadsAPrivateChatAnswersItAndSendsAWorldMessage()
    {
        TestGame.LogIn();
        FullScreenChatPanel chat = OpenChat();
        long me = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        TestGame.Server.Push(new CHSChatNoti
        {
            chatType = RALSAVO.ChatType.ChatType_RoleChat, content = "are you there",
            srcRoleInfo = new ChatRoleInfo { roleID = 20011, rolename = "Bo" }, dstRoleInfo = new ChatRoleInfo { roleID = me, rolename = "Ada" },
        });
        Transform row = null;
        TestGame.RunUntil(() => (row = RowOf(chat.privateChatRoleWrap, 20011)) != null
            && row.Find("unRead/UnReadCount").GetComponent<UILabel>().text == "1", "Bo's unread count");
        Assert.True(row.Find("unRead").gameObject.activeSelf);

        TestGame.Click(chat.toggleGroup.transform.Find("PrivateBtn").gameObject);
        TestGame.Click(RowOf(chat.privateChatRoleWrap, 20011).gameObject);
        TestGame.RunUntil(() => !RowOf(chat.privateChatRoleWrap, 20011).Find("unRead").gameObject.activeSelf, "Bo's message read");
        Assert.True(RowOf(chat.privateChatRoleWrap, 20011).Find("selected").gameObject.activeSelf);
        Assert.Equal(0, ChatManager.instance.GetUnReadChatCount());
        chat.chatInput.textInput.value = "yes I am";
        TestGame.Click(chat.chatInput.sendMessageBtn.gameObject);
        TestGame.RunUntil(() => LastSent(chat) == "yes I am", "the answer sent");

        TestGame.Click(chat.toggleGroup.transform.Find("AllBtn").gameObject);
        Assert.Equal("SmallHorn", chat.dropDownList.TextLabel.text);
        LoveJobTests.PutInBag((int)ChatManager.SmallSpeakerCardId, 900103);
        chat.chatInput.textInput.value = "hello world";
        TestGame.Click(chat.chatInput.sendMessageBtn.gameObject);
        TestGame.RunUntil(() => LastSent(chat) == "hello world", "the world message sent");
        CloseChat();
    }

    static void CloseChat()
    {
        TestGame.Click(TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel).transform.Find("CloseBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) == null, "the chat panel closed");
    }

    // The shown row of the private roles' strip that stands for roleId.
    static Transform RowOf(UIWrapContentEx roles, long roleId)
    {
        foreach (Transform row in roles.transform)
            if (row.gameObject.activeSelf && UIEventListener.Get(row.gameObject).parameter is PrivateChatRoleVO vo && vo.roleId == roleId)
                return row;
        return null;
    }

    // Add friend on another role's card: the server takes the request and the player is told it
    // was sent.
    [Fact]
    public void PlayerAddsAFriendAndIsToldTheRequestWasSent()
    {
        TestGame.LogIn();
        string sent = Singleton<StringTableReader>.instance.GetItem("success_friend_apply");
        FriendManager.instance.AddFriend(20002, SourceChannel.SOR_ROLE_CARD);
        TestGame.RunUntil(() =>
        {
            MessagePanel toasts = TestGame.Panel<MessagePanel>(UIPath.MessagePanel);
            return toasts != null && toasts.table.GetComponentsInChildren<UILabel>().Any(l => l.text == sent);
        }, "the friend request's toast");
    }

    // The inbox holds a system mail with an attachment (the server's data); the mail list loads
    // it as unread, with the mail red point on; collecting it, as the mail panel's button does,
    // shows the reward view, empties the attachment and marks the mail read.
    [Fact]
    public void PlayerCollectsTheAttachmentOfAMailInTheInbox()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<PDBGetMailListResp>(resp => resp.arrMailList.Add(new MailDetail
        {
            nMailID = 7001, mailType = MailType.MailType_System, szTitle = "Welcome",
            arrItemBase = { new ItemBase { nItemID = 208, nQuantity = 2 } },
        }));
        ChatManager.instance.StartCoroutine(ChatManager.instance.LoadMail());
        TestGame.RunUntil(() => ChatManager.instance.GetAllMails().Length == 1, "the mail list");
        MailVO mail = ChatManager.instance.GetAllMails()[0];
        Assert.True(mail.IsSystemBox && !mail.readed);
        Assert.Equal(1, RedpointProxy.instance.GetPointNum(2));

        ChatManager.instance.StartCoroutine(ChatManager.instance.ReceiveMail(mail));
        TestGame.RunUntil(() => mail.readed, "the mail collected");
        TestGame.RunUntil(() => TestGame.Panel<RewardGiftView>(UIPath.RewardGiftView) != null, "the reward view");
        Assert.False(mail.IsBox);
        Assert.Equal(0, RedpointProxy.instance.GetPointNum(2));
    }

    // Create on the join-guild panel, a name and a motto, OK: the create panels close, the guild
    // panel opens and the player's guild is the one created.
    [Fact]
    public void PlayerCreatesAGuildAndIsInIt()
    {
        TestGame.LogIn();
        Singleton<JoinGuildProxy>.instance.PendingShowJoinGuildPanel();
        TestGame.RunUntil(() => TestGame.Panel<JoinGuildPanel>(UIPath.JoinGuildPanel) != null, "the join-guild panel");
        TestGame.Click(TestGame.Panel<JoinGuildPanel>(UIPath.JoinGuildPanel).m_Create);
        TestGame.RunUntil(() => TestGame.Panel<CreateGuildPanel>(UIPath.CreateGuildPanel) != null, "the create-guild panel");
        CreateGuildPanel create = TestGame.Panel<CreateGuildPanel>(UIPath.CreateGuildPanel);
        create.m_NameInput.value = "Dancers";
        create.m_Declaration.value = "We dance";
        TestGame.Click(create.m_OK);

        TestGame.RunUntil(() => TestGame.Panel<GuildPanel>(UIPath.GuildPanel) != null, "the guild panel");
        Assert.Null(TestGame.Panel<CreateGuildPanel>(UIPath.CreateGuildPanel));
        Assert.Null(TestGame.Panel<JoinGuildPanel>(UIPath.JoinGuildPanel));
        Assert.Equal("Dancers", Singleton<GuildProxy>.instance.myGuildInfo.guildName);
    }
}
