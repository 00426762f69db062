using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The guild's management from its panel, for the chief of a guild the player created: the
// declaration, name and join setting; the posts and a member's post; the applications and the
// events, each to its request and the page showing the answer.
[Collection("player loop")]
public class GuildJobTests
{
    // A guild created from the guild building, its creator its chief, with the members the server
    // lists beside (member: Cy in the last post, or none): its panel on the info tab.
    static GuildPanel CreateAGuild(bool member)
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RLSGetGuildMemberInfoListResp>(resp =>
        {
            if (member)
                resp.memberInfoList.Add(new GuildMemberInfo { roleID = 903502, postIndex = 4, genInfo = new RoleGeneralInfo { stRolePublicInfo = new RolePublicInfo { nRoleID = 903502, nLevel = 3 } } });
        });
        SocialJobTests.TapBuilding(WorldMapView.BuildingType.Guild);
        TestGame.Click(SocialJobTests.Opened<JoinGuildPanel>(UIPath.JoinGuildPanel).m_Create);
        CreateGuildPanel create = SocialJobTests.Opened<CreateGuildPanel>(UIPath.CreateGuildPanel);
        create.m_NameInput.value = "Dancers";
        create.m_Declaration.value = "We dance";
        TestGame.Click(create.m_OK);
        GuildPanel guild = SocialJobTests.Opened<GuildPanel>(UIPath.GuildPanel);
        TestGame.RunUntil(() => guild.infoPage.m_Decl.text == "We dance", "the guild's info");
        return guild;
    }

    // A list's shown rows (the post and power rows share their template's name), top first.
    static Transform[] Shown(Component list)
    {
        return list.transform.Cast<Transform>().Where(r => r.gameObject.activeSelf).OrderBy(r => -r.localPosition.y).ToArray();
    }

    static void Tab(GuildPanel guild, string tab)
    {
        Economy.Click(guild, "root/" + tab);
    }

    // The applications' set button's join setting (a level of 3) is sent on its exit. The info
    // page's edit opens the declaration, typed and sent: the info page shows it. The card the
    // server puts in the bag lets the manage page's name edit rename the guild: the manage page
    // shows the new name, the info page's brief the old one. The join setting opens as it was set.
    [Fact]
    public void ChiefEditsTheJoinSettingTheDeclarationAndTheName()
    {
        GuildPanel guild = CreateAGuild(false);
        int joinType = 0;
        TestGame.Server.AddToAnswers<RLSSetGuildJoinTypeReq, RLSSetGuildJoinTypeResp>((req, resp) => joinType = req.nJoinType);
        Tab(guild, "page_tab/member");
        Tab(guild, "member_page/page_tab2/apply");
        TestGame.Click(guild.applyList.m_GuildSet);
        GuildSet set = SocialJobTests.Opened<GuildSet>(UIPath.GuildSet);
        set.cb.value = true;
        TestGame.Click(set.Add);
        TestGame.Click(set.Add);
        TestGame.Click(set.m_Exit);
        TestGame.RunUntil(() => joinType == 3, "the join setting sent");

        Tab(guild, "page_tab/info");
        TestGame.Click(guild.infoPage.m_EditDecl);
        GuildDeclarationPanel decl = SocialJobTests.Opened<GuildDeclarationPanel>(UIPath.GuildDeclarationPanel);
        Assert.Equal("We dance", decl.m_Declaration.value);
        decl.m_Declaration.value = "We dance every night";
        Assert.Equal("20/50", decl.m_DeclTag.text);
        TestGame.Click(decl.m_OK);
        SocialJobTests.Closed(UIPath.GuildDeclarationPanel);
        Assert.Equal("We dance every night", guild.infoPage.m_Decl.text);

        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = { new ItemUnit { nItemInsID = 903501, nItemID = 753, nQuantity = 1 } } });
        TestGame.RunUntil(() => Singleton<ItemProxy>.instance.GetItemCountByItemID(753) > 0, "the rename card");
        Tab(guild, "page_tab/manage");
        Tab(guild, "manage_page/page_tab/info");
        Assert.Equal("We dance every night", guild.managepage.m_Guildcontentval.text);
        TestGame.Click(guild.managepage.NameEdit);
        EditGuildName rename = SocialJobTests.Opened<EditGuildName>(UIPath.EditGuildName);
        rename.m_Declaration.value = "Movers";
        TestGame.Click(rename.m_OK);
        TestGame.RunUntil(() => guild.managepage.m_Nameval.text == "Movers", "the new name");
        Tab(guild, "page_tab/info");
        TestGame.Click(guild.infoPage.m_GuildBrief);
        GuildBriefPanel brief = SocialJobTests.Opened<GuildBriefPanel>(UIPath.GuildBriefPanel);
        Assert.Equal(new[] { "Movers", "Dancers" }, new[] { brief.m_CurName.text, brief.m_OldName.text });
        TestGame.Click(brief.m_Exit);
        SocialJobTests.Closed(UIPath.GuildBriefPanel);

        Tab(guild, "page_tab/member");
        TestGame.Click(guild.applyList.m_GuildSet);
        set = SocialJobTests.Opened<GuildSet>(UIPath.GuildSet);
        Assert.True(set.cb.value);
        Assert.Equal("3", set.m_DeclTag.text);
        TestGame.Click(set.m_Exit);
        SocialJobTests.LeaveTheGuild(guild);
    }

    // The manage tab lists the server's posts with the chief's own selected, its powers ticked; the
    // last post selected, a power given to it and the post renamed. Cy's menu's promotion puts Cy
    // (in the last post) in the one before and the member list shows it.
    [Fact]
    public void ChiefListsThePostsAndSetsAMembersPost()
    {
        GuildPanel guild = CreateAGuild(true);
        Tab(guild, "page_tab/manage");
        GuildPostList posts = guild.postList;
        TestGame.RunUntil(() => Shown(posts.m_PostList).Length == 4 && Shown(posts.m_PowerList).Length == 2, "the posts and the chief's powers");
        Transform[] rows = Shown(posts.m_PostList), powers = Shown(posts.m_PowerList);
        Assert.Equal(new[] { "Chief", "Vice chief", "Elite", "Member" }, rows.Select(r => r.Find("title").GetComponent<UILabel>().text));
        Assert.All(powers, p => Assert.True(p.Find("arrow").gameObject.activeSelf));

        TestGame.Click(rows[3].gameObject);
        TestGame.RunUntil(() => !powers[1].Find("arrow").gameObject.activeSelf, "the last post's powers");
        TestGame.Click(powers[1].gameObject);
        TestGame.RunUntil(() => powers[1].Find("arrow").gameObject.activeSelf, "the power given");
        TestGame.Click(rows[3].Find("edit").gameObject);
        Customjob name = SocialJobTests.Opened<Customjob>(UIPath.Customjob);
        name.m_Declaration.value = "Star";
        TestGame.Click(name.m_OK);
        TestGame.RunUntil(() => rows[3].Find("title").GetComponent<UILabel>().text == "Star", "the post renamed");

        Tab(guild, "page_tab/member");
        Transform cy = null;
        TestGame.RunUntil(() => (cy = Shown(guild.memberList.m_MemberList).FirstOrDefault(r => r.Find("level").GetComponent<UILabel>().text == "3")) != null, "Cy in the member list");
        TestGame.Click(cy.gameObject);
        MemberMenu menu = SocialJobTests.Opened<MemberMenu>(UIPath.MemberMenu);
        long appointed = 0;
        TestGame.Server.AddToAnswers<RLSSetPostMemberReq, RLSSetPostMemberResp>((req, resp) => appointed = req.postIndex == 3 ? req.roleList[0] : -1);
        TestGame.Click(menu.m_InteractiveRoot.GetComponentsInChildren<UILabel>().First(l => l.text == "Promotion").transform.parent.gameObject);
        TestGame.RunUntil(() => cy.Find("profession").GetComponent<UILabel>().text == "3", "Cy's new post");
        Assert.Equal(903502, appointed);
        Assert.Equal(903502, appointed);
        SocialJobTests.LeaveTheGuild(guild);
    }

    // The applications tab lists the two applicants the server holds: the first passed from its
    // row, the other rejected with the reject-all button, each row showing its answer. The events
    // tab lists the server's events.
    [Fact]
    public void ChiefPassesAndRejectsApplicantsAndListsTheEvents()
    {
        TestGame.Server.AddToAnswers<RLSGetApplyListResp>(resp =>
        {
            foreach (long id in new long[] { 903503, 903504 })
            {
                resp.roleGenInfo.Add(new RoleGeneralInfo { stRolePublicInfo = new RolePublicInfo { nRoleID = id, nLevel = 7 } });
                resp.applyTime.Add(1700000000);
            }
        });
        TestGame.Server.AddToAnswers<RLSGetGuildEventResp>(resp =>
        {
            resp.guildEvent.Add(new GuildEvent { eventID = 2, time = 1700000000, events = "Cy joined" });
            resp.guildEvent.Add(new GuildEvent { eventID = 1, time = 1690000000, events = "Dancers founded" });
        });
        string answers = "";
        TestGame.Server.AddToAnswers<RLSHandleJoinReq, RLSHandleJoinResp>((req, resp) => answers += req.answerType + ":" + string.Join(",", req.dealList) + " ");
        GuildPanel guild = CreateAGuild(false);
        Tab(guild, "page_tab/member");
        Tab(guild, "member_page/page_tab2/apply");
        Transform list = guild.applyList.m_ApplyList.transform;
        TestGame.RunUntil(() => list.Find("1/id").GetComponent<UILabel>().text == "903504" && !list.Find("2").gameObject.activeSelf, "the applications");
        Assert.Equal("903503", list.Find("0/id").GetComponent<UILabel>().text);
        TestGame.Click(list.Find("0/state").gameObject);
        TestGame.RunUntil(() => list.Find("0/state/value").GetComponent<UILabel>().text == "Passed", "the applicant passed");
        TestGame.Click(guild.applyList.m_RejectAll);
        TestGame.RunUntil(() => list.Find("1/state/value").GetComponent<UILabel>().text == "Rejected", "the other rejected");
        Assert.Equal("enmAnswer_Agree:903503 no:903504 ", answers);

        Tab(guild, "member_page/page_tab2/event");
        Transform events = guild.eventList.m_EventList.transform;
        TestGame.RunUntil(() => events.Find("1/event").GetComponent<UILabel>().text == "Dancers founded" && !events.Find("2").gameObject.activeSelf, "the events");
        Assert.Equal("Cy joined", events.Find("0/event").GetComponent<UILabel>().text);
        SocialJobTests.LeaveTheGuild(guild);
    }
}
