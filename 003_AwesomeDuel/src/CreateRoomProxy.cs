/*
 * Sends create-room and modify-room requests from coroutines and applies the results. A successful
 * create joins the returned room through WaitingRoomManager and, during the create-room guide,
 * reports the mission action and advances the guide. In standalone mode a room is built locally
 * from the request and the game state switches to WaitingRoom.
 */
using System.Collections;
using RALSAVO;

public class CreateRoomProxy : BaseProxy<ICreateRoomProxy> {

    private RoomType type = RoomType.RoomNormal;

    public void CreateRoom(string name, string password, int backgroundId, RoomType roomType = RoomType.RoomNormal) {
        // The coroutine runs on this component, so the request is tied to its lifetime.
        StartCoroutine(CreateRoomNet(name, password, backgroundId, roomType));
    }

    private IEnumerator CreateRoomNet(string name, string password, int backgroundId, RoomType roomType = RoomType.RoomNormal) {
        var req = new COSCreateRoomReq();        
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.roomtype = roomType;
        req.szRoomName = name;
        req.szPassword = password;
        req.nBackgroundID = backgroundId;
        var net = new WaitForResp<COSCreateRoomReq, COSCreateRoomResp>(req, true);
        yield return StartCoroutine(net);
        // Close runs as soon as a response or error arrives, before the error check, so the panel
        // closes on failure too.
        Close();
        var error = net.error;
        if (error == null)
        {
            COSCreateRoomResp(net.resp);
            // The guide and mission are updated only when the guide currently in progress is
            // CreateRoom.
            if (Singleton<GuideProxy>.instance.curType == GuideType.CreateRoom)
            {
                Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.OpenNewRoom);
                Singleton<GuideProxy>.instance.step = 4;
                Singleton<GuideProxy>.instance.Next();
            }
        }
        else
        {
            if (error == RespErrorType.Standalone)
            {
                COSCreateRoomReq(req);
            }
            else
            {
                if (Singleton<GuideProxy>.instance.curType == GuideType.CreateRoom)
                {
                    // For a Repeat error the guide stays on CreateRoom. Any other non-standalone
                    // error resets it to TypeNull.
                    if (error != RespErrorType.Repeat)//只有非重复问题才回退
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                    }
                }
            }
        }
    }

    public void ModifyRoom(string name, string password) {
        StartCoroutine(ModifyRoomNet(name,password));
    }

    private IEnumerator ModifyRoomNet(string name, string password) {
        var req = new GASSetRoomBaseInfoReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.szRoomName = name;
        req.szPassword = password;
        var net = new WaitForResp<GASSetRoomBaseInfoReq, GASSetRoomBaseInfoResp>(req, true);
        yield return StartCoroutine(net);
        var error = net.error;
        // Unlike creation, modification closes the panel only on success.
        if (error == null)
        {
            Close();
        }
    }

    /// <summary>
    /// Standalone fallback: it fills a new room info with the requested name, password and
    /// background, then dispatches gameStateChange to WaitingRoom.
    /// </summary>
    private void COSCreateRoomReq(COSCreateRoomReq req)
    {
        var roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.CreateRoomInfo(req.roomtype);
        roomInfo.nRoomName = req.szRoomName;
        roomInfo.password = req.szPassword;
        roomInfo.waitingRoomSceneId = req.nBackgroundID;
        Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.gameStateChange, GameState.WaitingRoom);
    }

    private void COSCreateRoomResp(COSCreateRoomResp resp)
    {
        // A response without room details shows a message and joins nothing.
        if (resp.stRoomDetailInfo == null)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage("stRoomDetailInfo 为空！");
            return;
        }
        SingletonMonoBehaviour<WaitingRoomManager>.instance.JoinRoom(resp.stRoomDetailInfo);
    }
}
