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

    // A small-speaker message as the full-screen chat sends it on the horn channel: with a speaker
    // card in the bag the broadcast goes out, and once the server has taken it, it is in the sent
    // history.
    [Fact]
    public void PlayerBroadcastsOnTheSmallSpeakerWithACardInTheBag()
    {
        TestGame.LogIn();
        PutInBag((int)ChatManager.SmallSpeakerCardId, 900101);
        Assert.True(ChatManager.instance.SendChatMessageToServer("dance tonight", RALSAVO.ChatType.ChatType_Small_Speaker_Task, SpeakerSourceType.Manual));
        TestGame.RunUntil(() => ChatManager.instance.GetLastChatMessage() == "dance tonight", "the horn message in the sent history");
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
