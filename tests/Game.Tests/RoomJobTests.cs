using System.Linq;
using RALSAVO;
using UnityEngine;
using Xunit;

// The connection, channel, hall and room jobs after log-in, against the stand-in game server, from
// the world map's hall building.
[Collection("player loop")]
public class RoomJobTests
{
    static WaitingRoomManager Rooms { get { return SingletonMonoBehaviour<WaitingRoomManager>.instance; } }
    static long Me { get { return SingletonMonoBehaviour<RoleManager>.instance.RoleId; } }
    const long Bob = 20001;

    // Job 6: the connection drops; the once-a-second check covers the screen, reconnects (with
    // COSReconnectReq) and uncovers it, the player still logged in at the world map.
    [Fact]
    public void DroppedConnectionIsReconnectedAndTheSessionResumed()
    {
        TestGame.LogIn();
        NetMessageManager net = NetMessageManager.Instance;
        net.TestCloseNet();
        TestGame.RunUntil(() => ErrorCover() != null, "the network-error cover");
        TestGame.RunUntil(() => ErrorCover() == null, "the reconnect");
        Assert.True(net.Connected);
        Assert.True(SingletonMonoBehaviour<RoleManager>.instance.isLogin);
        Assert.Equal(GameState.WorldMap, SingletonBehaviour<GameManager>.instance.state);
    }

    // Job 6: the server is down when the dropped connection is made again: after its tries the game
    // shows its NetworkFailure box and signs out to the log-in screen, its refused tries' sockets
    // closed. The server back, the player signs in and enters again.
    [Fact]
    public void ServerDownDuringAReconnectEndsInTheNetworkFailureBox()
    {
        TestGame.LogIn();
        float timeOut = NetMessageManager.ConnetTimeOut;
        NetMessageManager.ConnetTimeOut = 0.2f;
        int port = TestGame.Server.Port;
        TestGame.Server.Stop();
        int sockets;
        try
        {
            NetMessageManager.Instance.TestCloseNet();
            sockets = OpenSockets();
            string failure = Singleton<StringTableReader>.instance.GetItem("NetworkFailure");
            TestGame.RunUntil(() => TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox) != null
                && TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox).transform.Find("Content").GetComponent<UILabel>().text == failure, "the NetworkFailure box");
            sockets -= OpenSockets();
            TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.Login, "the log-in screen");
        }
        finally
        {
            NetMessageManager.ConnetTimeOut = timeOut;
            TestGame.Server.Start(port);
        }
        StartTests.EnterAsAda();
        Assert.True(sockets >= 0, "sockets left open by the refused tries");
    }

    // The process's open sockets (Linux).
    static int OpenSockets()
    {
        return System.IO.Directory.GetFiles("/proc/self/fd").Count(f => (new System.IO.FileInfo(f).LinkTarget ?? "").StartsWith("socket:"));
    }

    static GameObject ErrorCover()
    {
        return SingletonBehaviour<UIManager>.instance.GetPanel(UIPath.NetworkErrorPanel);
    }

    // A tap on a building of the world map, once its scene is there.
    public static void TapBuilding(WorldMapView.BuildingType building)
    {
        TestGame.LogIn();
        TestGame.RunUntil(() => SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>() != null, "the world map's scene");
        TestGame.TapBuilding(building);
    }

    // The hall, opened by its building on the world map.
    public static HallPanel Hall()
    {
        TapBuilding(WorldMapView.BuildingType.Hall);
        TestGame.RunUntil(() => TestGame.Panel<HallPanel>(UIPath.HallPanel) != null, "the hall");
        PlayerLoop.RunFrame();
        return TestGame.Panel<HallPanel>(UIPath.HallPanel);
    }

    static void CloseHall(HallPanel hall)
    {
        TestGame.Click(hall.transform.Find("BackBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<HallPanel>(UIPath.HallPanel) == null, "the hall closed");
    }

    public static string Text(Transform parent, string path)
    {
        return parent.Find(path).GetComponent<UILabel>().text;
    }

    // Job 11: the hall's channel button lists the server's channels (one full); a click on one
    // enters it, the player is told and the list closes.
    [Fact]
    public void ChannelListedByTheServerIsPickedAndEntered()
    {
        HallPanel hall = Hall();
        TestGame.Server.AddToAnswers<COSGetRealmInfoResp>(resp => resp.arrRealmInfo[0].arrChannelStatus[1].nCurRoomCount = 100);
        TestGame.Click(hall.ChannelBtn.gameObject);
        TestGame.RunUntil(() => TestGame.Panel<ChangeChannelPanel>(UIPath.ChangeChannelPanel) != null, "the channel list");
        Transform rows = TestGame.Panel<ChangeChannelPanel>(UIPath.ChangeChannelPanel).channelWrap.transform;
        TestGame.RunUntil(() => rows.GetChild(1).gameObject.activeSelf && Text(rows.GetChild(1), "NameLabel") == "Song 2", "the server's channels");
        Assert.Equal("Song 1", Text(rows.GetChild(0), "NameLabel"));
        Assert.Equal("zoneStateFull", Text(rows.GetChild(1), "StateLabel"));

        TestGame.Click(rows.GetChild(0).gameObject);
        TestGame.RunUntil(() => Rooms.ChannelId == 101 && TestGame.Panel<ChangeChannelPanel>(UIPath.ChangeChannelPanel) == null, "channel 101 entered");
        Assert.Equal(RealmType.Song, Rooms.currentRealm);
        string told = Singleton<StringTableReader>.instance.GetItem("EnterChannelSucc", "");
        MessagePanel toasts = TestGame.Panel<MessagePanel>(UIPath.MessagePanel);
        Assert.Contains(toasts.table.GetComponentsInChildren<UILabel>(), label => label.text == told);
        CloseHall(hall);
    }

    // Job 12/14: a room another player made, pushed to the hall, is listed with its number; a click
    // joins it; the player readies up and cancels (its row showing it); the maker leaves (gone from the list) and the
    // server then makes the player host (its start button shown); the close button leaves it.
    [Fact]
    public void RoomPushedToTheHallIsJoinedReadiedAndLeft()
    {
        HallPanel hall = Hall();
        RoomGeneralInfo room = new RoomGeneralInfo { nRoomIndex = 41, nRoomID = 41, szRoomName = "Bob's room", szPassword = "", roomType = RoomType.Normal, nHostID = Bob, nValidPlaceCount = 6, nCurPlayerCount = 1 };
        TestGame.Server.Push(new COSCreateRoomNoti { stRoomGeneralInfo = room });
        Transform row = hall.transform.Find("RoomGrid/Room_0/Object/Info");
        TestGame.RunUntil(() => row.gameObject.activeInHierarchy && Text(row, "RoomName") == "Bob's room", "the room in the hall");
        Assert.Equal("042", Text(row, "RoomNum"));

        TestGame.Server.AddToAnswers<COSJoinRoomReq, COSJoinRoomResp>((req, resp) =>
        {
            Assert.Equal(41, req.nRoomIndex);
            resp.stRoomDetailInfo = Detail(room, Bob, Me);
        });
        TestGame.Click(hall.transform.Find("RoomGrid/Room_0").gameObject);
        WaitingRoomPanel panel = EnteredRoom();
        Assert.Equal("Bob's room", panel.RoomNameLabel.text);
        Assert.Equal(new[] { "Bob", "Ada" }, new[] { Text(panel.playerWrap.transform.GetChild(0), "NameLabel"), Text(panel.playerWrap.transform.GetChild(1), "NameLabel") });
        Assert.False(panel.StartBtn.gameObject.activeSelf);

        UILabel ready = panel.ReadyBtn.transform.Find("Label").GetComponent<UILabel>();
        TestGame.Click(panel.ReadyBtn.gameObject);
        TestGame.RunUntil(() => ready.text == "cancel_ready" && Text(panel.playerWrap.transform.GetChild(1), "StateLabel") == "ready", "ready");
        TestGame.Click(panel.ReadyBtn.gameObject);
        TestGame.RunUntil(() => ready.text == "ready" && Text(panel.playerWrap.transform.GetChild(1), "StateLabel") == "busy", "ready cancelled");
        TestGame.Server.Push(new COSExitRoomNoti { nRoleID = Bob });
        TestGame.RunUntil(() => panel.playerWrap.itemCount == 1 && Text(panel.playerWrap.transform.GetChild(0), "NameLabel") == "Ada", "Bob gone from the list");
        TestGame.Server.Push(new GASChangeHostNoti { nNewHostID = Me });
        TestGame.RunUntil(() => panel.StartBtn.gameObject.activeSelf, "the new host's start button");

        TestGame.Server.AddToAnswers<COSJoinRoomResp>(resp => { });
        Leave(panel);
    }

    // Job 14: a room made from the hall's create button has its creator as host; the host changes
    // its play type and its name (the server tells the room), watches and plays again, kicks a
    // player who joined (gone from the list), says hello on the room's channel from the room's chat
    // box (the chat list shows it) and leaves.
    [Fact]
    public void RoomMadeFromTheHallIsChangedAPlayerKickedAndLeft()
    {
        WaitingRoomPanel panel = CreateRoom("Ada's room");
        Assert.Equal("Ada's room", panel.RoomNameLabel.text);
        Assert.Equal("room_host", Text(panel.playerWrap.transform.GetChild(0), "StateLabel"));

        TestGame.Click(panel.RoomSettingBtn.gameObject);
        TestGame.RunUntil(() => TestGame.Panel<WaitringRoomChangePanel>(UIPath.WaitringRoomChangePanel) != null, "the room settings");
        WaitringRoomChangePanel settings = TestGame.Panel<WaitringRoomChangePanel>(UIPath.WaitringRoomChangePanel);
        TestGame.RunUntil(() => settings.playTypeList.datas.Count > 0, "the play types");
        TestGame.Click(settings.playTypeList.transform.Find(settings.playTypeList.datas.IndexOf(PlayType.Taiko).ToString()).gameObject);
        TestGame.Click(settings.transform.Find("root/btnAnchors/ButtomBtn/ComfirmBtn").gameObject);
        TestGame.RunUntil(() => Rooms.roomInfo.playType == PlayType.Taiko, "the play type changed");
        TestGame.RunUntil(() => panel.PlayTypeLabel.text == "TaikoMode", "the room showing it");

        TestGame.Click(panel.ModifyRoomBtn.gameObject);
        TestGame.RunUntil(() => TestGame.Panel<ModifyRoomInfoPanel>(UIPath.ModifyRoomInfoPanel) != null, "the name and password");
        ModifyRoomInfoPanel modify = TestGame.Panel<ModifyRoomInfoPanel>(UIPath.ModifyRoomInfoPanel);
        modify.RoomNameInput.value = "Ada's party";
        TestGame.Click(modify.ComfirmBtn.gameObject);
        TestGame.RunUntil(() => panel.RoomNameLabel.text == "Ada's party" && TestGame.Panel<ModifyRoomInfoPanel>(UIPath.ModifyRoomInfoPanel) == null, "the room renamed");

        // The observer button: the host watches, then plays again.
        TestGame.Click(panel.ObserverBtn.gameObject);
        TestGame.RunUntil(() => Rooms.roomInfo.nRoomObservers.Count == 1 && panel.obersverWrap.transform.GetChild(0).gameObject.activeSelf && Text(panel.obersverWrap.transform.GetChild(0), "NameLabel") == "Ada", "Ada observing");
        Assert.Empty(Rooms.roomInfo.nRoomPlayers);
        TestGame.Click(panel.ObserverBtn.gameObject);
        TestGame.RunUntil(() => Rooms.roomInfo.nRoomPlayers.Count == 1 && Rooms.roomInfo.nRoomObservers.Count == 0, "Ada playing again");

        // Bob joins; the host kicks him, confirming; the server tells the room.
        TestGame.Server.Push(new COSJoinRoomNoti
        {
            stRolePublicInfo = new RolePublicInfo { nRoleID = Bob, szRoleName = "Bob" },
            stRoleRoomDetailInfo = new RoleRoomDetailInfo { stRoleRoomGeneralInfo = new RoleRoomGeneralInfo { nRoleID = Bob } },
        });
        Transform bobRow = panel.playerWrap.transform.GetChild(1);
        TestGame.RunUntil(() => bobRow.gameObject.activeSelf && Text(bobRow, "NameLabel") == "Bob", "Bob in the room");
        TestGame.Server.AddToAnswers<GASKickPlayerReq, GASKickPlayerResp>((req, resp) =>
            TestGame.Server.Push(new GASKickPlayerNoti { nRoleID = req.nRoleID, nVictimID = req.nVictimID }));
        TestGame.Click(bobRow.Find("KickPlayerBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox) != null, "the kick's confirm box");
        TestGame.Click(TestGame.Panel<MessageBoxPanel>(UIPath.MessageBox).transform.Find("OKBtn").gameObject);
        TestGame.RunUntil(() => Rooms.roomInfo.nRoomPlayers.Count == 1 && panel.playerWrap.itemCount == 1 && !bobRow.gameObject.activeSelf, "Bob gone from the list");

        TestGame.Click(panel.transform.Find("ChatBox/ChatBtn").gameObject);
        FullScreenChatPanel chat = SocialJobTests.Opened<FullScreenChatPanel>(UIPath.ChatPanel);
        Assert.Equal("Current", chat.dropDownList.TextLabel.text);
        chat.chatInput.textInput.value = "hello";
        TestGame.Click(chat.chatInput.sendMessageBtn.gameObject);
        TestGame.RunUntil(() => chat.richText.content.lines.Any(line => ScreenConsole.Words(line).Replace(" ", "").Contains("hello")), "the room's hello in the chat list");
        SocialJobTests.CloseChat();
        Leave(panel);
    }

    // A room made from the hall's create button, named name: its panel once entered.
    public static WaitingRoomPanel CreateRoom(string name)
    {
        HallPanel hall = Hall();
        TestGame.Click(hall.transform.Find("HallBox/BtnBox/anchors/CreateRoomBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<CreateRoomPanel>(UIPath.CreateRoomPanel) != null, "the create-room panel");
        CreateRoomPanel create = TestGame.Panel<CreateRoomPanel>(UIPath.CreateRoomPanel);
        TestGame.RunUntil(() => create.list.SelectedData != null, "the panel's scene list");
        Assert.Equal("DefaultRoomName", create.RoomNameInput.value);
        create.RoomNameInput.value = name;
        TestGame.Click(create.transform.Find("root/Buttom/YesBtn").gameObject);
        return EnteredRoom();
    }

    // The room detail the server holds of room: its host and players.
    public static RoomDetailInfo Detail(RoomGeneralInfo room, long host, params long[] players)
    {
        RoomDetailInfo detail = new RoomDetailInfo { stRoomGeneralInfo = room };
        detail.arrPlayerPublicInfo.Add(new RolePublicInfo { nRoleID = host, szRoleName = "Bob" });
        detail.arrPlayerRoomDetailInfo.Add(new RoleRoomDetailInfo { stRoleRoomGeneralInfo = new RoleRoomGeneralInfo { nRoleID = host, bIsHost = true } });
        foreach (long player in players)
        {
            detail.arrPlayerPublicInfo.Add(new RolePublicInfo { nRoleID = player, szRoleName = "Ada" });
            detail.arrPlayerRoomDetailInfo.Add(new RoleRoomDetailInfo { stRoleRoomGeneralInfo = new RoleRoomGeneralInfo { nRoleID = player } });
        }
        for (int i = 0; i < detail.arrPlayerPublicInfo.Count; i++)
        {
            detail.arrRoleLoverInfo.Add(new RoleLoverInfo());
            detail.arrRoleGuildInfo.Add(new RoleGuildInfo());
        }
        return detail;
    }

    // The room panel once the WaitingRoom state shows it with its players listed.
    public static WaitingRoomPanel EnteredRoom()
    {
        TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.WaitingRoom
            && TestGame.Panel<WaitingRoomPanel>(UIPath.WaitingRoomPanel) != null
            && TestGame.Panel<WaitingRoomPanel>(UIPath.WaitingRoomPanel).playerWrap.itemCount == Rooms.roomInfo.nRoomPlayers.Count, "the room panel");
        return TestGame.Panel<WaitingRoomPanel>(UIPath.WaitingRoomPanel);
    }

    // The room panel's close button: back at the world map.
    public static void Leave(WaitingRoomPanel panel)
    {
        TestGame.Click(panel.transform.Find("CloseBtn").gameObject);
        TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap && Rooms.roomInfo == null, "the WorldMap state");
    }
}
