using System;
using System.Net;
using System.Net.Sockets;
using RALSAVO;
using UnityEngine;
using Xunit;

// The start and the log-in job, against the stand-in game server and publisher service, driven as
// a user would: clicks go to the panels' own widgets.
// The game started once for the test run, as the player starts it, against the stand-in game server
// and publisher service: up to the Login state with the zone list fetched.
public static class TestGame
{
    static bool s_booted;
    // The stand-in game server the game talks to.
    public static GameServer Server { get; private set; }

    static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public static void Boot()
    {
        if (s_booted) return;
        s_booted = true;
        TestTables.Build();
        GameServer server = Server = new GameServer();
        server.Start(0);
        int publisherPort = FreePort();
        new Publisher(server, 1001, server.Port).Start(publisherPort);
        Environment.SetEnvironmentVariable("SDK_URL", "http://127.0.0.1:" + publisherPort);
        Environment.SetEnvironmentVariable("GAME_CHAT_RECORD_URL", "http://127.0.0.1:" + publisherPort + "/chatrecord");
        Scenes.Start();
        RunUntil(() => SingletonBehaviour<GameManager>.instance != null
            && SingletonBehaviour<GameManager>.instance.state == GameState.Login
            && SingletonMonoBehaviour<SDKManager>.instance.ZoneState == SDK_STATE.SDK_OK, "the Login state and the zone list");
    }

    public static T Panel<T>(string path) where T : Component
    {
        return SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(path, false);
    }

    // A click as NGUI hands it to the widget: selected, as a touch selects it, then clicked.
    public static void Click(GameObject widget)
    {
        UICamera.selectedObject = widget;
        widget.SendMessage("OnClick");
    }

    // The log-in job as a user drives it, once for the test run: the zone list's zone, enter, a role
    // named Ada, create; it ends in the WorldMap state with the role data loaded and the connection
    // to the stand-in server open.
    public static void LogIn()
    {
        Boot();
        if (SingletonMonoBehaviour<RoleManager>.instance.isLogin) return;
        LoginPanel login = Panel<LoginPanel>(UIPath.LoginPanel);
        Click(login.m_ZoneBtn);
        ChanelList zones = Panel<ChanelList>(UIPath.ChanelList_prefabName);
        Click(zones.transform.Find("ChanelList/serverlist/Scroll View/Grid/0/btnlist").gameObject);
        Click(zones.transform.Find("ChanelList/gamelist/Scroll View/Grid/1001/btnlist").gameObject);
        Assert.Equal("Zone 1001", login.m_ZoneName.text);

        Click(login.m_EnterBtn);
        RunUntil(() => Panel<CreateRolePanel>(UIPath.CreateRolePanel) != null, "the create-role panel");
        CreateRolePanel create = Panel<CreateRolePanel>(UIPath.CreateRolePanel);
        create.m_NameInput.value = "Ada";
        Click(create.m_CreateBtn);

        RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap
            && SingletonMonoBehaviour<RoleManager>.instance.LoadDataCount == 0, "the WorldMap state with the role data loaded");
    }

    // A tap as a user makes it on the screen point where camera sees worldPoint: pressed for one
    // frame, then let go.
    public static void Tap(Camera camera, Vector3 worldPoint)
    {
        PlayerLoop.PressPointer(camera.WorldToScreenPoint(worldPoint));
        PlayerLoop.RunFrame();
        PlayerLoop.ReleasePointer();
        PlayerLoop.RunFrame();
    }

    // A tap on a building of the world map's 3D scene.
    public static void TapBuilding(WorldMapView.BuildingType building)
    {
        WorldMapView map = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>();
        Tap(map.ViewCamera, map.GetBuildingID(building).transform.position);
    }

    // Frames at real time, as the player runs them, until done (or a minute has passed).
    public static void RunUntil(Func<bool> done, string what)
    {
        DateTime end = DateTime.UtcNow.AddMinutes(1);
        while (!done())
        {
            Assert.True(DateTime.UtcNow < end, "timed out waiting for " + what);
            PlayerLoop.RunFrame();
            System.Threading.Thread.Sleep(5);
        }
    }
}

[Collection("player loop")]
public class StartTests
{
    [Fact]
    public void GuestSignsInPicksTheZoneCreatesARoleAndReachesTheWorldMap()
    {
        TestGame.LogIn();
        Assert.Equal(GameState.WorldMap, SingletonBehaviour<GameManager>.instance.state);
        Assert.Equal("Ada", SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick);
    }

    static RoleManager Role { get { return SingletonMonoBehaviour<RoleManager>.instance; } }

    static LoginPanel Login { get { return TestGame.Panel<LoginPanel>(UIPath.LoginPanel); } }

    // The platform SDK's own sign-out (its floating menu) takes the game back to the log-in screen,
    // signed out.
    public static void SignOutToTheLogInScreen()
    {
        TestGame.LogIn();
        PlatformSdk.Call("logout");
        TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.Login && Login != null, "the log-in screen");
        Assert.Equal(SDK_STATE.SDK_NOT, SingletonMonoBehaviour<SDKManager>.instance.LoginState);
    }

    // The SDK's account switch to account; the log-in screen signs that account in.
    public static void SwitchTo(string account)
    {
        Environment.SetEnvironmentVariable("SDK_GUEST_ACCOUNT", account);
        PlatformSdk.Call("switchAccount");
        TestGame.RunUntil(() => SingletonMonoBehaviour<SDKManager>.instance.LoginState == SDK_STATE.SDK_OK && Role.mOpenId == account, account + " signed in");
    }

    // Back as the test run's guest, entered with the role Ada.
    public static void EnterAsAda()
    {
        SwitchTo("guest");
        TestGame.Click(Login.m_EnterBtn);
        TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap && Role.isLogin
            && Role.LoadDataCount == 0, "the WorldMap state with the role data loaded");
        Assert.Equal("Ada", Role.myPlayerData.publicInfo.Nick);
    }

    // Job 7: an SDK account switch on the log-in screen signs the new account in; the screen shows
    // the zone chosen before.
    [Fact]
    public void AccountSwitchedOnTheLogInScreenIsSignedIn()
    {
        SignOutToTheLogInScreen();
        SwitchTo("guest2");
        Assert.Equal("Zone 1001", Login.m_ZoneName.text);
        EnterAsAda();
    }

    // Job 7: with an SDK that has a user agreement, signing in (again, after an SDK sign-out on the
    // log-in screen) shows it first; agreeing signs in.
    [Fact]
    public void UserAgreementShowsBeforeSignInAndAgreeingSignsIn()
    {
        SignOutToTheLogInScreen();
        Environment.SetEnvironmentVariable("SDK_USER_RULE", "1");
        try
        {
            PlatformSdk.Call("logout");
            TestGame.RunUntil(() => TestGame.Panel<UserRulePanel>(UIPath.UserRulePanel) != null, "the user agreement");
            Assert.Equal(SDK_STATE.SDK_NOT, SingletonMonoBehaviour<SDKManager>.instance.LoginState);
            TestGame.Click(TestGame.Panel<UserRulePanel>(UIPath.UserRulePanel).m_agree);
            TestGame.RunUntil(() => SingletonMonoBehaviour<SDKManager>.instance.LoginState == SDK_STATE.SDK_OK, "the sign-in");
            Assert.Null(TestGame.Panel<UserRulePanel>(UIPath.UserRulePanel));
        }
        finally
        {
            Environment.SetEnvironmentVariable("SDK_USER_RULE", null);
        }
        EnterAsAda();
    }

    // Job 10: a new account's create-role panel refuses an empty name and sends nothing.
    [Fact]
    public void EmptyRoleNameIsRefused()
    {
        SignOutToTheLogInScreen();
        SwitchTo("newcomer");
        TestGame.Click(Login.m_EnterBtn);
        TestGame.RunUntil(() => TestGame.Panel<CreateRolePanel>(UIPath.CreateRolePanel) != null, "the create-role panel");
        int roles = TestGame.Server.Roles().Count;
        CreateRolePanel create = TestGame.Panel<CreateRolePanel>(UIPath.CreateRolePanel);
        create.m_NameInput.value = "";
        TestGame.Click(create.m_CreateBtn);
        TestGame.RunUntil(() => TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox) != null, "the message box");
        for (int i = 0; i < 10; i++) PlayerLoop.RunFrame();
        Assert.Equal(LanguageManager.Get("PleaseEnterAName"), TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox).transform.Find("Content").GetComponent<UILabel>().text);
        Assert.Equal(roles, TestGame.Server.Roles().Count);
        Assert.Equal(GameState.Register, SingletonBehaviour<GameManager>.instance.state);
        TestGame.Click(TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox).transform.Find("OKBtn").gameObject);
        EnterAsAda();
    }

    // At start every song of the music table has its own music id (the one it is found by).
    [Fact]
    public void EverySongHasItsOwnMusicId()
    {
        TestGame.Boot();
        foreach (MusicTableReader.TKey song in Singleton<MusicTableReader>.instance.datas.Keys)
            Assert.Equal(song.id, Singleton<MusicInfoManager>.instance.GetSongInfoByMusicId(SongInfo.GetMusicIdBySongId(song.id)).songID);
    }
}
