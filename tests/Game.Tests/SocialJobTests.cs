using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The social jobs after the log-in job, against the stand-in game server: chat, friends, mail and
// guild, each from the user's action to what the user sees once the server has answered.
[Collection("player loop")]
public class SocialJobTests
{
    // A private message as the chat panel sends it: once the server has taken it, it is in the
    // history of sent messages that the panel's last-message button puts back in the input, with
    // the BBCode brackets the player typed taken out.
    [Fact]
    public void PlayerSendsAPrivateChatMessageAndItReachesTheSentHistory()
    {
        TestGame.LogIn();
        Assert.True(ChatManager.instance.SendChatMessageToServer("see [you] at the party", 20001));
        TestGame.RunUntil(() => ChatManager.instance.GetLastChatMessage() == "see you at the party", "the message in the sent history");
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
