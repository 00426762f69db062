using RALSAVO;
using UnityEngine;
using Xunit;

// The ranking job from the logged-in session against the stand-in server.
[Collection("player loop")]
public class RankJobTests
{
    // The rank building opens the rank panel as the world map does (RankProxy.ShowRankPanel); the
    // panel asks for the first page of its first board on the Single tab, and the page the server
    // holds shows as the list's rows: name, value and the move up since the last ranking.
    [Fact]
    public void OpeningTheRankPanelShowsTheServersFirstPage()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RASGetRankResp>(resp => resp.rankInfoList.Add(new RankInfoUnit
        {
            currRank = 1, lastRank = 3, showRankValue = 5200,
            roleInfo = new RankRoleUnit { entityID = 20001, name = "Bea", gender = Gender.enmGender_Female },
        }));
        RankProxy.ShowRankPanel();
        TestGame.RunUntil(() => TestGame.Panel<RankPanel>(UIPath.RankPanel) != null, "the rank panel");
        RankPanel panel = TestGame.Panel<RankPanel>(UIPath.RankPanel);
        TestGame.RunUntil(() => panel.rankList.Count == 1, "the rank page");

        Transform row = panel.m_RoleList.transform.Find("0");
        Assert.True(row.gameObject.activeSelf);
        Assert.Equal("Bea", row.Find("RoleName").GetComponent<UILabel>().text);
        Assert.Equal("5200", row.Find("RankValue").GetComponent<UILabel>().text);
        Assert.Equal("up", row.Find("UpState").GetComponent<UISprite>().spriteName);
        Assert.Equal("2", row.Find("UpState/RankChangeNum").GetComponent<UILabel>().text);
        Assert.False(panel.m_RoleList.transform.Find("1").gameObject.activeSelf);
        panel.Close();
    }
}
