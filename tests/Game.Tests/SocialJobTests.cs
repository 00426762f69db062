using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The social jobs after the log-in job, against the stand-in game server: chat, friends, mail and
// guild, each from the user's action to what the user sees once the server has answered.
[Collection("player loop")]
public class SocialJobTests
{
    // The world map's widget named name.
    public static GameObject OnMap(string name)
    {
        TestGame.RunUntil(() => TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel) != null, "the world map");
        PlayerLoop.RunFrame();
        return GameUtils.FindGameObjectInChildrenByName(TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel).gameObject, name);
    }

    // A tap on the world map's building, once the map's scene is in and no widget (a toast) lies
    // over the building.
    public static void TapBuilding(WorldMapView.BuildingType building)
    {
        WorldMapView map = null;
        TestGame.RunUntil(() => (map = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>()) != null, "the world map's scene");
        TestGame.RunUntil(() => !UICamera.Raycast(map.ViewCamera.WorldToScreenPoint(map.GetBuildingID(building).transform.position)), "the building clear");
        TestGame.TapBuilding(building);
    }

    // The chat panel, opened with the world map's chat button.
    public static FullScreenChatPanel OpenChat()
    {
        if (TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) != null) CloseChat();
        TestGame.Click(OnMap("ChatBtn"));
        TestGame.RunUntil(() => TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) != null, "the chat panel");
        FullScreenChatPanel chat = TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel);
        TestGame.RunUntil(() => chat.dropDownList.SelectedIndex >= 0, "the chat panel started");
        return chat;
    }

    // What the user typed last, as the last-message button puts it back in the input.
    public static string LastSent(FullScreenChatPanel chat)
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

    public static void CloseChat()
    {
        TestGame.Click(TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel).transform.Find("CloseBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) == null, "the chat panel closed");
    }

    // The shown row of the private roles' strip that stands for roleId.
    public static Transform RowOf(UIWrapContentEx roles, long roleId)
    {
        foreach (Transform row in roles.transform)
            if (row.gameObject.activeSelf && UIEventListener.Get(row.gameObject).parameter is PrivateChatRoleVO vo && vo.roleId == roleId)
                return row;
        return null;
    }

    // The first toast whose text is text, once shown.
    public static void Toast(string text)
    {
        TestGame.RunUntil(() =>
        {
            MessagePanel toasts = TestGame.Panel<MessagePanel>(UIPath.MessagePanel);
            return toasts != null && toasts.table.GetComponentsInChildren<UILabel>().Any(l => l.text == text);
        }, "the toast " + text);
    }

    public static T Opened<T>(string path) where T : Component
    {
        TestGame.RunUntil(() => TestGame.Panel<T>(path) != null, path);
        PlayerLoop.RunFrame();
        return TestGame.Panel<T>(path);
    }

    public static void Closed(string path)
    {
        TestGame.RunUntil(() => !SingletonBehaviour<UIManager>.instance.IsPanelActive(path), path + " closed");
    }

    // The friend building opens the friends panel; its add-friend button the search, which lists
    // the players the server recommends; a name typed and searched keeps Cy, whose add button asks
    // Cy to be a friend. Cy agrees (the server's push); Cy's row in the friend list, then the
    // gift button, offer the gifts: a rose is sent to Cy. Cy's message, read on Cy's row, is gone
    // once the clear-chat button's question is answered OK. The rose's send button in the bag
    // lists the friends to pick (the list's close button leaves it), Cy with the name and level of
    // the server's friend info; Cy picked, the rose goes to Cy.
    [Fact]
    public void PlayerFindsAFriendBySearchAddsAndGivesAGift()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RLSGetSystemRecommendPlayerResp>(resp =>
        {
            resp.recommendFriendList.Add(new RecommendInfo { roleID = 20021, roleName = "Bo", level = 3 });
            resp.recommendFriendList.Add(new RecommendInfo { roleID = 20022, roleName = "Cy", level = 5 });
        });
        LoveJobTests.PutInBag(401, 900104);
        TapBuilding(WorldMapView.BuildingType.Friend);
        FriendPanel friends = Opened<FriendPanel>(UIPath.FriendPanel);
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(friends.gameObject, "AddFriend"));
        SearchFriend search = Opened<SearchFriend>(UIPath.SearchFriendPanel);
        Transform first = search.wrap.transform.Find("0"), second = search.wrap.transform.Find("1");
        TestGame.RunUntil(() => second.gameObject.activeSelf, "the recommended players");
        search.searchInput.value = "Cy";
        TestGame.Click(search.searchBtn.gameObject);
        TestGame.RunUntil(() => !second.gameObject.activeSelf, "the search's one player");
        Assert.Equal("Cy", first.Find("RoleName").GetComponent<UILabel>().text);
        TestGame.Click(first.Find("AddBtn").gameObject);
        Toast(Singleton<StringTableReader>.instance.GetItem("success_friend_apply"));
        TestGame.Click(search.transform.Find("CloseBtn").gameObject);
        Closed(UIPath.SearchFriendPanel);

        TestGame.Server.AddToAnswers<RLSGetFriendInfoResp>(resp => resp.friendInfo.ForEach(f => { f.friendName = "Cy"; f.level = 5; }));
        TestGame.Server.Push(new RLSAddFriendFinishNoti
        {
            answerAddFriend = AnswerResultType.AnswerResultType_Agree, adderID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
            addeeID = 20022, addeeName = "Cy",
        });
        GameObject cy = null;
        TestGame.RunUntil(() => (cy = friends.friendList.grid.transform.Cast<Transform>().Select(t => t.gameObject)
            .FirstOrDefault(row => row.activeSelf && UserData.Get(row).obj is RelationVO vo && vo.RoleId == 20022)) != null, "Cy in the friend list");
        TestGame.Click(cy);
        TestGame.Server.Push(new CHSChatNoti
        {
            chatType = RALSAVO.ChatType.ChatType_RoleChat, content = "thanks",
            srcRoleInfo = new ChatRoleInfo { roleID = 20022, rolename = "Cy" }, dstRoleInfo = new ChatRoleInfo { roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId },
        });
        TestGame.RunUntil(() => friends.chatTable.GetComponentsInChildren<ChatBox>().Length == 1, "Cy's message");
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(friends.gameObject, "ClearChatBtn"));
        Economy.AnswerBox("OKBtn");
        Assert.Empty(friends.chatTable.GetComponentsInChildren<ChatBox>());
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(friends.gameObject, "AddIntimacy"));
        SelectItemsPanel gifts = Opened<SelectItemsPanel>(UIPath.SelectItemsPanel);
        Transform rose = gifts.m_DonateList.transform.Find("0");
        Assert.Equal("Rose", rose.Find("nameLabel").GetComponent<UILabel>().text);
        Assert.Equal("1", rose.Find("inputbk/selectCount").GetComponent<UILabel>().text);
        TestGame.Click(gifts.OKBtn.gameObject);
        Toast(Singleton<StringTableReader>.instance.GetItem("send_ok"));
        Closed(UIPath.SelectItemsPanel);
        TestGame.Click(friends.transform.Find("CloseBtn").gameObject);
        Closed(UIPath.FriendPanel);

        long sentTo = 0;
        TestGame.Server.AddToAnswers<RLSSendGiftToFriendReq, RLSSendGiftToFriendResp>((req, resp) => sentTo = req.friendID);
        Economy.RightMenu("Item1/Bag");
        BagPanel bag = Opened<BagPanel>(UIPath.BagPanel);
        Economy.Click(bag, "bag/goods/bg/toptype/type/" + ((int)BagGroupType.Item + 1));
        TestGame.Click(bag.m_ItemsList.GetComponentsInChildren<ItemItem>().First(r => UserData.Get(r.root).obj is ulong id && id == 900104).root);
        Economy.Click(Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_2_2");
        TestGame.Click(Opened<SelectFriendPanel>(UIPath.SelectFriendPanel).transform.Find("CloseBtn").gameObject);
        Closed(UIPath.SelectFriendPanel);
        Economy.Click(TestGame.Panel<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_2_2");
        SelectFriendPanel pick = Opened<SelectFriendPanel>(UIPath.SelectFriendPanel);
        Transform row = pick.friendList.GetComponentsInChildren<UILabel>().First(l => l.name == "name" && l.text == "Cy").transform.parent;
        Assert.Equal("LV.5", row.Find("level").GetComponent<UILabel>().text);
        TestGame.Click(row.Find("cb").gameObject);
        TestGame.Click(pick.OKBtn.gameObject);
        TestGame.RunUntil(() => sentTo == 20022, "the rose sent to Cy");
        Closed(UIPath.SelectFriendPanel);
        Economy.Click(TestGame.Panel<ItemTipsPanel>(UIPath.ItemTipsPanel), "m_Exit");
        Economy.Back(bag);
        Closed(UIPath.BagPanel);
        Economy.CloseRightMenu();
    }

    // A new mail with an attachment reaches the inbox (the server's push and data); the world
    // map's mail button opens the mail panel with its row, unread; the row opens the mail (read
    // now), its collect button collects the attachment: the reward view shows it and the row's
    // attachment is gone; the open mail's close button hides it.
    [Fact]
    public void PlayerOpensAMailAndCollectsItFromItsRow()
    {
        TestGame.LogIn();
        MailDetail welcome = new MailDetail
        {
            nMailID = 7001, mailType = MailType.MailType_System, szTitle = "Welcome", szContent = "A gift for you",
            arrItemBase = { new ItemBase { nItemID = 208, nQuantity = 2 } },
        };
        TestGame.Server.AddToAnswers<PDBGetMailListResp>(resp => resp.arrMailList.Add(welcome));
        TestGame.Server.AddToAnswers<PDBGetMailDetailResp>(resp =>
        {
            resp.stMailDetail = new MailDetail { nMailID = 7001, mailType = MailType.MailType_System, szTitle = "Welcome", szContent = "A gift for you", bBeRead = true };
            resp.stMailDetail.arrItemBase.Add(new ItemBase { nItemID = 208, nQuantity = 2 });
        });
        TestGame.Server.Push(new PDBMailUpdateNoti { arrMailList = { new MailDetail { nMailID = 7001, mailType = MailType.MailType_System } } });
        TestGame.RunUntil(() => ChatManager.instance.GetAllMails().Length == 1, "the mail list");
        Assert.Equal(1, RedpointProxy.instance.GetPointNum(2));

        TestGame.Click(OnMap("MailBtn"));
        MailPanel mails = Opened<MailPanel>(UIPath.MailPanel);
        Transform row = mails.wrap.transform.Find("0/dragItem");
        Assert.Equal("Welcome", row.Find("TitleLabel").GetComponent<UILabel>().text);
        Assert.Equal("unreadMail", row.Find("readedState").GetComponent<UISprite>().spriteName);
        TestGame.Click(row.gameObject);
        Assert.Equal("A gift for you", mails.ContentLabel.text);
        TestGame.RunUntil(() => row.Find("readedState").GetComponent<UISprite>().spriteName == "readedMail", "the mail read");
        Assert.True(row.Find("ItemBg").gameObject.activeSelf);
        TestGame.Click(row.Find("GetBtn").gameObject);
        RewardGiftView reward = Opened<RewardGiftView>(UIPath.RewardGiftView);
        TestGame.RunUntil(() => !row.Find("ItemBg").gameObject.activeSelf, "the attachment collected");
        Assert.Equal(0, RedpointProxy.instance.GetPointNum(2));
        TestGame.Click(reward.transform.Find("root/bg/Sprite").gameObject);
        Assert.True(mails.mailContentPanel.activeSelf);
        TestGame.Click(mails.mailContentPanel.transform.Find("CloseBtn").gameObject);
        Assert.False(mails.mailContentPanel.activeSelf);
        TestGame.Click(mails.transform.Find("CloseBtn").gameObject);
        Closed(UIPath.MailPanel);
    }

    // Fay asks to be a friend (the server's push): the friends panel's requests button lists Fay's
    // row, whose accept answers Fay; no request is left.
    [Fact]
    public void PlayerAcceptsAFriendRequestFromItsRow()
    {
        TestGame.LogIn();
        RLSAnswerAddFriendReq answer = null;
        TestGame.Server.AddToAnswers<RLSAnswerAddFriendReq, RLSAnswerAddFriendResp>((req, resp) => answer = req);
        TestGame.Server.Push(new RLSAddFriendNoti { adderID = 20361, adderName = "Fay" });
        TestGame.RunUntil(() => FriendManager.instance.AddFriendRecords.Length == 1, "Fay's request");
        TapBuilding(WorldMapView.BuildingType.Friend);
        FriendPanel friends = Opened<FriendPanel>(UIPath.FriendPanel);
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(friends.gameObject, "PersonalSpace"));
        AddFriendRecordPanel requests = Opened<AddFriendRecordPanel>(UIPath.AddFriendRecordPanel);
        Transform row = requests.wrap.transform.Find("0");
        Assert.Equal("Fay", row.Find("RoleName").GetComponent<UILabel>().text);
        TestGame.Click(row.Find("AcceptBtn").gameObject);
        TestGame.RunUntil(() => answer != null && requests.stackView.transform.Find("Empty").gameObject.activeSelf, "Fay answered");
        Assert.Equal((20361, AnswerResultType.ART_ACCEPT), (answer.adderID, answer.answerAddFriend));
        // The relations' reload that the panel's opening asked for (answered before Fay's) keeps KIKI's one row.
        Assert.Single(friends.playmateList.grid.transform.Cast<Transform>(), t => t.gameObject.activeSelf
            && UserData.Get(t.gameObject).obj is SystemNPC { npcType: SystemNPC.NPCType.KIKI });
        TestGame.Click(requests.transform.Find("CloseBtn").gameObject);
        Closed(UIPath.AddFriendRecordPanel);
        TestGame.Click(friends.transform.Find("CloseBtn").gameObject);
        Closed(UIPath.FriendPanel);
    }

    // The server's one guild, Stars, with two members (Cy and the player, once in it).
    static void GuildOnTheServer()
    {
        GuildInfo stars = new GuildInfo { guildID = 301, guildName = "Stars", guildLevel = 2, memberNum = 2, memContain = 30, masterName = "Cy", declaration = "Dance every day" };
        TestGame.Server.AddToAnswers<RLSGetGuildCountResp>(resp => resp.guildCount = 1);
        TestGame.Server.AddToAnswers<RLSGetGuildInfoListResp>(resp => resp.guildInfoList.Add(stars));
        TestGame.Server.AddToAnswers<RLSFindGuildResp>(resp => { resp.guildInfo = stars; resp.rank = 1; });
        TestGame.Server.AddToAnswers<RLSGetRoleGuildInfoResp>(resp => { if (resp.guildInfo != null) resp.guildInfo = stars; });
        TestGame.Server.AddToAnswers<RLSGetGuildMemberInfoListResp>(resp =>
        {
            foreach (long id in new long[] { 20022, SingletonMonoBehaviour<RoleManager>.instance.RoleId })
                resp.memberInfoList.Add(new GuildMemberInfo { roleID = id, guildID = 301, totalWealth = (uint)id % 100, genInfo = new RoleGeneralInfo { stRolePublicInfo = new RolePublicInfo { nRoleID = id, nLevel = 5 } } });
        });
    }

    // The guild building's join panel, its guild list shown.
    static JoinGuildPanel JoinPanel()
    {
        TapBuilding(WorldMapView.BuildingType.Guild);
        JoinGuildPanel join = Opened<JoinGuildPanel>(UIPath.JoinGuildPanel);
        TestGame.RunUntil(() => join.m_GuildList.transform.Find("0/name").GetComponent<UILabel>().text == "Stars", "the guild list");
        return join;
    }

    // Joined the server's guild from the guild building: its panel.
    public static GuildPanel JoinAGuild()
    {
        GuildOnTheServer();
        TestGame.Click(JoinPanel().m_AutoJoin);
        return Opened<GuildPanel>(UIPath.GuildPanel);
    }

    // The member list's leave button, confirmed: the guild panel closes, the player is in none.
    public static void LeaveTheGuild(GuildPanel guild)
    {
        TestGame.Click(guild.transform.Find("root/page_tab/member").gameObject);
        TestGame.Click(guild.memberList.m_Leave);
        TestGame.Click(Opened<MessageBoxPanel>(UIPath.MessageBox).transform.Find("OKBtn").gameObject);
        Closed(UIPath.GuildPanel);
        Assert.Null(Singleton<GuildProxy>.instance.myGuildInfo);
        TestGame.Server.AddToAnswers<RLSGetRoleGuildInfoResp>(resp => { });
    }

    // The guild building, for a player in no guild, opens the join panel with the server's
    // guilds; their id typed on the number board that the search box opens and searched keeps the
    // one guild; joined, the guild panel shows it on its info tab with its members, and the member
    // tab lists them; then the player leaves it.
    [Fact]
    public void PlayerSearchesJoinsAndLeavesAGuildSeeingItsTabsAndMembers()
    {
        TestGame.LogIn();
        GuildOnTheServer();
        JoinGuildPanel join = JoinPanel();
        Transform row = join.m_GuildList.transform.Find("0");
        TestGame.Click(join.m_Input.gameObject);
        NumberBoardPanel board = Opened<NumberBoardPanel>(UIPath.NumberBoardPanel);
        foreach (string key in new[] { "3", "0", "1", "ok" })
            Economy.Click(board, "bk/grid/" + key);
        TestGame.Click(join.m_Search);
        TestGame.RunUntil(() => !join.m_GuildList.transform.Find("1").gameObject.activeSelf && row.Find("rank").GetComponent<UILabel>().text == "1", "the guild found");
        TestGame.Click(row.gameObject);
        Assert.Equal("Dance every day", join.m_DeclTag.text);
        TestGame.Click(join.m_AutoJoin);

        GuildPanel guild = Opened<GuildPanel>(UIPath.GuildPanel);
        Assert.Null(TestGame.Panel<JoinGuildPanel>(UIPath.JoinGuildPanel));
        TestGame.RunUntil(() => guild.infoPage.m_NameX.text == "Stars", "the guild's info");
        Transform info = guild.infoPage.m_MemberList.transform;
        Assert.True(info.Find("1").gameObject.activeSelf && !info.Find("2").gameObject.activeSelf);
        Assert.Equal("5", info.Find("0/level").GetComponent<UILabel>().text);
        TestGame.Click(guild.transform.Find("root/page_tab/member").gameObject);
        Assert.True(guild.memberList.gameObject.activeInHierarchy && !guild.infoPage.gameObject.activeSelf);
        Transform members = guild.memberList.m_MemberList.transform;
        TestGame.RunUntil(() => members.Find("1").gameObject.activeSelf && !members.Find("2").gameObject.activeSelf, "the member list");
        LeaveTheGuild(guild);
    }

    // A guild searched on the join panel of two guilds, the panel left and opened again: both
    // guilds are listed again, not the search's one row.
    [Fact]
    public void PlayerReopensTheJoinPanelAfterASearchAndSeesAllGuilds()
    {
        TestGame.LogIn();
        GuildOnTheServer();
        TestGame.Server.AddToAnswers<RLSGetGuildCountResp>(resp => resp.guildCount = 2);
        TestGame.Server.AddToAnswers<RLSGetGuildInfoListResp>(resp => resp.guildInfoList.AddRange(new[] { new GuildInfo { guildID = 301, guildName = "Stars" }, new GuildInfo { guildID = 302, guildName = "Moon" } }));
        JoinGuildPanel join = JoinPanel();
        TestGame.Click(join.m_Input.gameObject);
        NumberBoardPanel board = Opened<NumberBoardPanel>(UIPath.NumberBoardPanel);
        foreach (string key in new[] { "3", "0", "1", "ok" })
            Economy.Click(board, "bk/grid/" + key);
        TestGame.Click(join.m_Search);
        TestGame.RunUntil(() => !join.m_GuildList.transform.Find("1").gameObject.activeSelf, "the guild found");
        TestGame.Click(join.m_Exit);
        Closed(UIPath.JoinGuildPanel);

        join = JoinPanel();
        Transform list = join.m_GuildList.transform;
        TestGame.RunUntil(() => list.Find("1").gameObject.activeSelf && list.Find("1/name").GetComponent<UILabel>().text == "Moon", "both guilds");
        TestGame.Click(join.m_Exit);
        GuildOnTheServer();
    }

    // Created from the guild building's join panel, a name and a motto, OK: its panel.
    public static GuildPanel CreateAGuild()
    {
        TapBuilding(WorldMapView.BuildingType.Guild);
        TestGame.Click(Opened<JoinGuildPanel>(UIPath.JoinGuildPanel).m_Create);
        CreateGuildPanel create = Opened<CreateGuildPanel>(UIPath.CreateGuildPanel);
        create.m_NameInput.value = "Dancers";
        create.m_Declaration.value = "We dance";
        TestGame.Click(create.m_OK);
        return Opened<GuildPanel>(UIPath.GuildPanel);
    }

    // Create on the join-guild panel, a name and a motto, OK: the create panels close, the guild
    // panel opens and the player's guild is the one created; then the player leaves it.
    [Fact]
    public void PlayerCreatesAGuildAndIsInIt()
    {
        TestGame.LogIn();
        GuildPanel guild = CreateAGuild();
        Assert.Null(TestGame.Panel<CreateGuildPanel>(UIPath.CreateGuildPanel));
        Assert.Null(TestGame.Panel<JoinGuildPanel>(UIPath.JoinGuildPanel));
        TestGame.RunUntil(() => guild.infoPage.m_NameX.text == "Dancers", "the guild's info");
        LeaveTheGuild(guild);
    }
}
