using System.Collections.Generic;
using RALSAVO;
using UnityEngine;
using Xunit;

// The profile jobs from the world map against the stand-in server: the own profile from the right
// menu, another player's from the rank board.
[Collection("player loop")]
public class ProfileJobTests
{
    static void Click(string panel, string widget)
    {
        Economy.Click(Economy.Opened<BasePanel>(panel), widget);
    }

    // Job 42: after a visit to the mission lobby, the right menu's my-info entry opens the own profile. A sign typed into its sign
    // box, the birthday picker's date (its year, month and day wheels dragged from 1970-01-01) and
    // the city picker's city (address.xml, its city wheel dragged a row) are each confirmed and reach the server; the skill
    // list's learn button (gameSkill.xml's skill), confirmed with the box's OK, learns the skill.
    [Fact]
    public void OwnProfileSignBirthdayCityAndSkillFromTheMenu()
    {
        TestGame.LogIn();
        var sent = new List<string>();
        TestGame.Server.AddToAnswers<PDBUpdateRolePersonReq, PDBUpdateRolePersonResp>((req, resp) =>
        {
            sent.Add(req.szWord + req.nCity);
            sent.Add("birthday " + DateTimeUtils.UnixTimestampToDateTime(req.nBirthday).ToString("yyyy-MM-dd"));
        });
        TestGame.Server.AddToAnswers<TSKPlayerActionReq, TSKPlayerActionResp>((req, resp) => sent.Add(req.actionType.ToString()));
        TestGame.Server.AddToAnswers<PDBLearnSkillReq, PDBLearnSkillResp>((req, resp) => sent.Add("learn " + ((int)req.skillID).ToString("x8")));
        Economy.CloseHints();
        // A visit to the mission lobby first (its stages' slide-in holds every scroll view's drag).
        SocialJobTests.TapBuilding(WorldMapView.BuildingType.Adventure);
        Economy.Click(Economy.Opened<MissionLobbyPanel>(UIPath.MissionLobbyPanel), "TopMenu/TopMenu/BackBtn");
        Economy.Closed(UIPath.MissionLobbyPanel);
        Economy.RightMenu("Item/MyInfoBtn");
        const string info = "InfoPanel/root/BaseRoleInfoPanel/";

        Click(UIPath.MyRoleInfoPanel, info + "ChangeSignBtn");
        Economy.Opened<TextInputBoxPanel>(UIPath.TextInputBoxPanel).input.value = "Steps by moonlight";
        Click(UIPath.TextInputBoxPanel, "ConfirmBtn");
        TestGame.RunUntil(() => sent.Contains("Steps by moonlight0"), "the sign sent");
        Click(UIPath.MyRoleInfoPanel, info + "ChangeBirthdayBtn");
        Transform date = Economy.Opened<SelectDatePanel>(UIPath.SelectDatePanel).transform;
        ScreenConsole.Drag(date.Find("yearScroll/yearWrap/0").gameObject, new Vector2(0f, 300f));
        PlayerLoop.RunFrame();
        ScreenConsole.Drag(date.Find("monthScroll/monthWrap/0").gameObject, new Vector2(0f, 200f));
        ScreenConsole.Drag(date.Find("dayScroll/dayWrap/0").gameObject, new Vector2(0f, 400f));
        Click(UIPath.SelectDatePanel, "ConfirmBtn");
        TestGame.RunUntil(() => sent.Contains("birthday 1973-03-05") && sent.Contains(PlayerActionDef.A_BIRTHDAY.ToString()), "the birthday sent");
        BaseRoleInfoPanel profile = TestGame.Panel<BasePanel>(UIPath.MyRoleInfoPanel).GetComponentInChildren<BaseRoleInfoPanel>();
        TestGame.RunUntil(() => profile.birthdayLabel.text == "03-05", "the birthday shown");
        Click(UIPath.MyRoleInfoPanel, info + "ChangeCityBtn");
        Transform city = Economy.Opened<BasePanel>(UIPath.SelectAddressPanel).transform;
        Assert.Equal("Harbour Town", city.Find("regionScroll/regionWrap/0/label").GetComponent<UILabel>().text);
        ScreenConsole.Drag(city.Find("regionScroll/regionWrap/0").gameObject, new Vector2(0f, 100f));
        Click(UIPath.SelectAddressPanel, "ConfirmBtn");
        TestGame.RunUntil(() => RoleManager.instance.myPlayerData.privateInfo.address == "Hill Town", "the city set");
        Assert.Contains("102", sent);

        Transform skill = Economy.Opened<BasePanel>(UIPath.MyRoleInfoPanel).transform.Find("InfoPanel/root/RoleSkillListPanel/wrap/0");
        Assert.Equal("Spin", skill.Find("SkillName").GetComponent<UILabel>().text);
        TestGame.Click(skill.Find("AddBtn").gameObject);
        Economy.AnswerBox("OKBtn");
        TestGame.RunUntil(() => RoleManager.instance.myPlayerData.publicInfo.GetSkill(0x01000001) != null, "the skill learnt");
        Assert.Contains("learn 01000001", sent);
        Click(UIPath.MyRoleInfoPanel, "CloseBtn");
        Click(UIPath.RightMenuPanel, "root/CloseBtn");
        PlayerLoop.RunFrame();
    }

    // Job 42: a player's portrait on the rank board opens the player's card, whose first button
    // opens the player's profile with the server's name and level.
    [Fact]
    public void AnotherPlayersProfileFromTheRankBoard()
    {
        TestGame.LogIn();
        const long other = 20031;
        TestGame.Server.AddToAnswers<RASGetRankResp>(resp => resp.rankInfoList.Add(new RankInfoUnit
        {
            currRank = 1, showRankValue = 10, roleInfo = new RankRoleUnit { entityID = other, name = "Fay" },
        }));
        TestGame.Server.AddToAnswers<PDBGetRoleInfoReq, PDBGetRoleInfoResp>((req, resp) =>
        {
            if (!req.arrRoleID.Contains(other)) return;
            resp.arrRolePublicInfo.Add(new RolePublicInfo { nRoleID = other, szRoleName = "Fay", nLevel = 7 });
            resp.arrRolePrivateInfo.Add(new RolePrivateInfo());
            resp.arrAvatarInfo.Add(new AvatarInfo());
        });
        TestGame.Server.AddToAnswers<RLSGetLoverInfoResp>(resp => resp.loverInfo = null);
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map");
        TestGame.TapBuilding(WorldMapView.BuildingType.Rank);
        Transform row = Economy.Opened<RankPanel>(UIPath.RankPanel).m_RoleList.transform.Find("0");
        TestGame.RunUntil(() => row.gameObject.activeSelf, "the rank row");
        TestGame.Click(row.Find("photoBg/Texture").gameObject);
        Transform card = Economy.Opened<BasePanel>(UIPath.SimpleRoleInfoPanel).transform;
        TestGame.RunUntil(() => card.Find("table/ItemRender0").gameObject.activeSelf, "the card's buttons");
        TestGame.Click(card.Find("table/ItemRender0").gameObject);

        BaseRoleInfoPanel profile = Economy.Opened<BasePanel>(UIPath.RoleInfoPanel).GetComponentInChildren<BaseRoleInfoPanel>();
        TestGame.RunUntil(() => profile.nickLabel.text == "Fay", "the other player's profile");
        Assert.Equal("Lv.7", profile.LevelLabel.text);
        Economy.Click(TestGame.Panel<BasePanel>(UIPath.RoleInfoPanel), "CloseBtn");
        Economy.Closed(UIPath.RoleInfoPanel);
        TestGame.Click(TestGame.Panel<RankPanel>(UIPath.RankPanel).m_Close);
        Economy.Closed(UIPath.RankPanel);
    }
}
