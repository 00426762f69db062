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

    static PKPlayerInfo Opponent(long id, string name, int rank)
    {
        return new PKPlayerInfo
        {
            roleID = id, rank = rank, canpk = true,
            genInfo = new RoleGeneralInfo { stRolePublicInfo = new RolePublicInfo { nRoleID = id, szRoleName = name, nLevel = 12 } },
        };
    }

    // The arena's shown row of the opponent named name, else null.
    static Transform OpponentRow(ArenaPanel arena, string name)
    {
        foreach (Transform row in arena.wrap.transform)
            if (row.gameObject.activeSelf && row.Find("RoleNameLabel").GetComponent<UILabel>().text == name)
                return row;
        return null;
    }

    // Job 23: the arena button opens the arena with the server's opponents, a row each with its
    // power; the buy button, confirmed, buys a further try; an opponent's start button sends the
    // challenge, and once the server's PK is over the world map reopens the centre and the arena.
    [Fact]
    public void ArenaOpponentChallengedFromItsRow()
    {
        OpenAmusementCentre();
        const long rival = 30007;
        TestGame.Server.AddToAnswers<SGSGetOpponentsResp>(resp =>
        {
            resp.pkPlayerInfo_list.Add(Opponent(rival, "Dee", 4));
            resp.pkPlayerInfo_list.Add(Opponent(30009, "Fay", 5));
        });
        // Each role's power as the server's data holds it: a hundred times its id's last two digits.
        TestGame.Server.AddToAnswers<PDBGetRolePowerReq, PDBGetRolePowerResp>((req, resp) =>
        {
            for (int i = 0; i < req.arrRoleList.Count; i++)
                resp.arrRolePower[i] = (int)(req.arrRoleList[i] % 100) * 100;
        });
        long challenged = 0;
        TestGame.Server.AddToAnswers<SGSPKResp>(resp => challenged = rival);
        BasePanel centre = TestGame.Panel<BasePanel>(UIPath.AmusementCenterPanel);
        TestGame.Click(centre.transform.Find("ArenaBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<ArenaPanel>(UIPath.ArenaPanel) != null, "the arena");
        ArenaPanel arena = TestGame.Panel<ArenaPanel>(UIPath.ArenaPanel);
        TestGame.RunUntil(() => OpponentRow(arena, "Fay") != null && OpponentRow(arena, "Fay").Find("ComprehensiveLabel").GetComponent<UILabel>().text == "900", "the second opponent's row with its power");
        Transform row = OpponentRow(arena, "Dee");
        Assert.Equal("LV.12", row.Find("RoleLevelLabel").GetComponent<UILabel>().text);
        Assert.Equal("4", row.Find("RankLabel").GetComponent<UILabel>().text);
        Assert.Equal("700", row.Find("ComprehensiveLabel").GetComponent<UILabel>().text);

        // A further try bought from the buy button, confirmed with the box's OK.
        bool bought = false;
        TestGame.Server.AddToAnswers<SGSBuyPKTimesResp>(resp => bought = true);
        TestGame.Click(arena.transform.Find("BuyBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox) != null, "the buy confirm box");
        TestGame.Click(TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox).transform.Find("OKBtn").gameObject);
        TestGame.RunUntil(() => bought, "the bought try answered");

        TestGame.Click(row.Find("StartBtn").gameObject);
        TestGame.RunUntil(() => SingletonMonoBehaviour<AmusementCenterManager>.instance.CanRestore, "the challenge answered");
        Assert.Equal(rival, challenged);

        // The server plays the PK against Dee (a ring song); at its end the settlement's button
        // goes back to the world map, which reopens the centre and its arena.
        GameInfo pk = BackToTheCentre<PKGamePlayPanel>(UIPath.PKGamePlayPanel, UIPath.ArenaPanel);
        Assert.Equal(new[] { SingletonMonoBehaviour<RoleManager>.instance.RoleId, rival }, System.Array.ConvertAll(pk.playerInfos, p => p.RoleID));
        Close(UIPath.ArenaPanel);
        Close(UIPath.AmusementCenterPanel);
    }

    // The game the server started, shown on its mode's play panel, played to its song's end (the
    // game's clock run fast once nothing waits for the server); the settlement's button goes back
    // to the world map, which reopens the centre and the panel the game was started from. The
    // game's info.
    static GameInfo BackToTheCentre<TPlay>(string play, string from) where TPlay : Component
    {
        GameManager game = SingletonBehaviour<GameManager>.instance;
        TestGame.RunUntil(() => TestGame.Panel<TPlay>(play) != null && MusicTime.time > 0, play);
        GameInfo played = SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo;
        GamePlayTests.RunFast(() => TestGame.Panel<SettlementPanel>(UIPath.SettlementPanel) != null, "the settlement");
        TestGame.Click(TestGame.Panel<SettlementPanel>(UIPath.SettlementPanel).ReceiveBtn.gameObject);
        GamePlayTests.RunFast(() => game.state == GameState.WorldMap, "the world map");
        Economy.Opened<BasePanel>(UIPath.AmusementCenterPanel);
        Economy.Opened<BasePanel>(from);
        Assert.False(SingletonMonoBehaviour<AmusementCenterManager>.instance.CanRestore);
        return played;
    }

    // Job 23: the tour button opens the tour map, whose row opens its gate; the gate's start has
    // the server start a tour game, and after it the world map reopens the centre and the gate.
    [Fact]
    public void TourGameStartedFromItsGate()
    {
        OpenAmusementCentre();
        TestGame.Click(TestGame.Panel<BasePanel>(UIPath.AmusementCenterPanel).transform.Find("TourBtn").gameObject);
        TestGame.Click(Economy.Opened<TourPanel>(UIPath.TourPanel).transform.Find("wrap/0").gameObject);
        TestGame.Click(Economy.Opened<TourGatePanel>(UIPath.TourGatePanel).StartBtn.gameObject);
        Assert.Equal(GamePlayMode.Tour, BackToTheCentre<TourGamePlayPanel>(UIPath.TourGamePlayPanel, UIPath.TourGatePanel).gameMode);
        Close(UIPath.TourGatePanel);
        Close(UIPath.AmusementCenterPanel);
    }

    // Job 23: the league button opens the league with the player's grade and stars and its last
    // fete's rival; its rank button opens the league's rank board with the server's first page and
    // the player's own rank.
    [Fact]
    public void LeagueShowsTheGradeAndItsRankBoard()
    {
        OpenAmusementCentre();
        TestGame.Server.AddToAnswers<SGSGetFetePlayerInfoResp>(resp => resp.lastRecord = new FeteRecordInfo { enemyid = 30008, gameRet = 1 });
        TestGame.Server.AddToAnswers<SGSGetMyFeteRankResp>(resp => resp.info.rank = 7);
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
        Transform record = league.transform.Find("LastRecord/Info");
        TestGame.RunUntil(() => record.Find("LastResultLabel").GetComponent<UILabel>().text == "Win", "the last fete's result");
        TestGame.RunUntil(() => record.gameObject.activeSelf, "the last fete's rival");

        TestGame.Click(league.RankBtn.gameObject);
        TestGame.RunUntil(() => TestGame.Panel<RankTheDancePanel>(UIPath.RankTheDancePanel) != null, "the league's rank board");
        RankTheDancePanel board = TestGame.Panel<RankTheDancePanel>(UIPath.RankTheDancePanel);
        Transform grid = board.transform.Find("RankView/ScrollView/UIGrid");
        TestGame.RunUntil(() => grid.childCount > 1 && grid.GetChild(1).gameObject.activeSelf, "the board's first row");
        Transform row = grid.GetChild(1);
        Assert.Equal("Eve", row.Find("RoleName").GetComponent<UILabel>().text);
        Assert.Equal("870", row.Find("ScoreLabel").GetComponent<UILabel>().text);
        Assert.Equal("7", board.transform.Find("MyTheDanceRank/RankNum").GetComponent<UILabel>().text);
        TestGame.Click(board.transform.Find("Exit").gameObject);
        PlayerLoop.RunFrame();
        Close(UIPath.ThanDancePanel);
        Close(UIPath.AmusementCenterPanel);
    }

    // The league's rank board for a player without a rank: the first page holds the first place,
    // who is shown beside the board with the first place's badge.
    [Fact]
    public void LeagueRankBoardShowsTheFirstPlaceToAnUnrankedPlayer()
    {
        OpenAmusementCentre();
        TestGame.Server.AddToAnswers<SGSGetMyFeteRankResp>(resp => resp.info.rank = -1);
        TestGame.Server.AddToAnswers<SGSGetRankListResp>(resp => resp.infoList.Add(new FetePlayerInfo
        {
            roleid = 30008, rank = 1, score = 870, grade = 5,
            genInfo = new RoleGeneralInfo { stRolePublicInfo = new RolePublicInfo { nRoleID = 30008 } },
        }));
        TestGame.Server.AddToAnswers<PDBGetRoleListInfoResp>(resp => resp.arrRoleGeneralInfo.Add(new RoleGeneralInfo
        {
            stRolePublicInfo = new RolePublicInfo { nRoleID = 30008, szRoleName = "Eve" },
        }));
        TestGame.Click(TestGame.Panel<BasePanel>(UIPath.AmusementCenterPanel).transform.Find("ThanDanceBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<ThanDancePanel>(UIPath.ThanDancePanel) != null, "the league");
        TestGame.Click(TestGame.Panel<ThanDancePanel>(UIPath.ThanDancePanel).RankBtn.gameObject);
        TestGame.RunUntil(() => TestGame.Panel<RankTheDancePanel>(UIPath.RankTheDancePanel) != null, "the league's rank board");
        RankTheDancePanel board = TestGame.Panel<RankTheDancePanel>(UIPath.RankTheDancePanel);
        Transform grid = board.transform.Find("RankView/ScrollView/UIGrid");
        TestGame.RunUntil(() => grid.childCount > 1 && grid.GetChild(1).gameObject.activeSelf, "the board's first row");
        UISprite badge = board.transform.Find("FineSp").GetComponent<UISprite>();
        Assert.True(board.transform.Find("Norank").gameObject.activeSelf);
        Assert.True(badge.gameObject.activeSelf);
        Assert.Equal("no.1", badge.spriteName);
        TestGame.Click(board.transform.Find("Exit").gameObject);
        PlayerLoop.RunFrame();
        Close(UIPath.ThanDancePanel);
        Close(UIPath.AmusementCenterPanel);
    }
}
