using System.Collections.Generic;
using RALSAVO;
using UnityEngine;
using Xunit;

// The profile jobs from the world map against the stand-in server: the own profile from the right
// menu, another player's from the rank board.
[Collection("player loop")]
public class ProfileJobTests
{
    static void Click(string panel, string widget)
    {
        Economy.Click(Economy.Opened<BasePanel>(panel), widget);
    }

    // Job 42: after a visit to the mission lobby, the right menu's my-info entry opens the own profile. A sign typed into its sign
    // box, the birthday picker's date (opened on 1970-01-01, its year, month and day wheels dragged) and
    // the city picker's city (address.xml, its city wheel dragged a row) are each confirmed and reach the server; the skill
    // list's learn button (gameSkill.xml's skill), confirmed with the box's OK, learns the skill.
    [Fact]
    public void OwnProfileSignBirthdayCityAndSkillFromTheMenu()
    {
        TestGame.LogIn();
        var sent = new List<string>();
        TestGame.Server.AddToAnswers<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>((req, resp) =>
        {
            sent.Add(req.szWord + req.nCity);
            sent.Add("birthday " + DateTimeUtils.UnixTimestampToDateTime(req.nBirthday).ToString("yyyy-MM-dd"));
        });
        TestGame.Server.AddToAnswers<TSKPlayerActionReq, TSKPlayerActionResp>((req, resp) => sent.Add(req.actionType.ToString()));
        TestGame.Server.AddToAnswers<PDBLearnSkillReq, PDBLearnSkillResp>((req, resp) => sent.Add("learn " + ((int)req.skillID).ToString("x8")));
        Economy.CloseHints();
        // A visit to the mission lobby first (its stages' slide-in holds every scroll view's drag).
        SocialJobTests.TapBuilding(WorldMapView.BuildingType.Adventure);
        Economy.Click(Economy.Opened<MissionLobbyPanel>(UIPath.MissionLobbyPanel), "TopMenu/TopMenu/BackBtn");
        Economy.Closed(UIPath.MissionLobbyPanel);
        Economy.RightMenu("Item/MyInfoBtn");
        const string info = "InfoPanel/root/BaseRoleInfoPanel/";

        Click(UIPath.MyRoleInfoPanel, info + "ChangeSignBtn");
        Economy.Opened<TextInputBoxPanel>(UIPath.TextInputBoxPanel).input.value = "Steps by moonlight";
        Click(UIPath.TextInputBoxPanel, "ConfirmBtn");
        TestGame.RunUntil(() => sent.Contains("Steps by moonlight0"), "the sign sent");
        Click(UIPath.MyRoleInfoPanel, info + "ChangeBirthdayBtn");
        Transform date = Economy.Opened<SelectDatePanel>(UIPath.SelectDatePanel).transform;
        Assert.Equal("1月", date.Find("monthScroll/monthWrap/0/label").GetComponent<UILabel>().text);
        Assert.Equal("1日", date.Find("dayScroll/dayWrap/0/label").GetComponent<UILabel>().text);
        ScreenConsole.Drag(date.Find("yearScroll/yearWrap/0").gameObject, new Vector2(0f, 300f));
        PlayerLoop.RunFrame();
        ScreenConsole.Drag(date.Find("monthScroll/monthWrap/0").gameObject, new Vector2(0f, 200f));
        ScreenConsole.Drag(date.Find("dayScroll/dayWrap/0").gameObject, new Vector2(0f, 400f));
        Click(UIPath.SelectDatePanel, "ConfirmBtn");
        TestGame.RunUntil(() => sent.Contains("birthday 1973-03-05") && sent.Contains(PlayerActionDef.A_BIRTHDAY.ToString()), "the birthday sent");
        BaseRoleInfoPanel profile = TestGame.Panel<BasePanel>(UIPath.MyRoleInfoPanel).GetComponentInChildren<BaseRoleInfoPanel>();
        TestGame.RunUntil(() => profile.birthdayLabel.text == "03-05", "the birthday shown");
        Click(UIPath.MyRoleInfoPanel, info + "ChangeCityBtn");
        Transform city = Economy.Opened<BasePanel>(UIPath.SelectAddressPanel).transform;
        Assert.Equal("Harbour Town", city.Find("regionScroll/regionWrap/0/label").GetComponent<UILabel>().text);
        ScreenConsole.Drag(city.Find("regionScroll/regionWrap/0").gameObject, new Vector2(0f, 100f));
        Click(UIPath.SelectAddressPanel, "ConfirmBtn");
        TestGame.RunUntil(() => RoleManager.instance.myPlayerData.privateInfo.address == "Hill Town", "the city set");
        Assert.Contains("102", sent);

        Transform skill = Economy.Opened<BasePanel>(UIPath.MyRoleInfoPanel).transform.Find("InfoPanel/root/RoleSkillListPanel/wrap/0");
        Assert.Equal("Spin", skill.Find("SkillName").GetComponent<UILabel>().text);
        TestGame.Click(skill.Find("AddBtn").gameObject);
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => RoleManager.instance.myPlayerData.publicInfo.GetSkill(0x01000001) != null, "the skill learnt");
        Assert.Contains("learn 01000001", sent);
        Click(UIPath.MyRoleInfoPanel, "CloseBtn");
        Click(UIPath.RightMenuPanel, "root/CloseBtn");
        PlayerLoop.RunFrame();
    }

    // Job 7: the own profile's sign-out label: the guest, a visitor, binds the account through the
    // SDK, and the label turns to sign-out; then a confirm box, and the SDK's account switch takes
    // the game back to the log-in screen.
    [Fact]
    public void OwnProfileBindsTheVisitorThenSignsOut()
    {
        Economy.Map();
        Economy.CloseHints();
        Economy.RightMenu("Item/MyInfoBtn");
        const string logout = "InfoPanel/root/BaseRoleInfoPanel/logoutText";
        UILabel label = Economy.Opened<BasePanel>(UIPath.MyRoleInfoPanel).transform.Find(logout).GetComponent<UILabel>();
        Assert.Equal("Bind account", label.text);
        Click(UIPath.MyRoleInfoPanel, logout);
        Assert.Equal("Sign out", label.text);
        Click(UIPath.MyRoleInfoPanel, logout);
        Assert.Equal("Sign out and switch to another account?", Economy.Opened<MessageBoxPanel>(UIPath.MessageBox).transform.Find("Content").GetComponent<UILabel>().text);
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.Login && TestGame.Panel<LoginPanel>(UIPath.LoginPanel) != null, "the log-in screen");
        StartTests.EnterAsAda();
    }

    // The own profile's first label row (an empty one, to add to) opens the label
    // picker on the own labels' tab with labelTable.xml's labels; one chosen and OK sets the
    // role's labels on the server, and the row shows it.
    [Fact]
    public void OwnProfileSetsALabel()
    {
        TestGame.LogIn();
        RLSTLSetLabelReq set = null;
        TestGame.Server.AddToAnswers<RLSTLSetLabelReq, RLSTLSetLabelResp>((req, resp) => set = req);
        Economy.CloseHints();
        Economy.RightMenu("Item/MyInfoBtn");
        Transform row = Economy.Opened<BasePanel>(UIPath.MyRoleInfoPanel).transform.Find("InfoPanel/root/BaseRoleInfoPanel/labelWrap/0");
        TestGame.RunUntil(() => row.gameObject.activeSelf, "the label rows");
        TestGame.Click(row.gameObject);
        AddLabelPanel labels = Economy.Opened<AddLabelPanel>(UIPath.AddLabelPanel);
        Assert.Equal("Music lover", labels.labelGrid.transform.Find("2/Label").GetComponent<UILabel>().text);
        Economy.Click(labels, "labelGrid/2");
        Economy.Click(labels, "root/okBtn");
        Economy.Closed(UIPath.AddLabelPanel);
        TestGame.RunUntil(() => row.Find("labelText").GetComponent<UILabel>().text == "Music lover", "the label shown");
        Assert.Equal(new uint[] { 2 }, set.myLabels);
        // The adoring tab's label set after it keeps the own labels (shown and sent).
        BaseRoleInfoPanel basic = row.GetComponentInParent<BaseRoleInfoPanel>();
        TestGame.Click(basic.leftTab.transform.Find("adoring").gameObject);
        TestGame.Click(row.gameObject);
        Economy.Click(Economy.Opened<AddLabelPanel>(UIPath.AddLabelPanel), "labelGrid/3");
        Economy.Click(Economy.Opened<AddLabelPanel>(UIPath.AddLabelPanel), "root/okBtn");
        TestGame.RunUntil(() => row.Find("labelText").GetComponent<UILabel>().text == "Gentle", "the adoring label shown");
        Assert.Equal(new uint[] { 2 }, set.myLabels);
        TestGame.Click(basic.leftTab.transform.Find("person").gameObject);
        Assert.Equal("Music lover", row.Find("labelText").GetComponent<UILabel>().text);
        Click(UIPath.MyRoleInfoPanel, "CloseBtn");
        Click(UIPath.RightMenuPanel, "root/CloseBtn");
        PlayerLoop.RunFrame();
    }

    // Job 42: a player's portrait on the rank board opens the player's card, whose first button
    // opens the player's profile with the server's name and level; its lover tab shows the
    // server's lover of the player, the lover level and value by loverValueConfig.xml, and the
    // lovers' effect.
    [Fact]
    public void AnotherPlayersProfileFromTheRankBoard()
    {
        TestGame.LogIn();
        BaseRoleInfoPanel profile = OthersProfile(20031, "Fay", new LoverInfo
        {
            loverID = 20032, totalLoverValue = 150, loverLevel = 2, loverFrindship = new FriendInfo { friendID = 20032, friendName = "Gil", gender = Gender.GENDER_MALE },
        });
        Assert.Equal("Lv.7", profile.LevelLabel.text);
        Economy.Click(TestGame.Panel<BasePanel>(UIPath.RoleInfoPanel), "toggleGroup/Lover");
        Transform lover = TestGame.Panel<BasePanel>(UIPath.RoleInfoPanel).transform.Find("InfoPanel/root/lover/RoleLoverInfoPanel");
        TestGame.RunUntil(() => lover.Find("LoverLevelLabel").GetComponent<UILabel>().text == "Lv.2", "the lover's level");
        Assert.Equal("150/300", lover.Find("LoverExpbar/Label").GetComponent<UILabel>().text);
        TestGame.RunUntil(() => System.Array.Exists(Object.FindObjectsOfType<Effect>(), e => e.name.StartsWith("lovers")), "the lovers' effect");
        CloseOthersProfile();
    }

    // The profile of a player of the rank board (its server's name, level 7 and lover), from its
    // portrait's card's first button.
    static BaseRoleInfoPanel OthersProfile(long other, string name, LoverInfo lover)
    {
        TestGame.Server.AddToAnswers<RASGetRankResp>(resp => resp.rankInfoList.Add(new RankInfoUnit
        {
            currRank = 1, showRankValue = 10, roleInfo = new RankRoleUnit { entityID = other, name = name },
        }));
        TestGame.Server.AddToAnswers<PDBGetRoleInfoReq, PDBGetRoleInfoResp>((req, resp) =>
        {
            if (!req.arrRoleID.Contains(other)) return;
            resp.arrRolePublicInfo.Add(new RolePublicInfo { nRoleID = other, szRoleName = name, nLevel = 7 });
            resp.arrRolePrivateInfo.Add(new RolePrivateInfo());
            resp.arrAvatarInfo.Add(new AvatarInfo());
        });
        TestGame.Server.AddToAnswers<RLSGetLoverInfoReq, RLSGetLoverInfoResp>((req, resp) => resp.loverInfo = req.roleID != other ? null : lover);
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");
        TestGame.TapBuilding(WorldMapView.BuildingType.Rank);
        Transform row = Economy.Opened<RankPanel>(UIPath.RankPanel).m_RoleList.transform.Find("0");
        TestGame.RunUntil(() => row.gameObject.activeSelf, "the rank row");
        TestGame.Click(row.Find("photoBg/Texture").gameObject);
        Transform card = Economy.Opened<BasePanel>(UIPath.SimpleRoleInfoPanel).transform;
        TestGame.RunUntil(() => card.Find("table/ItemRender0").gameObject.activeSelf, "the card's buttons");
        TestGame.Click(card.Find("table/ItemRender0").gameObject);
        BaseRoleInfoPanel profile = Economy.Opened<BasePanel>(UIPath.RoleInfoPanel).GetComponentInChildren<BaseRoleInfoPanel>();
        TestGame.RunUntil(() => profile.nickLabel.text == name, "the other player's profile");
        return profile;
    }

    static void CloseOthersProfile()
    {
        Economy.Click(TestGame.Panel<BasePanel>(UIPath.RoleInfoPanel), "CloseBtn");
        Economy.Closed(UIPath.RoleInfoPanel);
        TestGame.Click(TestGame.Panel<RankPanel>(UIPath.RankPanel).m_Close);
        Economy.Closed(UIPath.RankPanel);
    }

    // The own profile's buttons: an entry not open yet toasts so, the mail button opens
    // the mail; on the lover tab the keepsake button shows the keepsakes, whose back button returns
    // to the lover page, the wedding records open and close, and the lover level's help opens its rule.
    [Fact]
    public void OwnProfileButtonsAndLoverPage()
    {
        TestGame.LogIn();
        Economy.CloseHints();
        Economy.RightMenu("Item/MyInfoBtn");
        BasePanel profile = Economy.Opened<BasePanel>(UIPath.MyRoleInfoPanel);
        Click(UIPath.MyRoleInfoPanel, "InfoPanel/root/BaseRoleInfoPanel/Menu/MoreBtn");
        SocialJobTests.Toast("Not open yet");
        Click(UIPath.MyRoleInfoPanel, "InfoPanel/root/BaseRoleInfoPanel/Menu/MailBtn");
        Click(UIPath.MailPanel, "CloseBtn");
        Economy.Closed(UIPath.MailPanel);

        Click(UIPath.MyRoleInfoPanel, "toggleGroup/Lover");
        GameObject loverPage = profile.transform.Find("InfoPanel/root/lover").gameObject, keepsakes = profile.transform.Find("InfoPanel/root/loveToken").gameObject;
        Click(UIPath.MyRoleInfoPanel, "InfoPanel/root/lover/RoleLoverInfoPanel/viewStack/lover/btn/LoveTokenBtn");
        Assert.True(keepsakes.activeSelf && !loverPage.activeSelf);
        Click(UIPath.MyRoleInfoPanel, "InfoPanel/root/loveToken/BackBtn");
        Assert.True(loverPage.activeSelf && !keepsakes.activeSelf);
        Click(UIPath.MyRoleInfoPanel, "InfoPanel/root/lover/RoleLoverInfoPanel/viewStack/lover/btn/WeddingRecordBtn");
        Economy.Opened<MyWeddingRecordPanel>(UIPath.MyWeddingRecordPanel);
        Click(UIPath.MyWeddingRecordPanel, "CloseBtn");
        Economy.Closed(UIPath.MyWeddingRecordPanel);
        Click(UIPath.MyRoleInfoPanel, "InfoPanel/root/lover/RoleLoverInfoPanel/LoverTipsBtn");
        Assert.Equal("Lover level", Economy.Opened<CommonRulePanel>(UIPath.CommonRulePanel).m_Title.text);
        TestGame.Click(TestGame.Panel<CommonRulePanel>(UIPath.CommonRulePanel).m_Exit);
        Economy.Closed(UIPath.CommonRulePanel);
        Click(UIPath.MyRoleInfoPanel, "CloseBtn");
        Click(UIPath.RightMenuPanel, "root/CloseBtn");
        PlayerLoop.RunFrame();
    }

    // Another player's profile (from the rank board): its add-friend button asks the
    // server, its block label, confirmed, blocks the player and turns to unblock; on its lover tab
    // the gift button offers the gifts for the player's lover (the server's, a friend): a rose is sent.
    [Fact]
    public void AnotherPlayersProfileButtons()
    {
        TestGame.LogIn();
        const long other = 20041, hal = 20042;
        var sent = new List<string>();
        TestGame.Server.AddToAnswers<RLSAddFriendReq, RLSAddFriendResp>((req, resp) => sent.Add("friend " + req.addeeID));
        TestGame.Server.AddToAnswers<RLSAddBlackListReq, RLSAddBlackListResp>((req, resp) => sent.Add("block"));
        TestGame.Server.Push(new RLSAddFriendFinishNoti
        {
            answerAddFriend = AnswerResultType.AnswerResultType_Agree, adderID = SingletonMonoBehaviour<RoleManager>.instance.RoleId, addeeID = hal, addeeName = "Hal",
        });
        TestGame.RunUntil(() => FriendManager.instance.isFriend(hal), "Hal a friend");
        LoveJobTests.PutInBag(401, 900111);
        BaseRoleInfoPanel profile = OthersProfile(other, "Gwen", new LoverInfo
        {
            loverID = hal, loverFrindship = new FriendInfo { friendID = hal, friendName = "Hal", gender = Gender.GENDER_MALE },
        });

        const string info = "InfoPanel/root/BaseOtherRoleInfoPanel/";
        Click(UIPath.RoleInfoPanel, info + "AddFriendBtn");
        TestGame.RunUntil(() => sent.Contains("friend " + other), "the friend request sent");
        Assert.Equal("Block", profile.AddBlankListLabel.text);
        Click(UIPath.RoleInfoPanel, info + "AddBlankListLabel");
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => profile.AddBlankListLabel.text == "Unblock", "the player blocked");
        Assert.Contains("block", sent);

        Click(UIPath.RoleInfoPanel, "toggleGroup/Lover");
        TestGame.RunUntil(() => profile.loverLabel.text == "Hal", "the player's lover");
        Click(UIPath.RoleInfoPanel, "InfoPanel/root/lover/RoleLoverInfoPanel/viewStack/lover/btn/GiftBtn");
        TestGame.Click(Economy.Opened<SelectItemsPanel>(UIPath.SelectItemsPanel).OKBtn.gameObject);
        SocialJobTests.Toast(Singleton<StringTableReader>.instance.GetItem("send_ok"));
        Economy.Closed(UIPath.SelectItemsPanel);
        CloseOthersProfile();
    }
}
