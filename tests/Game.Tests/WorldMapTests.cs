using System;
using System.Collections.Generic;
using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;
using static WorldMapManager;

// The world map after log-in: its panel shows the role and a button per menu; the menu button opens
// the right menu.
[Collection("player loop")]
public class WorldMapTests
{
    static WorldMapPanel Map()
    {
        TestGame.LogIn();
        TestGame.RunUntil(() => TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel) != null, "the world map panel");
        PlayerLoop.RunFrame();
        return TestGame.Panel<WorldMapPanel>(UIPath.WorldMapPanel);
    }

    // The exceptions logged while act runs and then for frames frames, each with its stack.
    public static List<string> Exceptions(Action act, int frames)
    {
        List<string> thrown = new List<string>();
        Application.LogCallback log = (message, stack, type) => { if (type == LogType.Exception) thrown.Add(message + "\n" + stack); };
        Application.logMessageReceived += log;
        try
        {
            act();
            for (int i = 0; i < frames; i++) PlayerLoop.RunFrame();
        }
        finally
        {
            Application.logMessageReceived -= log;
        }
        return thrown;
    }

    // The panels that act opens, and closes them after.
    public static List<string> Opened(Action act)
    {
        List<string> opened = new List<string>();
        Action<string> add = opened.Add;
        SingletonBehaviour<UIManager>.instance.OnPanelAddAction.Add(add);
        act();
        SingletonBehaviour<UIManager>.instance.OnPanelAddAction.Remove(add);
        foreach (string path in opened)
            if (path != UIPath.WorldMapPanel) SingletonBehaviour<UIManager>.instance.DestroyPanel(path);
        return opened;
    }

    static string Text(Component panel, string path)
    {
        return panel.transform.Find(path).GetComponent<UILabel>().text;
    }

    // Job 12: the role's name, level and VIP, a shown button for each current menu, the welfare
    // menus in the welfare box behind its button.
    [Fact]
    public void WorldMapShowsTheRoleAndAButtonPerMenu()
    {
        WorldMapPanel map = Map();
        PlayerPublicInfo me = RoleManager.instance.myPlayerData.publicInfo;
        Assert.Equal("Ada", Text(map, "UI/RoleInfo/RoleName"));
        Assert.Equal(me.Level.ToString(), Text(map, "UI/RoleInfo/RoleLevel"));
        Assert.Equal("VIP" + me.VipLevel, Text(map, "UI/RoleInfo/VipBtn/VipLevel"));
        foreach (WorldMapManager.MenuType type in WorldMapManager.AllMenus)
        {
            GameObject button = GameUtils.FindGameObjectInChildrenByName(map.menuObj, type + "Btn");
            bool current = System.Array.IndexOf(SingletonMonoBehaviour<WorldMapManager>.instance.CurrentMenus, type) >= 0;
            Assert.Equal(current, button.activeSelf);
        }
        Assert.Equal(map.welfareGrid, GameUtils.FindGameObjectInChildrenByName(map.menuObj, "SignBtn").transform.parent);
        Assert.True(map.welfareToggle.gameObject.activeSelf);
    }

    // The Menu button opens the right menu; its close button closes it.
    [Fact]
    public void MenuButtonOpensTheRightMenuAndItsCloseButtonClosesIt()
    {
        WorldMapPanel map = Map();
        TestGame.Click(map.transform.Find("UI/Btns1/panel/MenuBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel) != null, "the right menu");
        LeftMenuPanel menu = TestGame.Panel<LeftMenuPanel>(UIPath.RightMenuPanel);
        TestGame.Click(menu.transform.Find("root/CloseBtn").gameObject);
        TestGame.RunUntil(() => !SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.RightMenuPanel), "the right menu closed");
    }

    // Job 12: each shown menu button opens its panel without an exception.
    [Fact]
    public void EachMenuButtonOpensItsPanel()
    {
        WorldMapPanel map = Map();
        Economy.CloseHints();
        Dictionary<MenuType, string> panels = new Dictionary<MenuType, string>
        {
            { MenuType.Mail, UIPath.MailPanel }, { MenuType.DailyActive, UIPath.DailyActivePanel }, { MenuType.Compensate, UIPath.MailPanel },
            { MenuType.Sign, UIPath.SignInPanel }, { MenuType.Menu, UIPath.RightMenuPanel }, { MenuType.CumulativeLogin, UIPath.ActivityCumulativeLogin },
            { MenuType.WeChat, UIPath.ActivityPanel },
        };
        foreach (MenuType type in SingletonMonoBehaviour<WorldMapManager>.instance.CurrentMenus)
        {
            GameObject button = GameUtils.FindGameObjectInChildrenByName(map.menuObj, type + "Btn");
            Assert.True(button.activeInHierarchy || map.welfareGrid == button.transform.parent, type + " shown");
            List<string> opened = null;
            List<string> thrown = Exceptions(() => opened = Opened(() => { TestGame.Click(button); PlayerLoop.RunFrame(); PlayerLoop.RunFrame(); }), 2);
            Assert.True(thrown.Count == 0, type + ": " + string.Join("\n", thrown));
            if (panels.ContainsKey(type)) Assert.Contains(panels[type], opened);
        }
    }

    // A main task's guide centres the map on its building. The server's word that a
    // task is done lists the next main task, to find a guild (taskInfos.xml, its guide); the task
    // panel's main tab lists it and its row's button starts the guide: the map's guild building
    // slides to the screen's centre and the guide points at it; the building's tap opens the guild
    // search and ends the guide.
    [Fact]
    public void MainTaskGuideCentresTheMapOnItsBuilding()
    {
        WorldMapPanel map = Map();
        Economy.CloseHints();
        TestGame.Server.Push(new TSKCompleteTaskNoti { nTaskID = 20200007, nTaskStar = 3, arrTaskList = { new TaskInfo { taskID = 20200008, taskType = TaskType.TT_Chapter } } });
        TestGame.RunUntil(() => Singleton<MissionProxy>.instance.HasMainTask(20200008), "the guild task");
        TestGame.Click(GameUtils.FindGameObjectInChildrenByName(map.menuObj, "DailyActiveBtn"));
        DailyActivePanel daily = Economy.Opened<DailyActivePanel>(UIPath.DailyActivePanel);
        Economy.Click(daily, "type/tab_0");
        DailyActiveItem task = daily.GetComponentsInChildren<DailyActiveItem>().Single(row => ((DailyActiveData)row.customData).taskinfo.taskID == 20200008);
        Assert.Equal("Visit the guild building.", task.transform.Find("titleTxt").GetComponent<UILabel>().text);
        Economy.Click(task, "getBtn");
        SuperiorGuidePanel guide = Economy.Opened<SuperiorGuidePanel>(UIPath.SuperiorGuidePanel);
        TestGame.RunUntil(() => guide.transform.Find("point0") != null && guide.transform.Find("point0").gameObject.activeSelf, "the guide's pointer");
        WorldMapView view = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>();
        Assert.Equal(Screen.width / 2f, view.GetBuildingIDDummyScreenPos(WorldMapView.BuildingType.Guild).x, 1);
        SocialJobTests.TapBuilding(WorldMapView.BuildingType.Guild);
        Economy.Click(Economy.Opened<JoinGuildPanel>(UIPath.JoinGuildPanel), "m_Exit");
        Economy.Closed(UIPath.JoinGuildPanel);
        Assert.Equal(GuideType.TypeNull, Singleton<GuideProxy>.instance.curType);
    }

    // The left menu's music box: its play button starts the background loop (on the music table's
    // first song) and shows the song's name; pressed again it pauses the music, then resumes it.
    [Fact]
    public void MusicBoxPlaysPausesAndResumes()
    {
        Transform box = Map().transform.Find("UI/LeftMenuComp/LeftMenuComp/MusicBoxPos/MusicBox");
        MusicBoxManager music = SingletonMonoBehaviour<MusicBoxManager>.instance;
        GameObject play = box.Find("playBtn").gameObject;
        if (music.currentMusicId == -1) TestGame.Click(play);
        Assert.NotEmpty(Text(box, "musicName"));
        Assert.Equal(Singleton<MusicInfoManager>.instance.GetSongInfoByMusicId(music.currentMusicId).songName, Text(box, "musicName"));
        bool paused = music.PauseState;
        TestGame.Click(play);
        Assert.Equal(!paused, music.PauseState);
        TestGame.Click(play);
        Assert.Equal(paused, music.PauseState);
    }
}
