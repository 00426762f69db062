/*
 * Runs the local player and the other players in a 3D leisure room with seats. Awake indexes every
 * SeatData under the game scene, adds the item proxies and gives each newly created player an AI:
 * PlayerAI for the own role, AStarMoveAI for everyone else. Update turns short mouse clicks into
 * seat or role picks. A seat click walks the own role to the seat, and when PlayerAI reports
 * arrival a sit request goes to the server. While the own role moves, its position is sent every
 * second in thousandths, and GASDoActionNoti moves or seats other roles from server notifications.
 * GetMyAI caches myAI and hooks its events, which OnDestroy unhooks.
 */
using plantsvszombies;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Path = Pathfinding;
public class LeisureRoom3DProxy : BaseProxy<IRoom3DProxy>{
    //初始化操作
    #region 初始化操作
    protected override void Awake()
    {
        base.Awake();
        // Cached so Pick can tell role colliders apart from other hits by comparing layers.
        EntityLayer = LayerMask.NameToLayer("Entity");
        // Seats must be indexed before any click or notification looks one up with GetSeatData.
        CollectSeatData(SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameScene());
        RegistNet();
        useItemProxy = gameObject.AddComponent<UseItemProxy>();
        gameObject.AddComponent<Room3DProxy.LoverTokenEffectProxy>();
        WeakAction.Add<RoleKey>(SingletonMonoBehaviour<StageManager>.instance.OnPlayerCreatedAction, OnPlayerCreated);
        WeakAction.Add<RoleKey>(SingletonMonoBehaviour<StageManager>.instance.OnPlayerRemovedAction, OnPlayerRemoved);
        // Starts the view in the standing state; OnStateChanged updates it later from the own AI.
        view.SitDown(false);
    }
	
	public void OnPlayerRemoved(RoleKey key)
	{
		// A role that leaves the room has any action card it was running interrupted.
		useItemProxy.InterruptActionCard(key.roleId);
	}
	
    private void OnPlayerCreated(RoleKey key)
    {
        Player player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(key);
        if(player == null)
        {
            return;
        }
        // The own role is driven by local input through PlayerAI; every other role is driven by
        // server notifications through AStarMoveAI. Each AI aims at its own new, empty "target"
        // GameObject.
        if (IsMySelf(key.roleId))
        {
            PlayerAI ai = player.gameObject.AddComponent<PlayerAI>();
            ai.SetAim(new GameObject("target"));
            ai.speed = 1.4f;
        }
        else
        {
            AStarMoveAI ai = player.gameObject.AddComponent<AStarMoveAI>();
            ai.SetAim(new GameObject("target"));
            ai.speed = 1.4f;
        }
        RoleRoomDetail detail = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailByRoleId(key.roleId);
        // A role that is already in ItemUsing state when its player is created is seated at the
        // position and index recorded in its room details.
        if (detail != null && detail.detailInfo != null && detail.generalInfo.acState == RALSAVO.ActionState.ItemUsing)
        {
            StartCoroutine(SitAfterFrame(detail.generalInfo.nRoleID, detail.detailInfo.nPosID, detail.detailInfo.nPosIdex));
        }
    }

    /// <summary>
    /// Defers Sit by one frame, so the AStarMoveAI added in OnPlayerCreated has existed for a frame
    /// before doSit is called on it.
    /// </summary>
    IEnumerator SitAfterFrame(long roleId, int posId, int index)
    {
        yield return null;
        Sit(roleId, posId, index);
    }
    #endregion
    #region 成员变量

    private float moveSpeed = 0;

    private UseItemProxy useItemProxy;

    /// <summary>
    /// Tag that Pick treats as a clickable seat surface.
    /// </summary>
    public static readonly string WalkableTag = "Workable";

    private int EntityLayer;


    private Vector3 MousePosition = Vector3.zero;

    /// <summary>
    /// Click thresholds in seconds and screen pixels. A press at t=2.0 released at t=2.2 after
    /// moving 3 px counts as a click; a press held for 0.4 s, or one that moves 6 px, does not.
    /// </summary>
    public float clickTime = 0.3f;
    public float clickError = 5f;
    /// <summary>
    /// mPickSeatID is the seat picked under the mouse on press. mWantSeatID is the seat the own
    /// role is heading for; it is sent in the sit request and reset once that request finishes.
    /// </summary>
    private int mPickSeatID = SeatData.Invalid_ID;
    private int mWantSeatID = SeatData.Invalid_ID;

    private PlayerAI myAI;

    /// <summary>
    /// True while a sit request is in flight; CanMove refuses movement during that time.
    /// </summary>
    private bool bSendingSit;
    private bool bMouseDown;
    private bool bMouseHoldDown;
    private bool bMouseUp;
    /// <summary>
    /// The previous frame's button states, so a release only counts if the button was down or held
    /// one frame earlier.
    /// </summary>
    private bool bMouseDownOld;
    private bool bMouseHoldDownOld;
    private float mouseTime;
    private Transform mPickRole;
    private RaycastHit hit;

    public bool SynchroPosition = true;
    /// <summary>
    /// True while the repeating position send is scheduled; it stops StartSynchroPosition from
    /// scheduling a second one.
    /// </summary>
    private bool SendPosToServer;
    #endregion
    /// <summary>
    /// Seats keyed by nID; AddSeatData keeps the first seat seen for each ID.
    /// </summary>
    private Dictionary<int, SeatData> seats = new Dictionary<int, SeatData>();

    #region 对角色的控制
    /// <summary>
    /// 角色移动(自己控制)
    /// </summary>
    public void MyRoleMove(Vector3 dir,float speed)
    {
        // Movement is refused while an action card is active, a sit request is pending or the role
        // is seated.
        if(!CanMove())
        {
            return;
        }
        PlayerAI ai = GetMyAI();
        if(ai == null)
        {
            return ;
        }
        if(!ai.Move(dir))
        {
            return;
        }
        // Position sync starts only when the AI accepted the direction.
        StartSynchroPosition();
    }


    /// <summary>
    /// 角色停止移动（自己控制）
    /// </summary>
    public void MyRoleStop()
    {
        PlayerAI ai = GetMyAI();
        if (ai != null)
        {
            // A seated role is left alone, and position sync is not stopped either, because this
            // returns before StopSynchroPosition.
            if (ai.State == PlayerState.Sit)
            {
                return;
            }
            ai.StopAutoMove();
            ai.StopMove();
        }
        StopSynchroPosition();
    }

    /// <summary>
    /// Same as MyRoleStop, but also stops a seated role.
    /// </summary>
    public void MyRoleLevel()
    {
        PlayerAI ai = GetMyAI();
        if (ai != null)
        {
            ai.StopAutoMove();
            ai.StopMove();
        }
        StopSynchroPosition();
    }


    public void MoveRole(long roleId, Vector3 position)
    {
        // Roles running an item action ignore remote move targets.
        if (useItemProxy.HasAction(roleId))
        {
            return;
        }
        AStarMoveAI ai = GetMoveAI(roleId);
        if (ai != null)
        {
            ai.AutoMove(position);
        }
    }

    /// <summary>
    /// Null when there is no CameraManager, which makes Pick pick nothing.
    /// </summary>
    private Camera theCamera
    {
        get
        {
            Camera mainCamera = null;
            if(SingletonBehaviour<CameraManager>.instance != null)
            {
                mainCamera = SingletonBehaviour<CameraManager>.instance.MainCamera;
            }
            return mainCamera;
        }
    }
    #endregion

    #region 发送OnDoALive消息

    IEnumerator SendSit(int nSeatID)
    {
        // The flag covers the whole request. Once the response coroutine ends, whatever it
        // returned, the flag and the wanted seat are both cleared.
        bSendingSit = true;
        RALSAVO.GASDoActionReq req = new RALSAVO.GASDoActionReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.actionID = RALSAVO.ActionID.OnDoSit;
        req.arr32Params.Add(nSeatID);
        WaitForResp<RALSAVO.GASDoActionReq, RALSAVO.GASDoActionResp> net = new WaitForResp<RALSAVO.GASDoActionReq, RALSAVO.GASDoActionResp>(req);
        yield return StartCoroutine(net);
        bSendingSit = false;
        mWantSeatID = SeatData.Invalid_ID;
    }

    #endregion

    #region 接收OnDoALive消息

    private void GASDoActionNoti(RALSAVO.GASDoActionNoti noti)
    {
        switch (noti.actionID)
        {
            case RALSAVO.ActionID.OnTargetMove:
                if (IsMySelf(noti.nRoleID))
                {
                    return;
                }
                // Coordinates arrive in thousandths, as SendPositionToServer encodes them. For
                // example, 1500, 0, -9250 becomes (1.5, 0, -9.25).
                Vector3 target = new Vector3(
                noti.arr32Params[0] / 1000.0f,
                noti.arr32Params[1] / 1000.0f,
                noti.arr32Params[2] / 1000.0f);
                MoveRole(noti.nRoleID, target);
                break;
            // A stop from another role takes no action here.
            case RALSAVO.ActionID.OnStop:
                if (IsMySelf(noti.nRoleID))
                {
                    return;
                }
                break;
            case RALSAVO.ActionID.OnDoSit:
                // Parameter 0 is the seat ID and parameter 1 is the location index within that
                // seat.
                Sit(noti.nRoleID, noti.arr32Params[0], noti.arr32Params[1]);
                break;
            case RALSAVO.ActionID.OnDoShowConfirmAction:
                // When the invite is accepted, the offered seat becomes the wanted seat and
                // OnTargetReached sends the sit request directly, with no walk to the seat.
                Singleton<MessageBoxManager>.instance.ShowTimeOutComfirmBox(
                    Singleton<StringTableReader>.instance.GetItem("agree_invite"), 5, 
                    (result)=>{
                        if(result == MessageBoxManager.Result.Ok)
                        {
                            mWantSeatID = noti.arr32Params[0];
                            OnTargetReached();
                        }
                    }, MessageBoxManager.Style.CancleAndOK);
                    break;
        }
    }

    private void Sit(long roleId, int posId, int index)
    {
        // Unknown seat IDs and roles with no AStarMoveAI are ignored.
        SeatData seat = GetSeatData(posId);
        if(seat == null)
        {
            return;
        }
        AStarMoveAI ai = GetMoveAI(roleId);
        if(ai != null)
        {
            ai.doSit(seat, index);
        }
    }
    #endregion

    private void OnDestroy()
    {
        if (myAI != null)
        {
            myAI.OnAction_TargetReached -= OnTargetReached;
            myAI.OnStateChanged -= OnStateChanged;
        }
    }
    void Update()
    {
        // Mouse input is skipped when the pointer is over UI, when a UI raycast hits, when there
        // is no active main camera, or when MainCameraHasLayer(0) is true.
        if (UICamera.isOverUI)
        {
            return;
        }
        if(UICamera.Raycast(Input.mousePosition))
        {
            return;
        }
        if (SingletonBehaviour<CameraManager>.instance == null
            || SingletonBehaviour<CameraManager>.instance.MainCamera == null
            || !SingletonBehaviour<CameraManager>.instance.MainCamera.isActiveAndEnabled)
        {
            return;
        }
        if (SingletonBehaviour<CameraManager>.instance.MainCameraHasLayer(0))
        {
            return;
        }
        // On press, the target under the cursor is picked and the press position and time are
        // recorded for the click test.
        bMouseDown = Input.GetMouseButtonDown(0);
        if (bMouseDown)
        {
            Pick();
            MousePosition = Input.mousePosition;
            mouseTime = Time.time;
        }

        bMouseHoldDown = Input.GetMouseButton(0);

        // A release is only examined when the press picked a seat or a role.
        if (mPickSeatID != SeatData.Invalid_ID || mPickRole != null)
        {
            bMouseUp = Input.GetMouseButtonUp(0);

            if (bMouseUp)
            {
                if (bMouseDownOld || bMouseHoldDownOld)
                {
                    if (Time.time - mouseTime < clickTime
                    && (Input.mousePosition - MousePosition).magnitude < clickError)
                    {
                        int seatId = mPickSeatID;
                        Transform role = mPickRole;
                        // Picks again at release, and fires only if the same seat or the same role
                        // is still under the cursor. For example, press on seat 3, then release on
                        // seat 3 within 0.3 s and 5 px, and OnSeatClicked(3) runs.
                        Pick();
                        if (mPickSeatID != SeatData.Invalid_ID && mPickSeatID == seatId)
                        {
                            OnSeatClicked(mPickSeatID);
                        }
                        else if (mPickRole != null && mPickRole == role)
                        {
                            OnRoleClicked(mPickRole);
                        }
                    }
                }
                // Picks are cleared on every release, whether or not it counted as a click.
                mPickSeatID = SeatData.Invalid_ID;
                mPickRole = null;
            }
        }

        // Saved for next frame's release check.
        bMouseDownOld = bMouseDown;
        bMouseHoldDownOld = bMouseHoldDown;
    }

    void Pick()
    {
        // Both picks are cleared first, so a miss leaves nothing picked.
        mPickSeatID = SeatData.Invalid_ID;
        mPickRole = null;
        if (theCamera == null)
        {
            return;
        }
        Ray ray = theCamera.ScreenPointToRay(Input.mousePosition);

        // Rays reach at most 100 units. A walkable-tagged hit counts only if it carries SeatData
        // with Capacity above 0; otherwise an Entity-layer hit picks the role.
        if (Physics.Raycast(ray, out hit, 100))
        {
            if (hit.transform.gameObject.tag == WalkableTag)
            {
                Debug.DrawLine(ray.origin, hit.point, Color.green);
                SeatData seat = hit.transform.GetComponent<SeatData>();
                if (seat != null && seat.Capacity > 0)
                {
                    mPickSeatID = seat.nID;
                }
            }
            else if (hit.transform.gameObject.layer == EntityLayer)
            {
                mPickRole = hit.transform;
            }
        }
    }
    #region 需要运行时处理的事件
    void OnSeatClicked(int nID)
    {
        if (!CanMove())
        {
            return;
        }
        Debug.Log("Click: " + nID.ToString());
        SeatData seat = GetSeatData(nID);
        if (seat == null)
        {
            return;
        }
        // Clicking the seat the role already occupies does nothing.
        if (IsIn(seat.nID))
        {
            return;
        }
        // A click while walking only cancels the walk, so a second click is needed to head for a
        // new seat.
        if (IsPathFinding())
        {
            StopPathFinding();
            return;
        }

        // The walk goes to the Path transform of the seat's first location.
        Transform spot = seat.Locations[0].Path;
        if (spot != null)
        {
            PathFinding(spot.position);
            // Both tweens restart from the beginning as click feedback.
            TweenScale ts = seat.gameObject.GetComponent<TweenScale>();
            if (ts != null)
            {
                ts.ResetToBeginning();
                ts.PlayForward();
            }

            TweenMaterialPower tmp = seat.gameObject.GetComponent<TweenMaterialPower>();
            if (tmp != null)
            {
                tmp.ResetToBeginning();
                tmp.PlayForward();
            }
            // Remembered so that DelaySit requests this seat once the AI reports arrival.
            mWantSeatID = seat.nID;
            StartSynchroPosition();
        }
    }

    void OnRoleClicked(Transform role)
    {
        if (role == null)
        {
            return;
        }
        // Goes from the clicked collider through Overlord.Host's parent to the Player, then shows
        // that player's info by role ID.
        Overlord ol = role.GetComponent<Overlord>();
        if (ol == null || ol.Host == null)
        {
            return;
        }
        Player player = ol.Host.parent.GetComponent<Player>();
        if (player == null)
        {
            return;
        }
        SingletonMonoBehaviour<RoleManager>.instance.ShowRoomSimplePlayerInfo(SingletonMonoBehaviour<StageManager>.instance.GetRoleIdByPlayer(player));
    }
    
    
    #endregion
    #region 内部接口
    public bool CanMove()
    {
        if (useItemProxy.HasAction(SingletonMonoBehaviour<RoleManager>.instance.RoleId))
        {
            return false;
        }
        if (bSendingSit)
        {
            return false;
        }
        if (myAI != null && myAI.State == PlayerState.Sit)
        {
            return false;
        }
        return true;
    }
    #region 回调
    /// <summary>
    /// 目标已经到达
    /// </summary>
    public void OnTargetReached()
    {
        StartCoroutine(DelaySit());
    }

    void OnStateChanged()
    {
        // Keeps the view's sitting state in step with the own AI state.
        view.SitDown(myAI.State == PlayerState.Sit);
    }

    IEnumerator DelaySit()
    {
        // Waits for the end of the frame, then stops the role, which also sends a final position,
        // before requesting the wanted seat.
        yield return new WaitForEndOfFrame();
        MyRoleStop();
        StartCoroutine(SendSit(mWantSeatID));
    }
    #endregion
    #endregion
    #region 控制类
    public void PathFinding(Vector3 pos)
    {
        PlayerAI ai = GetMyAI();
        if (ai != null)
        {
            ai.AutoMove(pos);
        }
    }

    public void StopPathFinding()
    {
        PlayerAI ai = GetMyAI();
        if (ai != null)
        {
            ai.StopAutoMove();
            ai.StopMove();
        }
    }

    public bool IsPathFinding()
    {
        PlayerAI ai = GetMyAI();
        if (ai != null)
        {
            // The AI's canMove flag is used as the "currently walking" indicator.
            return ai.canMove;
        }
        return false;
    }

    private bool IsIn(int seatID)
    {
        PlayerAI ai = GetMyAI();
        if (ai == null)
        {
            return false;
        }
        return ai.IsIn(seatID);
    }

    #endregion

    #region 坐标同步
    /// <summary>
    /// 开始同步坐标到服务器
    /// </summary>
    protected void StartSynchroPosition()
    {
        if(!SynchroPosition)
        {
            return;
        }
        if (!SendPosToServer)
        {
            // The first send happens at once, then repeats every second; later calls are ignored
            // until StopSynchroPosition.
            InvokeRepeating("SendPositionToServer", 0, 1.0f);
            SendPosToServer = true;
        }
    }

    protected void StopSynchroPosition()
    {
        if (!SynchroPosition)
        {
            return;
        }
        // One last position is sent before cancelling, so the server receives the resting point.
        SendPositionToServer();
        CancelInvoke("SendPositionToServer");
        SendPosToServer = false;
    }

    private void SendPositionToServer()
    {
        Player myPlayer = SingletonMonoBehaviour<StageManager>.instance.MyPlayer;
        if (myPlayer != null)
        {
            Vector3 localPos = myPlayer.transform.localPosition;
            RALSAVO.GASDoActionReq req = new RALSAVO.GASDoActionReq();
            req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
            req.actionID = RALSAVO.ActionID.OnTargetMove;
            // Local position is scaled by 1000 and truncated to int; x = 1.2345 becomes 1234.
            req.arr32Params.Add((int)(localPos.x * 1000));
            req.arr32Params.Add((int)(localPos.y * 1000));
            req.arr32Params.Add((int)(localPos.z * 1000));
            WaitForResp<RALSAVO.GASDoActionReq, RALSAVO.GASDoActionResp> net = new WaitForResp<RALSAVO.GASDoActionReq, RALSAVO.GASDoActionResp>(req);
            net.showError = false;
        }
        else
        {
            // With no own player, the flag is cleared so a later StartSynchroPosition schedules
            // sending again.
            SendPosToServer = false;
        }
        
    }
    #endregion
    #region 场景静态内容
    /// <summary>
    /// 收集场景静态数据
    /// </summary>
    public void CollectSeatData(GameObject scene)
    {
        // Cleared first so re-collecting does not keep seats from a previous scene. A null scene
        // leaves the index empty.
        ClearSeatData();

        if (scene == null)
        {
            return;
        }
        SeatData[] seats = scene.GetComponentsInChildren<SeatData>();
        if (seats == null)
        {
            return;
        }
        foreach (SeatData seat in seats)
        {
            AddSeatData(seat);
        }
    }

    /// <summary>
    /// 添加静态数据
    /// </summary>
    public void AddSeatData(SeatData info)
    {
        if (seats.ContainsKey(info.nID))
        {
            return;
        }
        seats.Add(info.nID, info);
    }

    /// <summary>
    /// 获取静态数据
    /// </summary>
    public SeatData GetSeatData(int nID)
    {
        if (seats.ContainsKey(nID))
        {
            return seats[nID];
        }
        return null;
    }

    /// <summary>
    /// 清除静态数据
    /// </summary>
    public void ClearSeatData()
    {
        seats.Clear();
    }
    #endregion

    #region 辅助类，根据数据找对象
    private Player GetPlayer(PlayerPublicInfo playerData)
    {
        return GetPlayer(playerData.RoleID);
    }

    private Player GetPlayer(long roleId)
    {
        return SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleId);
    }

    private AStarMoveAI GetMoveAI(long roleId)
    {
        Player player = GetPlayer(roleId);
        if(player == null)
        {
            return null;
        }
        return player.gameObject.GetComponent<AStarMoveAI>();
    }

    private PlayerAI GetMyAI()
    {

        // Resolved lazily, since the own player may not exist yet. The events are hooked only
        // once, when the AI is first found, and OnStateChanged runs at once so the view matches
        // the current state.
        if (myAI == null)
        {
            Player player = SingletonMonoBehaviour<StageManager>.instance.MyPlayer;
            if (player != null)
            {
                myAI = player.gameObject.GetComponent<PlayerAI>();
                if (myAI != null)
                {
                    myAI.OnAction_TargetReached += OnTargetReached;
                    myAI.OnStateChanged += OnStateChanged;
                    OnStateChanged();
                }
            }
        }
        return myAI;
    }

    #endregion
}
