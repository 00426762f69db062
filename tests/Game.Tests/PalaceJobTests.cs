using RALSAVO;
using UnityEngine;
using Xunit;

// The palace and the matchmaking jobs, against the stand-in game server.
[Collection("player loop")]
public class PalaceJobTests
{
    static GameManager Game { get { return SingletonBehaviour<GameManager>.instance; } }
    static WaitingRoomManager Rooms { get { return SingletonMonoBehaviour<WaitingRoomManager>.instance; } }

    // Job 13: the world map's palace building takes the player into the Palace state, where the
    // palace panel shows; closing the panel goes back to the world map.
    [Fact]
    public void PalaceIsEnteredFromTheWorldMapAndLeft()
    {
        TestGame.LogIn();
        // What the building's click does (WorldMapView.BuildingClickedHandler, BuildingType.Palace).
        Assert.True(SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI));
        Game.SetState(GameState.Palace);
        TestGame.RunUntil(() => Game.state == GameState.Palace && TestGame.Panel<PalacePanel>(UIPath.PalacePanel) != null, "the Palace state and its panel");

        TestGame.Panel<PalacePanel>(UIPath.PalacePanel).Close();
        TestGame.RunUntil(() => Game.state == GameState.WorldMap, "the WorldMap state");
        Assert.Null(TestGame.Panel<PalacePanel>(UIPath.PalacePanel));
    }

    // Job 15: a quick match is asked for; the server's answer, a matched room, takes the player
    // into it (the WaitingRoom state); leaving it goes back to the world map.
    [Fact]
    public void QuickMatchAnsweredWithARoomIsEntered()
    {
        TestGame.LogIn();
        // The request reaches the server, as the player's.
        long me = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        bool asked = false;
        TestGame.Server.AddToAnswers<COSFixupApplyResp>(resp => asked = resp.nRoleID == me);
        Rooms.StartFixUp();
        TestGame.RunUntil(() => asked, "the match request at the server");
        TestGame.Server.Push(new COSFixupRoomNoti
        {
            fixupResult = FixupResult.FixupResult_Match,
            stRoomDetailInfo = new RoomDetailInfo
            {
                stRoomGeneralInfo = new RoomGeneralInfo { nRoomIndex = 7, szRoomName = "Matched room", szPassword = "", roomType = RoomType.multi }
            }
        });
        TestGame.RunUntil(() => Game.state == GameState.WaitingRoom, "the WaitingRoom state");
        Assert.Equal("Matched room", Rooms.roomInfo.nRoomName);
        Assert.Equal(7, Rooms.roomInfo.nRoomIndex);

        bool left = false;
        Rooms.StartCoroutine(Exit(() => left = true));
        TestGame.RunUntil(() => left && Game.state == GameState.WorldMap && Rooms.roomInfo == null, "the WorldMap state");
    }

    static System.Collections.IEnumerator Exit(System.Action done)
    {
        yield return Rooms.ExitRoom();
        done();
    }
}
