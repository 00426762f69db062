using RALSAVO;
using UnityEngine;
using Xunit;

// The palace, leisure room and matchmaking jobs, against the stand-in game server.
[Collection("player loop")]
public class PalaceJobTests
{
    static GameManager Game { get { return SingletonBehaviour<GameManager>.instance; } }
    static long Me { get { return SingletonMonoBehaviour<RoleManager>.instance.RoleId; } }

    static Player MyPlayer()
    {
        return SingletonMonoBehaviour<StageManager>.instance.GetPlayer(Me);
    }

    // A tap on the dancer's pick box, as the main camera sees it: its role menu, whose action button
    // opens the room's item panel.
    static ActionCardPanel ItemPanelOfTappedDancer()
    {
        BoxCollider pick = MyPlayer().GetComponentInChildren<BoxCollider>();
        TestGame.Tap(SingletonBehaviour<CameraManager>.instance.MainCamera, pick.transform.TransformPoint(pick.center));
        TestGame.Click(Economy.Opened<RoomRoleInfoPanel>(UIPath.RoomRoleInfoPanel).ActionCardBtn.gameObject);
        return Economy.Opened<ActionCardPanel>(UIPath.ActionCardPanel);
    }

    // Job 13: the world map's palace building takes the player into the Palace state, where the
    // palace panel shows and the player stands; its joystick walks the player (the palace sends no
    // moves); from a tap on the dancer the item panel's action card in the bag is used on it; the
    // close button goes back to the world map.
    [Fact]
    public void PalaceIsEnteredFromTheWorldMapAndLeft()
    {
        RoomJobTests.TapBuilding(WorldMapView.BuildingType.Palace);
        TestGame.RunUntil(() => Game.state == GameState.Palace && TestGame.Panel<PalacePanel>(UIPath.PalacePanel) != null, "the Palace state and its panel");
        Assert.NotNull(MyPlayer());
        Vector3 start = MyPlayer().transform.position;
        ScreenConsole.Drag(Economy.Opened<PalacePanel>(UIPath.PalacePanel).joyStick.gameObject, new Vector2(0f, 40f));
        Assert.NotEqual(start, MyPlayer().transform.position);

        bool used = false;
        TestGame.Server.AddToAnswers<PDBUseItemReq, PDBUseItemResp>((req, resp) => used |= req.nTargetID == Me && req.arrOperateItemInfo[0].nItemID == 20001);
        TestGame.Server.Push(new PDBItemUpdateNoti { arrAddedItemUnit = { new ItemUnit { nItemInsID = 900601, nItemID = 20001, nQuantity = 1 } } });
        TestGame.RunUntil(() => ItemProxy.instance.GetItemUnit(900601) != null, "the action card in the bag");
        ActionCardPanel items = ItemPanelOfTappedDancer();
        Assert.Equal("Action card", items.m_CardList.transform.Find("0/name").GetComponent<UILabel>().text);
        TestGame.Click(items.m_CardList.transform.Find("0").gameObject);
        Economy.Click(Economy.Opened<ItemTipsPanel>(UIPath.ItemTipsPanel), "root/itemarea/button/button_1_1");
        TestGame.RunUntil(() => used, "the card used on the dancer");
        TestGame.Click(items.m_Exit);

        TestGame.Click(TestGame.Panel<PalacePanel>(UIPath.PalacePanel).transform.Find("CloseBtn").gameObject);
        TestGame.RunUntil(() => Game.state == GameState.WorldMap, "the WorldMap state");
        Assert.Null(TestGame.Panel<PalacePanel>(UIPath.PalacePanel));
    }

    // Job 13: a leisure room made from the hall's create panel (its leisure tab) is entered with
    // its player placed; the joystick walks the player and the move goes to the server; a tap on
    // the seat walks the player there and asks to sit, the server's push seats the player and the
    // stand button gets up; a tap on the dancer reaches the item panel; the close button leaves.
    [Fact]
    public void LeisureRoomIsEnteredWithItsPlayerWhoseWalkIsSent()
    {
        HallPanel hall = RoomJobTests.Hall();
        TestGame.Click(hall.transform.Find("HallBox/BtnBox/anchors/CreateRoomBtn").gameObject);
        TestGame.RunUntil(() => TestGame.Panel<CreateRoomPanel>(UIPath.CreateRoomPanel) != null, "the create-room panel");
        CreateRoomPanel create = TestGame.Panel<CreateRoomPanel>(UIPath.CreateRoomPanel);
        PlayerLoop.RunFrame();
        TestGame.Click(create.transform.Find("tabGroup/LeisureTab").gameObject);
        Assert.Equal("DefaultLeisureRoomName", create.RoomNameInput.value);
        Assert.Equal(201, create.list.SelectedData);
        TestGame.Click(create.transform.Find("root/Buttom/YesBtn").gameObject);
        TestGame.RunUntil(() => Game.state == GameState.WaitingRoom && TestGame.Panel<LeisureWaitingRoomPanel>(UIPath.LeisureWaitingRoomPanel) != null
            && MyPlayer() != null, "the leisure room with its player");
        LeisureWaitingRoomPanel room = TestGame.Panel<LeisureWaitingRoomPanel>(UIPath.LeisureWaitingRoomPanel);
        Assert.Equal("DefaultLeisureRoomName", room.RoomNameLabel.text);

        bool sent = false, sat = false;
        TestGame.Server.AddToAnswers<GASDoActionReq, GASDoActionResp>((req, resp) =>
        {
            sent |= req.actionID == ActionID.OnTargetMove;
            sat |= req.actionID == ActionID.OnDoSit && req.arr32Params[0] == 1;
        });
        Vector3 start = MyPlayer().transform.position;
        room.joyStick.gameObject.SendMessage("OnPress", true);
        room.joyStick.gameObject.SendMessage("OnDrag", new Vector2(0f, 20f));
        room.joyStick.gameObject.SendMessage("OnPress", false);
        TestGame.RunUntil(() => sent, "the move at the server");
        Assert.NotEqual(start, MyPlayer().transform.position);

        TestGame.Click(ItemPanelOfTappedDancer().m_Exit);
        TestGame.Tap(SingletonBehaviour<CameraManager>.instance.MainCamera, UnityEngine.Object.FindObjectsOfType<SeatData>()[0].transform.position);
        TestGame.RunUntil(() => room.StandBtn.gameObject.activeSelf, "the player seated");
        Assert.True(sat);
        TestGame.Click(room.StandBtn.gameObject);
        Assert.False(room.StandBtn.gameObject.activeSelf);

        TestGame.Click(room.transform.Find("CloseBtn").gameObject);
        TestGame.RunUntil(() => Game.state == GameState.WorldMap && SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null, "the WorldMap state");
    }

    // Job 15: the server's match-found box is answered with its OK button; the server then puts the
    // player in the matched room (the WaitingRoom state); leaving it goes back to the world map.
    [Fact]
    public void QuickMatchFoundIsAnsweredAndTheMatchedRoomEntered()
    {
        TestGame.LogIn();
        RoomGeneralInfo matched = new RoomGeneralInfo { nRoomIndex = 7, szRoomName = "Matched room", szPassword = "", roomType = RoomType.multi };
        TestGame.Server.AddToAnswers<COSFixupAnswerReq, COSFixupAnswerResp>((req, resp) =>
        {
            if (req.fixupAnswer == Answer.yes)
                TestGame.Server.Push(new COSFixupRoomNoti { fixupResult = FixupResult.FixupResult_Match, stRoomDetailInfo = RoomJobTests.Detail(matched, 20001, Me) });
        });
        TestGame.Server.Push(new COSFixupSuccNoti());
        TestGame.RunUntil(() => TestGame.Panel<MessageBoxPanel>(UIPath.TimeMessageBoxPanel) != null, "the match-found box");
        TestGame.Click(TestGame.Panel<MessageBoxPanel>(UIPath.TimeMessageBoxPanel).transform.Find("OKBtn").gameObject);
        WaitingRoomPanel room = RoomJobTests.EnteredRoom();
        Assert.Equal("Matched room", room.RoomNameLabel.text);
        Assert.Equal(7, SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nRoomIndex);

        TestGame.Server.AddToAnswers<COSFixupAnswerResp>(resp => { });
        RoomJobTests.Leave(room);
    }
}
