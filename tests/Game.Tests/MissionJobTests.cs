using RALSAVO;
using UnityEngine;
using Xunit;

// The missions from the world map's Adventure building, against the stand-in server: the stage
// lobby, a stage's map of levels, a level's challenge and its sweep.
[Collection("player loop")]
public class MissionJobTests
{
    static T Open<T>(string path, string what) where T : Component
    {
        TestGame.RunUntil(() => TestGame.Panel<T>(path) != null, what);
        PlayerLoop.RunFrame();
        return TestGame.Panel<T>(path);
    }

    // Job 44: the Adventure building opens the stage lobby; stage 1's item opens its map, whose
    // first level opens the challenge panel with the level's target and today's plays. The
    // challenge sends the level to the server and begins it (its play is the level's Lua script,
    // not in the tree); the server's word that it is passed with three stars opens the sweep,
    // which the server answers with one more play counted.
    [Fact]
    public void StageLevelChallengedThenSwept()
    {
        TestGame.LogIn();
        int stamina = RoleManager.instance.RoleStamina;
        TestGame.Server.Push(new PDBUpdateRoleAssetNoti { arrAssetType = { AssetType.assetTypeStamina }, arrOldAsset = { stamina }, arrNewAsset = { stamina + 10 } });
        TestGame.RunUntil(() => RoleManager.instance.RoleStamina == stamina + 10, "the stamina");
        int received = 0, swept = 0;
        TestGame.Server.AddToAnswers<TSKReceiveTaskReq, TSKReceiveTaskResp>((req, resp) => received = req.nTaskID);
        TestGame.Server.AddToAnswers<TSKSweepTaskReq, TSKSweepTaskResp>((req, resp) => swept = req.nTaskID);
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");

        TestGame.TapBuilding(WorldMapView.BuildingType.Adventure);
        MissionLobbyPanel lobby = Open<MissionLobbyPanel>(UIPath.MissionLobbyPanel, "the stage lobby");
        Transform stage = lobby.m_StageList.transform.Find("0");
        TestGame.RunUntil(() => stage.gameObject.activeInHierarchy, "the stages slid in");
        Assert.Equal("Stage 1", stage.Find("namex").GetComponent<UILabel>().text);
        PlayerLoop.RunFrame();
        TestGame.Click(stage.Find("icon").gameObject);
        MissionPanel map = Open<MissionPanel>(UIPath.MissionPanel, "the stage's map");
        Transform level = map.m_ContentRoot.transform.Find("MissionLevel1/m_LevelRoot/1/1/1001");
        TestGame.Click(level.gameObject);
        MissionChallengePanel challenge = Open<MissionChallengePanel>(UIPath.MissionChallengePanel, "the challenge panel");
        Assert.Equal("First dance", challenge.m_Target.text);
        Assert.Equal("3/3", challenge.m_ChallengeCount.text);

        TestGame.Click(challenge.m_Challenge);
        TestGame.RunUntil(() => SingletonMonoBehaviour<MissionCreator>.instance.HasMission(), "the level begun");
        Assert.Equal(1001, received);
        Assert.Null(TestGame.Panel<MissionChallengePanel>(UIPath.MissionChallengePanel));
        Open<MissionLoadingPanel>(UIPath.MissionLoadingPanel, "the level's loading").Close();

        TestGame.Server.Push(new TSKCompleteTaskNoti { nTaskID = 1001, nTaskStar = 3, MissionResult = 0 });
        TestGame.RunUntil(() => Singleton<MissionProxy>.instance.IsLevelCompleted(1001), "the level passed");
        TestGame.Click(level.gameObject);
        challenge = Open<MissionChallengePanel>(UIPath.MissionChallengePanel, "the challenge panel");
        Assert.False(challenge.m_SweepLock.gameObject.activeSelf);
        TestGame.Click(challenge.m_Sweep);
        TestGame.RunUntil(() => challenge.m_ChallengeCount.text == "1/3", "the sweep counted");
        Assert.Equal(1001, swept);

        TestGame.Click(challenge.m_Exit);
        TestGame.Click(map.transform.Find("TopMenu/TopMenu/BackBtn").gameObject);
        TestGame.Click(lobby.transform.Find("TopMenu/TopMenu/BackBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<MissionLobbyPanel>(UIPath.MissionLobbyPanel) == null
            && TestGame.Panel<MissionPanel>(UIPath.MissionPanel) == null, "back at the world map");
    }
}
