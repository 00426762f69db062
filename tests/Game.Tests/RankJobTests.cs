using RALSAVO;
using UnityEngine;
using Xunit;

// The ranking job from the world map against the stand-in server.
[Collection("player loop")]
public class RankJobTests
{
    static RankInfoUnit Unit(int rank, long value, string name, string other = null)
    {
        return new RankInfoUnit
        {
            currRank = rank, lastRank = rank + 2, showRankValue = value,
            roleInfo = new RankRoleUnit { entityID = 20001, name = name, gender = Gender.enmGender_Female },
            ohterInfo = other == null ? null : new RankRoleUnit { entityID = 20002, name = other, gender = Gender.enmGender_Male },
        };
    }

    static Transform Row(UIWrapContentEx list, int index)
    {
        return list.transform.Find(index.ToString());
    }

    // Job 43: the rank building opens the rank panel on its first board, whose first page the
    // server holds; the menu's lover and guild buttons switch to their boards, whose rows show the
    // couple and the guild.
    [Fact]
    public void RankBuildingShowsEachBoardFromTheMenu()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RASGetRankResp>(resp => resp.rankInfoList.Add(
            resp.rankType == RankType.EN_RT_LOVE ? Unit(1, 900, "Bea", "Cal")
            : resp.rankType == RankType.EN_RT_BANZHU ? Unit(1, 40, "Bea", "Night Owls")
            : Unit(1, 5200, "Bea")));
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");
        TestGame.TapBuilding(WorldMapView.BuildingType.Rank);
        TestGame.RunUntil(() => TestGame.Panel<RankPanel>(UIPath.RankPanel) != null, "the rank panel");
        RankPanel panel = TestGame.Panel<RankPanel>(UIPath.RankPanel);
        TestGame.RunUntil(() => panel.rankList.Count == 1, "the rank page");

        Transform row = Row(panel.m_RoleList, 0);
        Assert.True(row.gameObject.activeSelf);
        Assert.Equal("Bea", row.Find("RoleName").GetComponent<UILabel>().text);
        Assert.Equal("5200", row.Find("RankValue").GetComponent<UILabel>().text);
        Assert.Equal("up", row.Find("UpState").GetComponent<UISprite>().spriteName);
        Assert.Equal("2", row.Find("UpState/RankChangeNum").GetComponent<UILabel>().text);
        Assert.False(Row(panel.m_RoleList, 1).gameObject.activeSelf);

        TestGame.Click(panel.m_MenuGrid.transform.Find("Menu_6").gameObject);
        TestGame.RunUntil(() => panel.m_LoverList.gameObject.activeSelf && Row(panel.m_LoverList, 0).gameObject.activeSelf, "the lover board");
        RankPanelLoveItem couple = Row(panel.m_LoverList, 0).GetComponent<RankPanelLoveItem>();
        Assert.Equal("Bea", couple.upName.text);
        Assert.Equal("Cal", couple.downName.text);

        TestGame.Click(panel.m_MenuGrid.transform.Find("Menu_4").gameObject);
        TestGame.RunUntil(() => panel.m_GuildList.gameObject.activeSelf && Row(panel.m_GuildList, 0).gameObject.activeSelf, "the guild board");
        Assert.Equal("Night Owls", Row(panel.m_GuildList, 0).Find("RoleName").GetComponent<UILabel>().text);
        Assert.Equal("40", Row(panel.m_GuildList, 0).Find("RankValue").GetComponent<UILabel>().text);
        panel.Close();
    }

    // Issue 24: a server answer with a negative code (-2) shows the text of its error.xml row.
    [Fact]
    public void RankPageAnsweredWithANegativeCodeShowsItsErrorText()
    {
        TestGame.LogIn();
        TestGame.Server.AddToAnswers<RASGetRankResp>(resp => resp.nErrorCode = -2);
        try
        {
            TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");
            TestGame.TapBuilding(WorldMapView.BuildingType.Rank);
            TestGame.RunUntil(() => TestGame.Panel<MessagePanel>(UIPath.MessagePanel) != null && System.Array.Exists(
                TestGame.Panel<MessagePanel>(UIPath.MessagePanel).table.GetComponentsInChildren<UILabel>(), label => label.text == "Not enough money"), "the error text");
        }
        finally
        {
            TestGame.Server.AddToAnswers<RASGetRankResp>(resp => { });
        }
        TestGame.RunUntil(() => TestGame.Panel<RankPanel>(UIPath.RankPanel) != null, "the rank panel");
        TestGame.Panel<RankPanel>(UIPath.RankPanel).Close();
    }
}
