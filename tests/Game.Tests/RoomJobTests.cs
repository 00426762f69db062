using System.Collections;
using RALSAVO;
using UnityEngine;
using Xunit;

// The connection, channel, hall and room jobs after log-in, against the stand-in game server.
[Collection("player loop")]
public class RoomJobTests
{
    static WaitingRoomManager Rooms { get { return SingletonMonoBehaviour<WaitingRoomManager>.instance; } }

    // Runs a manager's coroutine as the game's own caller starts it, until it ends.
    static void Run(MonoBehaviour owner, IEnumerator routine, string what)
    {
        bool done = false;
        owner.StartCoroutine(Wrap(routine, () => done = true));
        TestGame.RunUntil(() => done, what);
    }

    static IEnumerator Wrap(IEnumerator routine, System.Action done)
    {
        yield return routine;
        done();
    }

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

    static GameObject ErrorCover()
    {
        return SingletonBehaviour<UIManager>.instance.GetPanel(UIPath.NetworkErrorPanel);
    }

    // Job 11: a channel picked in the channel panel is entered; the manager then holds it and the
    // player is told.
    [Fact]
    public void PickedChannelIsEntered()
    {
        TestGame.LogIn();
        Run(Rooms, Rooms.EnterChannel(101), "entering channel 101");
        Assert.Equal(101, Rooms.ChannelId);
        Assert.Equal(RealmType.Song, Rooms.currentRealm);
        string told = Singleton<StringTableReader>.instance.GetItem("EnterChannelSucc", "");
        MessagePanel toasts = TestGame.Panel<MessagePanel>(UIPath.MessagePanel);
        Assert.Contains(toasts.table.GetComponentsInChildren<UILabel>(), label => label.text == told);
    }

    // Job 12: the world map's hall building opens the hall, which enters the hall's channel and
    // shows its rooms.
    [Fact]
    public void HallShowsItsChannelAndRooms()
    {
        TestGame.LogIn();
        Run(Rooms, Rooms.EnterChannel(101), "a song channel");
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.HallPanel);
        TestGame.RunUntil(() => TestGame.Panel<HallPanel>(UIPath.HallPanel) != null, "the hall");
        HallPanel hall = TestGame.Panel<HallPanel>(UIPath.HallPanel);
        // The hall goes back to the default realm's channel and lists its rooms (the stand-in's
        // channels have none).
        TestGame.RunUntil(() => Rooms.currentRealm == RealmType.none, "the hall's channel");
        TestGame.RunUntil(() => hall.transform.Find("RoomPage").GetComponent<UILabel>().text == "0/0", "the hall's room list");
    }

    // Job 14: a room made from the create-room panel takes the player into the WaitingRoom state,
    // where the room panel lists them as its host; its close button takes them back.
    [Fact]
    public void RoomCreatedFromTheHallIsEnteredAndLeft()
    {
        TestGame.LogIn();
        Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.showCreateRoomPanel);
        TestGame.RunUntil(() => TestGame.Panel<CreateRoomPanel>(UIPath.CreateRoomPanel) != null, "the create-room panel");
        CreateRoomPanel create = TestGame.Panel<CreateRoomPanel>(UIPath.CreateRoomPanel);
        TestGame.RunUntil(() => create.list.SelectedData != null, "the panel's scene list");
        create.RoomNameInput.value = "Ada's room";
        TestGame.Click(create.transform.Find("root/Buttom/YesBtn").gameObject);
        WaitingRoomPanel room = EnteredRoom();
        Assert.Equal("Ada's room", room.RoomNameLabel.text);
        Assert.Equal("room_host", Row(room.playerWrap, 0, "StateLabel").text);

        TestGame.Click(room.transform.Find("CloseBtn").gameObject);
        TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap && Rooms.roomInfo == null, "the WorldMap state");
    }

    // The room panel once the WaitingRoom state shows it with its players listed.
    public static WaitingRoomPanel EnteredRoom()
    {
        TestGame.RunUntil(() => SingletonBehaviour<GameManager>.instance.state == GameState.WaitingRoom
            && TestGame.Panel<WaitingRoomPanel>(UIPath.WaitingRoomPanel) != null
            && TestGame.Panel<WaitingRoomPanel>(UIPath.WaitingRoomPanel).playerWrap.itemCount == Rooms.roomInfo.nRoomPlayers.Count, "the room panel");
        return TestGame.Panel<WaitingRoomPanel>(UIPath.WaitingRoomPanel);
    }

    static UILabel Row(UIWrapContentEx wrap, int row, string label)
    {
        return wrap.transform.GetChild(row).Find(label).GetComponent<UILabel>();
    }
}
