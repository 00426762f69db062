using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The horn, bottle, fate-lot and lover jobs, from the logged-in session against the stand-in server.
[Collection("player loop")]
public class LoveJobTests
{
    public static void PutInBag(int itemId, ulong insId)
    {
        int owned = ItemProxy.instance.GetItemCountByItemID(itemId);
        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = { new ItemUnit { nItemInsID = insId, nItemID = itemId, nQuantity = 1 } } });
        TestGame.RunUntil(() => ItemProxy.instance.GetItemCountByItemID(itemId) == owned + 1, "item " + itemId + " in the bag");
    }

    // The chat panel's auto-horn button opens the auto horn; a message, a count of one and OK,
    // confirmed, broadcast the message with a big-speaker card from the bag: the count left goes
    // to 0 and the message (numbered) is in the chat's sent history; once the run is over (a big
    // horn waits 1.5 s after a send), cancel closes the auto horn.
    [Fact]
    public void PlayerSendsAnAutoHornWithASpeakerCard()
    {
        TestGame.LogIn();
        PutInBag((int)ChatManager.BigSpeakerCardId, 900101);
        FullScreenChatPanel chat = SocialJobTests.OpenChat();
        TestGame.Click(chat.AutoHornBtn.gameObject);
        AutoHornPanel horn = SocialJobTests.Opened<AutoHornPanel>(UIPath.AutoHornPanel);
        Assert.Equal("BigHorn", horn.chatTypeDropDownList.TextLabel.text);
        Assert.Equal("1", horn.ItemCountLabel.text);
        horn.chatInput.textInput.value = "party tonight";
        horn.CountInput.value = "1";
        TestGame.Click(horn.OkButton.gameObject);
        TestGame.Click(SocialJobTests.Opened<MessageBoxPanel>(UIPath.MessageBox).transform.Find("OKBtn").gameObject);
        TestGame.RunUntil(() => SocialJobTests.LastSent(chat) == "party tonight （1）", "the horn sent");
        Assert.Equal("0", horn.CountInput.value);
        TestGame.RunUntil(() => !ChatManager.instance.CurrentAutoHorn.isSending, "the auto horn's run over");
        TestGame.Click(horn.CancleButton.gameObject);
        SocialJobTests.Closed(UIPath.AutoHornPanel);
        SocialJobTests.CloseChat();
    }

    // A bottle waits among the player's new bottles (the server's data); opening it (MarkAsSeen,
    // as the bottle panel does) takes it off the list and puts its note in the chat as a private
    // message from its sender.
    [Fact]
    public void PlayerOpensABottleAndReadsItsNoteInTheChat()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RLSTBMyNewBottleInfoResp>(resp => resp.newBottles.Add(new TBBottleInfo
        {
            bottleID = 5001, sourceRoleId = 20003, bottle = new TBBottleProp { content = "hello from the sea" },
        }));
        MessengerBottleProxy.instance.GetUnreadBottle();
        TestGame.RunUntil(() => MessengerBottleProxy.instance.GetBottleInfoByBottleID(5001) != null, "the new bottle");

        MessengerBottleProxy.instance.MarkAsSeen(5001);
        TestGame.RunUntil(() => MessengerBottleProxy.instance.GetBottleInfoByBottleID(5001) == null, "the bottle opened");
        ChatVO chat = ChatManager.instance.GetAllChats().Last();
        Assert.Equal(RALSAVO.ChatType.ChatPrivate, chat.chatType);
        Assert.Equal("hello from the sea", chat.message);
        Assert.Equal(20003, chat.RoleId);
    }

    // A free (level 1) fate lot, as the wish-label panel sends it: the server takes it, the fate
    // data is reloaded (the server's costs) and the panel's callback gets the answer.
    [Fact]
    public void PlayerSendsAFreeFateLotAndTheFateDataIsReloaded()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RLSTLPlayerBaseInfoResp>(resp => { resp.featherConsume = 15; resp.readNum = 2; });
        FateProxy proxy = new GameObject("FatePanel").AddComponent<FateProxy>();
        RLSTLSendLotResp answer = null;
        proxy.sendLabel("looking for a partner", 1, 1, 0, resp => answer = resp);
        TestGame.RunUntil(() => answer != null, "the lot answer");
        Assert.Equal(15u, FateManager.featherConsume);
        Assert.Equal(2u, FateManager.instance.readNum);
    }

    // A confession to a friend with the confession card in the bag (the confession panel's
    // send): the server takes it and the player is told it was sent.
    [Fact]
    public void PlayerConfessesToAFriendAndIsToldItWasSent()
    {
        TestGame.LogIn();
        PutInBag(200, 900102);
        GameObject panel = new GameObject("ConfessionPanel");
        LoverProxy proxy = panel.AddComponent<LoverProxy>();
        panel.SendMessage("InitData", new UIData<long>(20002));
        proxy.ConfessionToTarget("be my partner");
        string sent = Singleton<StringTableReader>.instance.GetItem("success_onfession");
        TestGame.RunUntil(() =>
        {
            MessagePanel toasts = TestGame.Panel<MessagePanel>(UIPath.MessagePanel);
            return toasts != null && toasts.table.GetComponentsInChildren<UILabel>().Any(l => l.text == sent);
        }, "the confession's toast");
    }
}
