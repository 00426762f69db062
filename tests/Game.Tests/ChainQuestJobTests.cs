using RALSAVO;
using UnityEngine;
using Xunit;

// The chain quests against the stand-in server.
[Collection("player loop")]
public class ChainQuestJobTests
{
    // Job 45: the server gives the role a running question task of its chain (chainTask.xml's
    // quiz); its question opens on the answer panel with the options, and a click on the second
    // option answers it: the answer reaches the server, whose verdict marks the option right.
    [Fact]
    public void ChainQuestQuestionAnsweredByClickingAnOption()
    {
        TestGame.LogIn();
        int now = Singleton<TimeManager>.instance.GetServerSeconds();
        TestGame.Server.AddToAnswers<TSKGetQuestionResp>(resp => resp.stQuestion = new QuestionInfo
        {
            nUniqueID = 91, szAsk = "Which foot steps first?", arrAnswer = { "Left", "Right", "Both" }, nExpiredTime = now + 600,
        });
        int answered = -1;
        TestGame.Server.AddToAnswers<TSKAnswerQuestionReq, TSKAnswerQuestionResp>((req, resp) =>
        {
            answered = req.nUniqueID == 91 ? req.nAnswer : -1;
            resp.result = QuestionResult.QUESTION_RESULT_SUC;
        });
        TestGame.Server.Push(new TSKUpdateChainTaskNoti
        {
            stTask = new ChainTaskInfo { nRoleID = RoleManager.instance.RoleId, nLoop = 1, nTaskID = 1, nStdValue = 5, State = ChainTaskState.CHAIN_TASK_STATE_RUNNING },
        });
        TestGame.RunUntil(() => TestGame.Panel<AnswerPanel>(UIPath.AnswerPanel) != null, "the answer panel");
        AnswerPanel panel = TestGame.Panel<AnswerPanel>(UIPath.AnswerPanel);
        TestGame.RunUntil(() => panel.m_Title.text == "Which foot steps first?", "the question");
        Transform option = panel.transform.Find("content/options/table/2");
        Assert.Equal("Right", option.Find("text").GetComponent<UILabel>().text);
        Assert.False(panel.transform.Find("content/options/table/4").gameObject.activeSelf);

        TestGame.Click(option.gameObject);
        TestGame.RunUntil(() => option.Find("result").gameObject.activeSelf, "the verdict");
        Assert.Equal(1, answered);
        Assert.Equal("right", option.Find("result").GetComponent<UISprite>().spriteName);
        TestGame.Click(panel.m_Exit);
        TestGame.RunUntil(() => TestGame.Panel<AnswerPanel>(UIPath.AnswerPanel) == null, "the answer panel closed");
    }
}
