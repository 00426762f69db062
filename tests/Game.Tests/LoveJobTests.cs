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

    // The fate panel, from the social building.
    static FatePanel OpenFate()
    {
        SocialJobTests.TapBuilding(WorldMapView.BuildingType.Social);
        return SocialJobTests.Opened<FatePanel>(UIPath.FatePanel);
    }

    // The social building's bottle button opens the bottle panel; a bottle written and thrown
    // (the write panel closes), one picked from the sea (the server's data: the unread count
    // shows it), opened from my bottles in the reply panel with its note, and replied to: the
    // note is the sender's private chat and the friend panel opens to answer.
    [Fact]
    public void PlayerThrowsPicksAndRepliesToABottle()
    {
        TestGame.LogIn();
        bool picked = false, replied = false;
        TestGame.Server.AddToAnswers<RLSTBCollectBottleResp>(resp => picked = true);
        TestGame.Server.AddToAnswers<RLSTBOperaBottleResp>(resp => replied = true);
        TestGame.Server.AddToAnswers<RLSTBMyNewBottleInfoResp>(resp =>
        {
            if (picked && !replied) resp.newBottles.Add(new TBBottleInfo { bottleID = 5001, sourceRoleId = 20003, bottle = new TBBottleProp { content = "hello from the sea" } });
        });
        FatePanel fate = OpenFate();
        TestGame.Click(fate.transform.Find("BottleBtn").gameObject);
        MessengerBottleMain bottles = SocialJobTests.Opened<MessengerBottleMain>(UIPath.MessengerBottleMain);
        TestGame.Click(bottles.transform.Find("ThrowBtn").gameObject);
        WriteBottle write = SocialJobTests.Opened<WriteBottle>(UIPath.MoodBottle);
        write.content.value = "anyone out there?";
        TestGame.Click(write.transform.Find("ThrowBtn").gameObject);
        SocialJobTests.Closed(UIPath.MoodBottle);

        TestGame.Click(bottles.transform.Find("PickBtn").gameObject);
        TestGame.RunUntil(() => bottles.myBottlesLabel.text == "1", "the bottle picked");
        TestGame.Click(bottles.transform.Find("MyBottlesBtn").gameObject);
        ReplyBottle reply = SocialJobTests.Opened<ReplyBottle>(UIPath.ReplyMoodBottle);
        Assert.Equal("hello from the sea", reply.content.text);
        TestGame.Click(reply.transform.Find("ReplyBtn").gameObject);
        SocialJobTests.Closed(UIPath.ReplyMoodBottle);
        FriendPanel friends = SocialJobTests.Opened<FriendPanel>(UIPath.FriendPanel);
        ChatVO chat = ChatManager.instance.GetAllChats().Last();
        Assert.Equal(RALSAVO.ChatType.ChatPrivate, chat.chatType);
        Assert.Equal("hello from the sea", chat.message);
        Assert.Equal(20003, chat.RoleId);
        TestGame.Click(friends.transform.Find("CloseBtn").gameObject);
        TestGame.Click(bottles.transform.Find("CloseBtn").gameObject);
        TestGame.Click(fate.transform.Find("CloseBtn").gameObject);
        SocialJobTests.Closed(UIPath.FatePanel);
    }

    // A bottle of my bottles (the server's data, fetched as the bottle panel opens): the friends
    // panel's bottle friends' header lists its thrower, a row named by the bottle.
    [Fact]
    public void PlayersBottleFriendsAreTheirBottles()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RLSTBMyNewBottleInfoResp>(resp => resp.newBottles.Add(new TBBottleInfo { bottleID = 9361, sourceRoleId = 20362, bottle = new TBBottleProp() }));
        FatePanel fate = OpenFate();
        TestGame.Click(fate.transform.Find("BottleBtn").gameObject);
        MessengerBottleMain bottles = SocialJobTests.Opened<MessengerBottleMain>(UIPath.MessengerBottleMain);
        TestGame.RunUntil(() => bottles.myBottlesLabel.text == "1", "my bottle");
        TestGame.Server.AddToAnswers<RLSTBMyNewBottleInfoResp>(resp => { });
        TestGame.Click(bottles.transform.Find("CloseBtn").gameObject);
        TestGame.Click(fate.transform.Find("CloseBtn").gameObject);
        SocialJobTests.Closed(UIPath.FatePanel);
        SocialJobTests.TapBuilding(WorldMapView.BuildingType.Friend);
        FriendPanel friends = SocialJobTests.Opened<FriendPanel>(UIPath.FriendPanel);
        TestGame.Click(friends.BottleFriendViewer.ShowToggle.gameObject);
        Transform row = friends.BottleFriendList.grid.transform.Find("9361");
        Assert.True(row != null && row.gameObject.activeSelf);
        TestGame.Click(friends.transform.Find("CloseBtn").gameObject);
        SocialJobTests.Closed(UIPath.FriendPanel);
    }

    // The fate panel shows the lot the server deals; clicked, it is read (its text shown). Send
    // opens the lot kinds, wish the wish lot with the table's text; sent, the player is told so.
    [Fact]
    public void PlayerReadsTheLotsAndSendsAWishLot()
    {
        TestGame.LogIn();
        TLInfo lot = new TLInfo { id = 601, type = 2, level = 1, content = "a dance partner wanted" };
        TestGame.Server.AddToAnswers<RLSTLGetLotResp>(resp => resp.infos.Add(lot));
        TestGame.Server.AddToAnswers<RLSTLReadLotResp>(resp => resp.info = lot);
        FatePanel fate = OpenFate();
        GameObject row = fate.lotList.transform.Find("0").gameObject;
        TestGame.RunUntil(() => row.activeSelf, "the lots dealt");
        TestGame.Click(row);
        TestGame.RunUntil(() => fate.readLabel.text == "a dance partner wanted", "the lot read");

        TestGame.Click(fate.transform.Find("SendBtn").gameObject);
        TestGame.Click(SocialJobTests.Opened<RequestLabelPanel>(UIPath.RequestLabelPanel).transform.Find("root/wishBtn").gameObject);
        WishLabelPanel wish = SocialJobTests.Opened<WishLabelPanel>(UIPath.WishLabelPanel);
        TestGame.RunUntil(() => wish.infoTxt.value == "May my wish come true this year", "the wish's text");
        TestGame.Click(wish.transform.Find("root/sendBtn").gameObject);
        SocialJobTests.Toast(Singleton<StringTableReader>.instance.GetItem("Label_Send_Suc"));
        SocialJobTests.Closed(UIPath.WishLabelPanel);
        TestGame.Click(fate.transform.Find("CloseBtn").gameObject);
        SocialJobTests.Closed(UIPath.FatePanel);
    }

    // Send on the fate panel opens the lot kinds; friend opens the friend lot with the table's
    // text, which the player writes on and sends: the server gets the friend lot. Then, with the
    // server holding the lot sent (out, its cool-down running), the friend button opens it to
    // read: its text as sent.
    [Fact]
    public void PlayerSendsAndReadsAFriendLot()
    {
        TestGame.LogIn();
        var sent = new System.Collections.Generic.List<TLInfo>();
        TestGame.Server.AddToAnswers<RLSTLSendLotReq, RLSTLSendLotResp>((req, resp) => sent.Add(req.info));
        TestGame.Server.AddToAnswers<RLSTLPlayerBaseInfoResp>(resp =>
        {
            foreach (TLInfo lot in sent.ToArray())
            {
                resp.lotTimes.Add(new TLLotTime { type = lot.type, time = (uint)Singleton<TimeManager>.instance.GetServerSeconds() + 3600 });
                resp.infos.Add(new TLInfo { id = 700 + lot.type, type = lot.type, level = lot.level, content = lot.content });
            }
        });
        FatePanel fate = OpenFate();
        foreach (bool read in new[] { false, true })
        {
            TestGame.Click(fate.transform.Find("SendBtn").gameObject);
            TestGame.Click(SocialJobTests.Opened<RequestLabelPanel>(UIPath.RequestLabelPanel).transform.Find("root/friendBtn").gameObject);
            WishLabelPanel lot = SocialJobTests.Opened<WishLabelPanel>(UIPath.FriendLabelPanel);
            TestGame.RunUntil(() => lot.infoTxt.value == (read ? "Let's dance together at the park" : "Let's dance together"), "the lot's text");
            if (!read)
                lot.infoTxt.value = "Let's dance together at the park";
            TestGame.Click(lot.transform.Find(read ? "root/closeBtn" : "root/sendBtn").gameObject);
            SocialJobTests.Closed(UIPath.FriendLabelPanel);
        }
        Assert.Equal((uint)MLotType.FRIEND_LOT, sent.Single().type);
        TestGame.Server.AddToAnswers<RLSTLPlayerBaseInfoResp>(resp => { });
        TestGame.Click(fate.transform.Find("CloseBtn").gameObject);
        SocialJobTests.Closed(UIPath.FatePanel);
    }

    // Cy becomes a friend, at intimacy level 3 (the server's push and data); Cy's portrait on the
    // rank board opens Cy's card, whose confession button opens the confession to Cy (Cy's name
    // shown); the words typed and sent confess them to Cy with the normal card from the bag. Then
    // the card given from the bag (its tips' confession button, Cy chosen) opens the card's own
    // confession, sent too; that confession's hint is over, so Cy's confession that arrives next
    // shows its answer panel, refused.
    [Fact]
    public void PlayerConfessesToAFriendFromTheCardAndFromTheBag()
    {
        TestGame.LogIn();
        Economy.CloseHints();
        PutInBag((int)FriendManager.NormalConfessionCardId, 900105);
        RLSConfessReq confess = null;
        TestGame.Server.AddToAnswers<RLSConfessReq, RLSConfessResp>((req, resp) => confess = req);
        TestGame.Server.AddToAnswers<RLSGetFriendInfoResp>(resp => resp.friendInfo.Add(new FriendInfo { friendID = 20022, friendName = "Cy", intimacyLevel = 3 }));
        TestGame.Server.AddToAnswers<PDBGetRoleInfoReq, PDBGetRoleInfoResp>((req, resp) =>
        {
            if (!req.arrRoleID.Contains(20022)) return;
            resp.arrRolePublicInfo.Add(new RolePublicInfo { nRoleID = 20022, szRoleName = "Cy", nLevel = 5 });
            resp.arrRolePrivateInfo.Add(new RolePrivateInfo());
            resp.arrAvatarInfo.Add(new AvatarInfo());
        });
        TestGame.Server.Push(new RLSAddFriendFinishNoti
        {
            answerAddFriend = AnswerResultType.AnswerResultType_Agree, adderID = SingletonMonoBehaviour<RoleManager>.instance.RoleId, addeeID = 20022, addeeName = "Cy",
        });
        TestGame.RunUntil(() => FriendManager.instance.GetFriendVO(20022)?.friendShip != null, "Cy a friend");
        TestGame.Server.AddToAnswers<RASGetRankResp>(resp => resp.rankInfoList.Add(new RankInfoUnit { currRank = 1, roleInfo = new RankRoleUnit { entityID = 20022, name = "Cy" } }));
        SocialJobTests.TapBuilding(WorldMapView.BuildingType.Rank);
        Transform row = Economy.Opened<RankPanel>(UIPath.RankPanel).m_RoleList.transform.Find("0");
        TestGame.RunUntil(() => row.gameObject.activeSelf, "the rank row");
        TestGame.Click(row.Find("photoBg/Texture").gameObject);
        Transform button = SocialJobTests.Opened<BasePanel>(UIPath.SimpleRoleInfoPanel).transform.Find("table/ItemRender1");
        TestGame.RunUntil(() => button.gameObject.activeSelf, "the card's buttons");
        Assert.Equal(Singleton<StringTableReader>.instance.GetItem("confession"), button.Find("Label").GetComponent<UILabel>().text);
        TestGame.Click(button.gameObject);
        Transform write = SocialJobTests.Opened<BasePanel>(UIPath.SelectConfessionPanel).transform;
        TestGame.RunUntil(() => write.Find("NameLabel").GetComponent<UILabel>().text == "Cy", "the name of the one confessed to");
        write.Find("MsgInput").GetComponent<UIInput>().value = "be my partner";
        TestGame.Click(write.Find("SendBtn").gameObject);
        SocialJobTests.Closed(UIPath.SelectConfessionPanel);
        Assert.Equal(20022, confess.confesseeID);
        Assert.Equal("be my partner", confess.msg);
        Assert.Equal(FriendManager.NormalConfessionCardId, confess.confessIDCard);
        TestGame.Click(TestGame.Panel<RankPanel>(UIPath.RankPanel).m_Close);
        Economy.Closed(UIPath.RankPanel);

        Economy.RightMenu("Item1/Bag");
        BagPanel bag = Economy.Opened<BagPanel>(UIPath.BagPanel);
        Economy.Click(bag, "bag/goods/bg/toptype/type/" + ((int)BagGroupType.Item + 1));
        TestGame.Click(bag.m_ItemsList.GetComponentsInChildren<ItemItem>().First(r => UserData.Get(r.root).obj is ulong id && id == 900105).root);
        ItemTipsPanel tips = Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel);
        Assert.Equal("confession_1", tips.transform.Find("root/itemarea/button/button_2_2/Label").GetComponent<UILabel>().text);
        Economy.Click(tips, "root/itemarea/button/button_2_2");
        SelectFriendPanel choose = SocialJobTests.Opened<SelectFriendPanel>(UIPath.SelectFriendPanel);
        Economy.Click(choose, "scrollView/friendList/0/cb");
        TestGame.Click(choose.OKBtn.gameObject);
        string path = FriendManager.GetConfessionUIPath(FriendManager.NormalConfessionCardId);
        write = SocialJobTests.Opened<BasePanel>(path).transform;
        write.Find("MsgInput").GetComponent<UIInput>().value = "with this card";
        TestGame.Click(write.Find("SendBtn").gameObject);
        SocialJobTests.Closed(path);
        Assert.Equal("with this card", confess.msg);
        Economy.Click(tips, "m_Exit");
        Economy.Back(bag);
        Economy.Closed(UIPath.BagPanel);
        Economy.CloseRightMenu();

        RLSAnswerConfessReq answer = null;
        TestGame.Server.AddToAnswers<RLSAnswerConfessReq, RLSAnswerConfessResp>((req, resp) => answer = req);
        TestGame.Server.Push(new RLSConfessNoti { confesserID = 20022, confesserName = "Cy", confesseeID = RoleManager.instance.RoleId, confessIDCard = FriendManager.NormalConfessionCardId, msg = "me too" });
        path = FriendManager.GetLoverConfessionConfirmUIPath(FriendManager.NormalConfessionCardId);
        TestGame.Click(SocialJobTests.Opened<BasePanel>(path).transform.Find("RefuseBtn").gameObject);
        SocialJobTests.Closed(path);
        Assert.Equal(AnswerResultType.ANSWER_RESULT_TYPE_NO, answer.confessResult);
    }

    // A wedding invitation in the bag (item.xml's item of the wedding type): its tips' use makes a
    // wedding room with it (the server's answer is the room made), the game enters it and the
    // wedding room panel opens; its chat box's filter button opens the chat filter, which its close
    // button closes; the room's close button leaves it for the world map.
    [Fact]
    public void PlayerMakesAWeddingRoomFromTheBag()
    {
        TestGame.LogIn();
        Economy.CloseHints();
        PutInBag(209, 900106);
        COSCreateRoomReq made = null;
        TestGame.Server.AddToAnswers<COSCreateRoomReq, COSCreateRoomResp>((req, resp) => made = req);
        Economy.RightMenu("Item1/Bag");
        BagPanel bag = Economy.Opened<BagPanel>(UIPath.BagPanel);
        Economy.Click(bag, "bag/goods/bg/toptype/type/" + ((int)BagGroupType.Item + 1));
        TestGame.Click(bag.m_ItemsList.GetComponentsInChildren<ItemItem>().First(r => UserData.Get(r.root).obj is ulong id && id == 900106).root);
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_2_1");
        WeddingWaitingRoomPanel room = SocialJobTests.Opened<WeddingWaitingRoomPanel>(UIPath.WeddingWaitingRoomPanel);
        Assert.Equal(RoomType.wedding, made.roomtype);
        Assert.Equal(new[] { 209 }, made.arrWedItemID);
        Assert.True(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo is WeddingRoomInfo);
        TestGame.Click(room.transform.Find("ChatBox/FilterBtn").gameObject);
        TestGame.Click(SocialJobTests.Opened<ChatFilterPanel>(UIPath.ChatFilterPanel).transform.Find("CloseBtn").gameObject);
        SocialJobTests.Closed(UIPath.ChatFilterPanel);
        TestGame.Click(room.transform.Find("CloseBtn").gameObject);
        TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap, "the world map");
    }

    // A friend's confession arrives (the server's push): the answer panel of its card opens with
    // who confessed and the words; yes answers it and closes the panel.
    [Fact]
    public void PlayerAnswersAConfession()
    {
        TestGame.LogIn();
        Economy.CloseHints();
        RLSAnswerConfessReq answer = null;
        TestGame.Server.AddToAnswers<RLSAnswerConfessReq, RLSAnswerConfessResp>((req, resp) => answer = req);
        TestGame.Server.Push(new RLSConfessNoti
        {
            confesserID = 20002, confesserName = "Cy", confesseeID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
            confessIDCard = FriendManager.NormalConfessionCardId, msg = "be my partner",
        });
        string path = FriendManager.GetLoverConfessionConfirmUIPath(FriendManager.NormalConfessionCardId);
        Transform panel = SocialJobTests.Opened<BasePanel>(path).transform;
        Assert.Equal("Cy", panel.Find("NameLabel").GetComponent<UILabel>().text);
        Assert.Equal("be my partner", panel.Find("MsgLabel").GetComponent<UILabel>().text);
        TestGame.Click(panel.Find("AcceptBtn").gameObject);
        SocialJobTests.Closed(path);
        Assert.Equal(20002, answer.confesserID);
        Assert.Equal(AnswerResultType.ANSWER_RESULT_TYPE_YES, answer.confessResult);
    }
}
