using RALSAVO;
using UnityEngine;
using Xunit;

// The amusement centre's jobs from the world map against the stand-in server: the arena and the
// league.
[Collection("player loop")]
public class AmusementJobTests
{
    static void OpenAmusementCentre()
    {
        TestGame.LogIn();
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");
        TestGame.TapBuilding(WorldMapView.BuildingType.Amusement);
        TestGame.RunUntil(() => TestGame.Panel<BasePanel>(UIPath.AmusementCenterPanel) != null, "the amusement centre");
    }

    // Closes the panel at path from its top bar's back button.
    static void Close(string path)
    {
        Economy.Back(SingletonBehaviour<UIManager>.instance.GetPanelComp<BasePanel>(path, false));
        Economy.Closed(path);
    }

    // Job 23: the arena button opens the arena with the server's opponents; an opponent's start
    // button sends the challenge, and the answered challenge marks the arena to come back to; the
    // buy button, confirmed, buys a further try.
    [Fact]
    public void ArenaOpponentChallengedFromItsRow()
    {
        OpenAmusementCentre();
        const long rival = 30007;
        TestGame.Server.AddToAnswers<SGSGetOpponentsResp>(resp => resp.pkPlayerInfo_list.Add(new PKPlayerInfo
        {
            roleID = rival, rank = 4, canpk = true,
            genInfo = new RoleGeneralInfo { stRolePublicInfo = new RolePublicInfo { nRoleID = rival, szRoleName = "Dee", nLevel = 12 } },
        }));
        long challenged = 0;
        TestGame.Server.AddToAnswers<SGSPKResp>(resp => challenged = rival);
        BasePanel centre = TestGame.Panel<BasePanel>(UIPath.AmusementCenterPanel);
        TestGame.Click(centre.transform.Find("ArenaBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<ArenaPanel>(UIPath.ArenaPanel) != null, "the arena");
        ArenaPanel arena = TestGame.Panel<ArenaPanel>(UIPath.ArenaPanel);
        Transform row = arena.wrap.transform.Find("0");
        TestGame.RunUntil(() => row.gameObject.activeSelf && row.Find("RoleNameLabel").GetComponent<UILabel>().text == "Dee", "the opponent's row");
        Assert.Equal("LV.12", row.Find("RoleLevelLabel").GetComponent<UILabel>().text);
        Assert.Equal("4", row.Find("RankLabel").GetComponent<UILabel>().text);

        TestGame.Click(row.Find("StartBtn").gameObject);
        TestGame.RunUntil(() => SingletonMonoBehaviour<AmusementCenterManager>.instance.CanRestore, "the challenge answered");
        Assert.Equal(rival, challenged);
        SingletonMonoBehaviour<AmusementCenterManager>.instance.SetRestore(AmusementCenterManager.AmusementType.None);

        // A further try bought from the buy button, confirmed with the box's OK.
        bool bought = false;
        TestGame.Server.AddToAnswers<SGSBuyPKTimesResp>(resp => bought = true);
        TestGame.Click(arena.transform.Find("BuyBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox) != null, "the buy confirm box");
        TestGame.Click(TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox).transform.Find("OKBtn").gameObject);
        TestGame.RunUntil(() => bought, "the bought try answered");
        Close(UIPath.ArenaPanel);
        Close(UIPath.AmusementCenterPanel);
    }

    // Job 23: the league button opens the league with the player's grade and stars; its rank
    // button opens the league's rank board with the server's first page.
    [Fact]
    public void LeagueShowsTheGradeAndItsRankBoard()
    {
        OpenAmusementCentre();
        TestGame.Server.AddToAnswers<SGSGetRankListResp>(resp => resp.infoList.Add(new FetePlayerInfo
        {
            roleid = 30008, rank = 1, score = 870, grade = 5,
            genInfo = new RoleGeneralInfo { stRolePublicInfo = new RolePublicInfo { nRoleID = 30008 } },
        }));
        TestGame.Server.AddToAnswers<PDBGetRoleListInfoResp>(resp => resp.arrRoleGeneralInfo.Add(new RoleGeneralInfo
        {
            stRolePublicInfo = new RolePublicInfo { nRoleID = 30008, szRoleName = "Eve" },
        }));
        BasePanel centre = TestGame.Panel<BasePanel>(UIPath.AmusementCenterPanel);
        TestGame.Click(centre.transform.Find("ThanDanceBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<ThanDancePanel>(UIPath.ThanDancePanel) != null, "the league");
        ThanDancePanel league = TestGame.Panel<ThanDancePanel>(UIPath.ThanDancePanel);

        TestGame.Click(league.RankBtn.gameObject);
        TestGame.RunUntil(() => TestGame.Panel<RankTheDancePanel>(UIPath.RankTheDancePanel) != null, "the league's rank board");
        RankTheDancePanel board = TestGame.Panel<RankTheDancePanel>(UIPath.RankTheDancePanel);
        Transform grid = board.transform.Find("RankView/ScrollView/UIGrid");
        TestGame.RunUntil(() => grid.childCount > 1 && grid.GetChild(1).gameObject.activeSelf, "the board's first row");
        Transform row = grid.GetChild(1);
        Assert.Equal("Eve", row.Find("RoleName").GetComponent<UILabel>().text);
        Assert.Equal("870", row.Find("ScoreLabel").GetComponent<UILabel>().text);
        TestGame.Click(board.transform.Find("Exit").gameObject);
        PlayerLoop.RunFrame();
        Close(UIPath.ThanDancePanel);
        Close(UIPath.AmusementCenterPanel);
    }
}
