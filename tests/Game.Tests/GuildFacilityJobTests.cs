using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The guild's facility page, its donation and the medals worn (the guild's emblem, the couple
// keepsake's badge), against the stand-in game server: each from the user's clicks to what the
// page shows once the server has answered.
[Collection("player loop")]
public class GuildFacilityJobTests
{
    static string Text(Component panel, string path)
    {
        return panel.transform.Find(path).GetComponent<UILabel>().text;
    }

    // A created guild's facility page: its donate button opens the donate panel with the donation
    // table's rows; a rose's count raised twice and the speakers' typed on the number board (3)
    // show the wealth they give of the day's limit; confirmed, the donation reaches the server and
    // the panel shows the day's donation from the answer, the counts back at 0; its exit closes it.
    [Fact]
    public void PlayerDonatesFromTheFacilityPage()
    {
        TestGame.LogIn();
        string donated = null;
        TestGame.Server.AddToAnswers<RLSDonateReq, RLSDonateResp>((req, resp) =>
        {
            donated = string.Join(" ", req.donateItemList.Select(i => i.nItemID + "x" + i.nQuantity));
            resp.nWealth = 20;
        });
        GuildPanel guild = SocialJobTests.CreateAGuild();
        TestGame.Click(guild.transform.Find("root/page_tab/facility").gameObject);
        TestGame.Click(guild.facilitypage.m_Donate);
        DonatePanel donate = SocialJobTests.Opened<DonatePanel>(UIPath.DonatePanel);
        Assert.Equal("Rose", Text(donate, "m_DonateList/0/name"));
        Economy.Click(donate, "m_DonateList/0/add");
        Economy.Click(donate, "m_DonateList/0/add");
        Economy.Click(donate, "m_DonateList/1/inputbk");
        NumberBoardPanel board = SocialJobTests.Opened<NumberBoardPanel>(UIPath.NumberBoardPanel);
        Economy.Click(board, "bk/grid/3");
        Economy.Click(board, "bk/grid/ok");
        Assert.Equal("3", Text(donate, "m_DonateList/1/inputbk/count"));
        Assert.Equal("35/100", donate.barlbl.text);

        TestGame.Click(donate.m_Conform);
        TestGame.RunUntil(() => donate.barlbl.text == "20/100", "the donation's answer");
        Assert.Equal("401x2 208x3", donated);
        Assert.Equal("0", Text(donate, "m_DonateList/0/inputbk/count"));
        TestGame.Click(donate.m_Exit);
        SocialJobTests.Closed(UIPath.DonatePanel);
        SocialJobTests.LeaveTheGuild(guild);
    }

    // The facility page's buttons: the guild stone's buy box (its name and price), the guild
    // money's rules, the facility's level and wealth, the guild store.
    [Fact]
    public void FacilityPageButtonsOpenTheirPanels()
    {
        TestGame.LogIn();
        GuildPanel guild = SocialJobTests.CreateAGuild();
        TestGame.Click(guild.transform.Find("root/page_tab/facility").gameObject);
        GuildFacilityPage facility = guild.facilitypage;
        TestGame.Click(facility.m_Buystone);
        GuildBuyPanel buy = SocialJobTests.Opened<GuildBuyPanel>(UIPath.GuildBuyPanel);
        Assert.Equal("Guild stone", buy.m_ttl.text);
        Assert.Equal("10", Text(buy, "root/buyBtn/LabelCount"));
        Economy.Click(buy, "root/Close");
        TestGame.Click(facility.m_TmoneyDetail);
        CommonRulePanel rules = SocialJobTests.Opened<CommonRulePanel>(UIPath.CommonRulePanel);
        Assert.Equal("Guild money", rules.m_Title.text);
        TestGame.Click(rules.m_Exit);
        TestGame.Click(facility.btn1);
        GuildFacilitiesUp up = SocialJobTests.Opened<GuildFacilitiesUp>(UIPath.GuildFacilitiesUp);
        Assert.Equal("Lv.1", up.ttl.text);
        Assert.Equal("0/1000", up.barlbl.text);
        TestGame.Click(up.ok);
        TestGame.Click(facility.btnStore);
        StoreSpecPanel store = SocialJobTests.Opened<StoreSpecPanel>(UIPath.StoreSpecPanel);
        Assert.Equal("GuildStore", Text(store, "m_TopMenu/TopMenu/dialogNameLabel"));
        Economy.Back(store);
        SocialJobTests.LeaveTheGuild(guild);
    }

    // The chief's emblem edit on the manage page asks for the guild's medals and lists them; the
    // second chosen and confirmed is set and becomes the guild's medal.
    [Fact]
    public void ChiefWearsAGuildMedalAsTheEmblem()
    {
        TestGame.LogIn();
        int set = 0;
        TestGame.Server.AddToAnswers<RLSSetGuildMedalReq, RLSSetGuildMedalResp>((req, resp) => set = req.nMedalID);
        GuildPanel guild = SocialJobTests.CreateAGuild();
        TestGame.Click(guild.transform.Find("root/page_tab/manage").gameObject);
        TestGame.Click(guild.managepage.m_Edit);
        SelectGuildEmblemPanel emblems = SocialJobTests.Opened<SelectGuildEmblemPanel>(UIPath.SelectGuildEmblemPanel);
        Assert.Equal(3, emblems.normalList.datas.Count);
        Economy.Click(emblems, "normalList/grid/1");
        Economy.Click(emblems, "OkBtn");
        SocialJobTests.Closed(UIPath.SelectGuildEmblemPanel);
        TestGame.RunUntil(() => Singleton<GuildProxy>.instance.myGuildInfo.guildMedal == 2, "the guild's new medal");
        Assert.Equal(2, set);
        SocialJobTests.LeaveTheGuild(guild);
    }

    // With a lover (the server's, once a confession is agreed), the own profile's lover tab's
    // keepsake button shows the badges; the first's wear button chooses its effect, and the
    // server's push shows it worn (take-off). The lover is then gone again.
    [Fact]
    public void PlayerWearsAKeepsakeBadge()
    {
        TestGame.LogIn();
        long me = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        int chosen = -1;
        TestGame.Server.AddToAnswers<RLSChooseKeepsakeSEReq, RLSChooseKeepsakeSEResp>((req, resp) => chosen = req.nSEID);
        TestGame.Server.AddToAnswers<RLSGetLoverInfoReq, RLSGetLoverInfoResp>((req, resp) => resp.loverInfo = req.roleID != me ? null : new LoverInfo
        {
            loverID = 20041, loverLevel = 1, nKeepsakeLevel = 2, loverFrindship = new FriendInfo { friendID = 20041, friendName = "Hal", gender = Gender.GENDER_MALE },
        });
        RLSConfessResultNoti agreed = new RLSConfessResultNoti { confesserID = 20051, confesseeID = 20052, confessResult = AnswerResultType.AnswerResultType_Agree };
        TestGame.Server.Push(agreed);
        TestGame.RunUntil(() => SingletonMonoBehaviour<FriendManager>.instance.lover != null, "the lover");

        Economy.RightMenu("Item/MyInfoBtn");
        BasePanel profile = Economy.Opened<BasePanel>(UIPath.MyRoleInfoPanel);
        Economy.Click(profile, "toggleGroup/Lover");
        Economy.Click(profile, "InfoPanel/root/lover/RoleLoverInfoPanel/viewStack/lover/btn/LoveTokenBtn");
        Transform badge = profile.transform.Find("InfoPanel/root/loveToken/LoveTokenPanel/badgeGrid/0");
        TestGame.RunUntil(() => badge.gameObject.activeInHierarchy && badge.Find("adornBtn").gameObject.activeSelf, "the first badge to wear");
        Assert.Equal("Hearts", Text(badge, "nameLabel"));
        TestGame.Click(badge.Find("adornBtn").gameObject);
        TestGame.RunUntil(() => badge.Find("takeOffBtn").gameObject.activeSelf && !badge.Find("adornBtn").gameObject.activeSelf, "the badge worn");
        Assert.Equal(1, chosen);
        Economy.Click(profile, "CloseBtn");
        Economy.Closed(UIPath.MyRoleInfoPanel);

        TestGame.Server.AddToAnswers<RLSGetLoverInfoResp>(resp => { });
        TestGame.Server.Push(agreed);
        TestGame.RunUntil(() => SingletonMonoBehaviour<FriendManager>.instance.lover == null, "no lover");
        TestGame.Server.Push(new RLSDeleteFriendNoti { deleterID = me, deleteeID = 20041, type = FriendType.FriendType_Lover });
    }
}
