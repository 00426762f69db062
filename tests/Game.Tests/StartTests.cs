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

    // A click as NGUI hands it to the widget.
    public static void Click(GameObject widget)
    {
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
}
