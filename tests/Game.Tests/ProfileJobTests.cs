using System.Collections;
using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The profile, mission, chain-quest, red-point and settings jobs after log-in, against the
// stand-in game server.
[Collection("player loop")]
public class ProfileJobTests
{
    // Runs a proxy's coroutine as the game's own caller starts it, until it ends.
    static void Run(IEnumerator routine, string what)
    {
        bool done = false;
        CoroutineProvider.instance.StartCoroutine(Wrap(routine, () => done = true));
        TestGame.RunUntil(() => done, what);
    }

    static IEnumerator Wrap(IEnumerator routine, System.Action done)
    {
        yield return routine;
        done();
    }

    // Job 42: a new sign typed in the own profile's sign box goes to the server; its answer puts
    // the sign on the role and tells the profile's listeners.
    [Fact]
    public void PlayerChangesTheSignOfTheirProfile()
    {
        TestGame.LogIn();
        RoleManager roles = RoleManager.instance;
        PlayerPublicInfo told = null;
        System.Action<PlayerPublicInfo> listener = info => told = info;
        WeakAction.Add(roles.OnPlayerInfoChangeAction, listener);
        roles.SetSign("Dance all night");
        TestGame.RunUntil(() => told != null, "the profile's update");
        WeakAction.Remove(roles.OnPlayerInfoChangeAction, listener);
        Assert.Equal("Dance all night", roles.myPlayerData.privateInfo.privateInfo.szWords);
        Assert.Equal(roles.RoleId, told.RoleID);
    }

    static WorldMapPanel Map()
    {
        TestGame.LogIn();
        TestGame.RunUntil(() => TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel) != null, "the world map panel");
        PlayerLoop.RunFrame();
        return TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel);
    }

    // Job 42: the role's photo on the world map opens the own profile, whose info shows the
    // role's name, level and id.
    [Fact]
    public void RoleInfoOnTheWorldMapOpensTheOwnProfile()
    {
        WorldMapPanel map = Map();
        TestGame.Click(map.transform.Find("UI/RoleInfo").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel) != null, "the profile");
        MyRoleInfoPanel profile = TestGame.Panel<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);
        BaseRoleInfoPanel info = profile.GetComponentInChildren<BaseRoleInfoPanel>();
        TestGame.RunUntil(() => info.nickLabel.text == "Ada", "the profile's info");
        PlayerPublicInfo me = RoleManager.instance.myPlayerData.publicInfo;
        Assert.Equal(me.LevelString, info.LevelLabel.text);
        Assert.Equal("ID:" + me.RoleIdString, info.IDLabel.text);
        profile.Close();
        PlayerLoop.RunFrame();
    }

    // Job 44: the server's record of a level played twice today loads (as the log-in and the stage
    // map load it); the challenge panel's reset then zeroes today's count and counts the reset.
    [Fact]
    public void ResettingALevelsCountZeroesTodaysPlays()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<TSKGetCompleteTaskResp>(resp => resp.arrTaskList.Add(new TaskInfo
        {
            taskID = 1001, taskStar = 3, state = 1, nTodayCompletedCnt = 2,
        }));
        MissionProxy missions = Singleton<MissionProxy>.instance;
        Run(missions.Req_GetCompleteTask(), "the level records");
        Assert.True(missions.IsLevelCompleted(1001));
        Assert.Equal(2, missions.CompleteTasks[1001].nTodayCompletedCnt);

        Run(missions.Req_ResetTaskCompleteCnt(1001), "the reset");
        Assert.Equal(0, missions.CompleteTasks[1001].nTodayCompletedCnt);
        Assert.Equal(1, missions.CompleteTasks[1001].nTodayResetCnt);
    }

    // Job 45: a friend asks for help with a question (the server's push); it arrives in the chat
    // as a question, and the player's answer from its chat box goes to the server, whose verdict
    // is toasted and kept on the question.
    [Fact]
    public void PlayerAnswersAFriendsQuestionFromTheChat()
    {
        TestGame.LogIn();
        const long friend = 20005;
        TestGame.Server.AddToAnswers<TSKAnswerQuestionResp>(resp => resp.result = QuestionResult.QUESTION_RESULT_SUC);
        TestGame.Server.Push(new TSKAskForHelpNoti
        {
            nFromID = friend,
            stQuestion = new QuestionInfo { nUniqueID = 77, szAsk = "Which step comes first?", arrAnswer = { "Left", "Right" } },
        });
        TestGame.RunUntil(() => ChatManager.instance.GetAllChats().OfType<QuestionChatVO>().Any(c => c.RoleId == friend), "the question in the chat");
        AnswerVo question = (AnswerVo)ChatManager.instance.GetAllChats().OfType<QuestionChatVO>().Last(c => c.RoleId == friend).data;
        Assert.Equal("Which step comes first?", question.question.szAsk);

        Run(Singleton<QuestChainProxy>.instance.Req_AnswerQuestion(77, 1, RoleManager.instance.RoleId, friend), "the answer");
        Assert.Equal(1, question.option);
        Assert.Equal(QuestionResult.QUESTION_RESULT_SUC, question.resultx);
        string right = Singleton<StringTableReader>.instance.GetItem("answer_right");
        MessagePanel toasts = TestGame.Panel<MessagePanel>(UIPath.MessagePanel);
        Assert.Contains(toasts.table.GetComponentsInChildren<UILabel>(), label => label.text == right);
    }

    // Job 47: two achievements wait to be collected (the server's task list); collecting one, as
    // the daily panel's item sends it, leaves the achievements' red point on with one to go.
    [Fact]
    public void AchievementRedPointCountsWhatIsLeftToCollect()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<TSKGetCompleteTaskResp>(resp =>
        {
            resp.arrTaskList.Add(new TaskInfo { taskID = 9001, taskType = TaskType.TT_Achievement, state = 1 });
            resp.arrTaskList.Add(new TaskInfo { taskID = 9002, taskType = TaskType.TT_Achievement, state = 1 });
        });
        Run(Singleton<MissionProxy>.instance.Req_GetCompleteTask(), "the task list");

        GameObject badge = new GameObject("RedPoint");
        badge.SetActive(false);
        GameObject dot = new GameObject("dot");
        dot.transform.SetParent(badge.transform, false);
        dot.AddComponent<UILabel>();
        badge.AddComponent<RedPoint>().eventType = PointStateType.Achievements;
        badge.SetActive(true);

        NetworkManager.instance.sendOneMsg(new TSKGetPrizeReq { nTaskID = 9001 }, true);
        TestGame.RunUntil(() => !Singleton<MissionProxy>.instance.achieveDic.ContainsKey(9001), "the prize collected");
        Assert.Equal(1, RedpointProxy.instance.GetPointNum(PointStateType.Achievements));
        Assert.True(dot.activeSelf);
        Assert.Equal("1", dot.GetComponent<UILabel>().text);
        Object.Destroy(badge);
    }

    // Job 48: the settings entry of the world map's right menu opens the settings panel; its
    // music slider stores the volume and the background music plays at it.
    [Fact]
    public void MusicVolumeSetOnTheSettingsPanelIsStoredAndApplied()
    {
        WorldMapPanel map = Map();
        TestGame.Click(map.transform.Find("UI/Btns1/panel/MenuBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel) != null, "the right menu");
        LeftMenuPanel menu = TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel);
        TestGame.Click(menu.transform.Find("root/box1/List/Item2/Setting").gameObject);
        GameSetNewPanel panel = null;
        TestGame.RunUntil(() => (panel = TestGame.Panel<GameSetNewPanel>(UIPath.GameSetNewPanel)) != null
            && panel.musicBar.onChange.Count > 0, "the settings panel shown");
        panel.musicBar.value = 0.25f;
        Assert.Equal(0.25f, GameSetting.GetBGVolume());
        Assert.Equal(0.25f, SingletonBehaviour<AudioManager>.instance.GetComponents<AudioSource>()[0].volume);
        TestGame.Click(panel.transform.Find("bg/btnclose").gameObject);
        TestGame.Click(menu.transform.Find("root/CloseBtn").gameObject);
        PlayerLoop.RunFrame();
    }
}
