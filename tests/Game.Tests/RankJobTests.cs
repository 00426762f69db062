/*
 * Drives the rank panel through the test game and its server. Log-in, a tap on the rank building
 * and waits on panels come from TestGame. One test answers each rank request with a single row
 * shaped by rank type, checks the first board's row, then clicks menus 2 to 8 and checks the row
 * in the list each board uses. The other answers with error code -2, expects the error text in the
 * message panel, and then puts back a neutral answer.
 */
using RALSAVO;
using UnityEngine;
using Xunit;

// The ranking job from the world map against the stand-in server.
[Collection("player loop")]
public class RankJobTests
{
    /// <summary>
    /// lastRank is rank + 2, so a row at rank 1 was last at 3; the test expects it shown as "up" by
    /// "2". ohterInfo stays null when no other name is given.
    /// </summary>
    static RankInfoUnit Unit(int rank, long value, string name, string other = null)
    {
        return new RankInfoUnit
        {
            currRank = rank, lastRank = rank + 2, showRankValue = value,
            roleInfo = new RankRoleUnit { entityID = 20001, name = name, gender = Gender.enmGender_Female },
            ohterInfo = other == null ? null : new RankRoleUnit { entityID = 20002, name = other, gender = Gender.enmGender_Male },
        };
    }

    /// <summary>
    /// Rows of the wrap list are children named by their index.
    /// </summary>
    static Transform Row(UIWrapContentEx list, int index)
    {
        return list.transform.Find(index.ToString());
    }

    // Job 43: the rank building opens the rank panel on its first board, whose first page the
    // server holds; each button of the menu asks for its board (the eight rank types), whose rows
    // show the players, the couple (the lover board) or the guild (the guild board).
    [Fact]
    public void RankBuildingShowsEachBoardFromTheMenu()
    {
        TestGame.LogIn();
        var asked = new System.Collections.Generic.List<RankType>();
        // Each handled request records its rank type, so the test can tell which board each menu
        // asked for.
        TestGame.Server.AddToAnswers<RASGetRankReq, RASGetRankResp>((req, resp) =>
        {
            asked.Add(req.rankType);
            resp.rankInfoList.Add(req.rankType == RankType.EN_RT_LOVE ? Unit(1, 900, "Bea", "Cal")
                : req.rankType == RankType.EN_RT_BANZHU ? Unit(1, 40, "Bea", "Night Owls")
                : Unit(1, 5200, "Bea"));
        });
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
        // The server sent one row, so the list's second row must be hidden.
        Assert.False(Row(panel.m_RoleList, 1).gameObject.activeSelf);

        // Menu 1's board was asked for on opening, so after clicking menu m the server has seen m
        // requests.
        for (int menu = 2; menu <= 8; menu++)
        {
            TestGame.Click(panel.m_MenuGrid.transform.Find("Menu_" + menu).gameObject);
            TestGame.RunUntil(() => asked.Count == menu && panel.rankList.Count == 1, "board " + menu);
            PlayerLoop.RunFrame();
            // The list is chosen by the type the server was asked for, not by the menu's position.
            UIWrapContentEx list = asked[menu - 1] == RankType.EN_RT_LOVE ? panel.m_LoverList
                : asked[menu - 1] == RankType.EN_RT_BANZHU ? panel.m_GuildList : panel.m_RoleList;
            TestGame.RunUntil(() => list.gameObject.activeSelf && Row(list, 0).gameObject.activeSelf, "board " + menu + "'s row");
            if (list == panel.m_LoverList)
                Assert.Equal("Cal", Row(list, 0).GetComponent<RankPanelLoveItem>().downName.text);
            else if (list == panel.m_GuildList)
                Assert.Equal("Night Owls", Row(list, 0).Find("RoleName").GetComponent<UILabel>().text);
        }
        // Eight different types show that each menu asked for a different board.
        Assert.Equal(8, new System.Collections.Generic.HashSet<RankType>(asked).Count);
        TestGame.Click(panel.m_Close);
    }

    // A server answer with a negative code (-2) shows the text of its error.xml row.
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
            // A no-op answer replaces the -2 one, so later tests in the collection get normal
            // replies.
            TestGame.Server.AddToAnswers<RASGetRankResp>(resp => { });
        }
        // After the error the rank panel still opens and is closed with its close button.
        TestGame.RunUntil(() => TestGame.Panel<RankPanel>(UIPath.RankPanel) != null, "the rank panel");
        TestGame.Click(TestGame.Panel<RankPanel>(UIPath.RankPanel).m_Close);
    }
}
