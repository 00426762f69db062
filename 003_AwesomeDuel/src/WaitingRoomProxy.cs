/*
 * Drives the waiting room scene from the room manager's roomInfo. Start makes sure roomInfo
 * exists, subscribes handlers to room and role notifications, then syncs the view, spawns
 * characters and restores the local ready flag. Characters are created and removed through
 * StageManager as a role's game means changes, while roles in Waithing appear only in the view.
 * The camera follows the local character, or the myWatch object when the local role has none.
 * Ready, team and start actions are sent as WaitForResp requests run in coroutines, and a
 * RespErrorType.Standalone result is handled locally.
 */
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// 等候室
/// </summary>
public class WaitingRoomProxy : BaseProxy<IWaitingRoomProxy>
{

    /// <summary>
    /// 是否已经准备好
    /// true:准备好
    /// false:取消准备
    /// </summary>
    public bool readyState = false;

    /// <summary>
    /// 初始化
    /// </summary>
    private void Start()
    {
        // The handlers and the sync steps below read roomInfo, so one is created first when none
        // exists.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
        {
            SingletonMonoBehaviour<WaitingRoomManager>.instance.CreateRoomInfo();
        }

        WeakAction.Add(SingletonMonoBehaviour<WaitingRoomManager>.instance.StartGameNoti, StartGameHandler);
        WeakAction.Add(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoomInfoChange, RoomInfoChange);
        WeakAction.Add(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoomBaseInfoNoti, RoomBaseInfoNoti);
        // Role updates, ready changes, joins and leaves each carry the affected role, so every
        // handler below works on one role at a time.
        WeakAction.Add<RoleRoomDetail>(SingletonMonoBehaviour<WaitingRoomManager>.instance.UpdateRoomRoleInfoAction, UpDateRoomRoleInfoHandler);
        WeakAction.Add<long>(SingletonMonoBehaviour<WaitingRoomManager>.instance.ReadyChangeNoti, ReadyCancelHandler);

        WeakAction.Add<RoleRoomDetail>(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoleRoomAddAction,
                                       RoomAddRoleHandler);

        WeakAction.Add<RoleRoomDetail>(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoleRoomRemoveAction,
                                       RoomRemoveRoleHandler);

        WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnRolePersonUpdateAction,
                                    UpDateRolePersonHandler);

        WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerInfoChangeAction,
                                        RoleInfoUpdateHandler);

        // Order matters: RoomInfoChange fills the view and spawns or removes characters by game
        // means, AddAllRolePlayer then covers players and camera, and ReadyCancelHandler syncs
        // readyState for the local role.
        RoomInfoChange();

        AddAllRolePlayer();

        ReadyCancelHandler(MyRoleId);
    }

    private void AddAllRolePlayer()
    {
        // Standalone mode has no room list, so only the local character is created from
        // myPlayerData.
        if (Const.standAlone)
        {
            AddRole(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo);
        }
        else
        {
            var hasMy = false;
            var info = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo;
            if (info != null)
            {
                if(info.nRoomPlayers != null)
                {
                    for (int i = 0; i < info.nRoomPlayers.Count; ++i)
                    {
                        var playerinfo = info.nRoomPlayers[i];
                        // hasMy records whether the local role is among the room players; if not,
                        // the camera falls back to myWatch below.
                        if (IsMySelf(playerinfo.player.RoleID))
                        {
                            hasMy = true;

                        }

                        AddRole(playerinfo);
                    }

                }

                
            }
            
            // With no local character, for example when nRoomPlayers is null, myWatch is placed at
            // the follow controller's default position, or at the origin without one, and the
            // camera follows it.
            if (hasMy == false)
            {
                var followController = SingletonBehaviour<CameraManager>.instance.GetController(CameraManager.CameraState.Follow) as FollowCameraController;
                if (followController != null)
                {
                    SingletonMonoBehaviour<StageManager>.instance.myWatch.transform.position = followController.defaultPos.position;

                }
                else
                {
                    SingletonMonoBehaviour<StageManager>.instance.myWatch.transform.position = Vector3.zero;
                }
                SingletonBehaviour<CameraManager>.instance.SetTarget(CameraManager.CameraState.Follow, SingletonMonoBehaviour<StageManager>.instance.myWatch.transform);
                SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Follow);
            }

        }
    }

    private void AddRole(PlayerPublicInfo roleInfo)
    {


        var roleId = roleInfo.RoleID;

        // Existing characters are left alone, so repeated joins or updates for the same role
        // create no duplicates.
        if (SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleId) != null) //角色已经存在（例如断线重连基本上已经存在）
        {
            return;
        }

        var player = SingletonMonoBehaviour<StageManager>.instance.CreatePlayer(roleInfo, false);
        // New characters start idle; only the local one becomes the camera target.
        player.Idle();

        if (IsMySelf(roleInfo.RoleID))
        {
            SingletonBehaviour<CameraManager>.instance.SetTarget(CameraManager.CameraState.Follow, player.transform);
            SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Follow);
        }
    }

    private void AddRole(RoleRoomDetail roleRoomDetail)
    {
        // This check uses roleKey, while the AddRole overload it calls checks and creates by
        // RoleID.
        if(SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleRoomDetail.player.roleKey) != null) //角色已经存在（例如断线重连基本上已经存在）
        {
            return;
        }

        AddRole(roleRoomDetail.player);

        var player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleRoomDetail.player.RoleID);
        if(player != null)
        {
            // The character is moved to the role's last known room position after creation.
            player.transform.localPosition = roleRoomDetail.lastPosition;
        }


        if (IsMySelf(roleRoomDetail.generalInfo.nRoleID))
        {
            SingletonBehaviour<CameraManager>.instance.SetTarget(CameraManager.CameraState.Follow, player.transform);
            SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Follow);
        }

        // EnterRoom runs only for a role whose character was not already on stage.
        roleRoomDetail.EnterRoom();
    }

    private void RemoveRole(PlayerPublicInfo playerData)
    {

        if(SingletonMonoBehaviour<StageManager>.instance.GetPlayer(playerData.roleKey) == null)
        {
            return;
        }

        var player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(playerData.roleKey);

        // Before the local character is destroyed, myWatch takes its position and becomes the
        // camera target, so the camera keeps a live object to follow.
        if (playerData.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            SingletonMonoBehaviour<StageManager>.instance.myWatch.transform.position = player.transform.position;
            SingletonBehaviour<CameraManager>.instance.SetTarget(CameraManager.CameraState.Follow, SingletonMonoBehaviour<StageManager>.instance.myWatch.transform);
        }


        
        Destroy(player.gameObject);

        // The stage registry entry is removed by RoleID after the game object is destroyed.
        SingletonMonoBehaviour<StageManager>.instance.RemovePlayer(playerData.RoleID);
    }

    private void RoomAddRoleHandler(RoleRoomDetail role)
    {
        // Roles joining in Waithing get no character, but the view entry below is still set, so
        // they appear in the room list.
        if (role.generalInfo.gameMeans != RALSAVO.GameMeans.Waithing)
        {
            AddRole(role);
        }

        
        view.SetDetail(role.generalInfo.nRoleID, role);
    }

    private void RoomRemoveRoleHandler(RoleRoomDetail role)
    {
        RemoveRole(role.player);
        // A null detail clears the view entry for the departed role.
        view.SetDetail(role.player.RoleID,null);
    }

    private void StartGameHandler()
    {
        // A room with no play type starts as PlayType.Au.
        if(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.playType == PlayType.None)
        {
            SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.playType = PlayType.Au;
        }

        view.StartGame(true);
    }

    /// <summary>
    /// 加入RoleRoomDetail
    /// </summary>
    /// <param name="detail"></param>
    private void UpDateRoomRoleInfoHandler(RoleRoomDetail detail)
    {
        // The view is updated first, then switching to Waithing removes the character and any
        // other means adds it; AddRole does nothing when it already exists.
        view.SetDetail(detail.generalInfo.nRoleID, detail);

        if (detail.generalInfo.gameMeans == RALSAVO.GameMeans.Waithing)
        {
            RemoveRole(detail.player);
        }
        else
        {
            AddRole(detail);
        }
       
    }

    private void RoleInfoUpdateHandler(PlayerPublicInfo info)
    {
        // Both role notifications are handled the same way.
        UpDateRolePersonHandler(info);
    }

    private void UpDateRolePersonHandler(PlayerPublicInfo roleInfo)
    {
        var roleDetail = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailByRoleId(roleInfo.RoleID);
        var person = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(roleInfo.RoleID);

        // The name is copied only when the role is in this room and has a cached record.
        if (person == null || roleDetail == null)
        {
            return;
        }

        // Both the player's Nick and the public info name get the cached nick before the view
        // refreshes.
        roleDetail.player.Nick = person.Nick;
        roleDetail.player.publicInfo.szRoleName = person.Nick;

        view.SetChanged();
    }

    /// <summary>
    /// 加入RoomInfo
    /// </summary>
    private void RoomInfoChange()
    {
        var roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo;
        if (roomInfo == null)
        {
            return;
        }

        // Song, scene name and icon are looked up by the room's IDs before the view is updated.
        var song = Singleton<MusicInfoManager>.instance.GetSongInfo(roomInfo.nSongId);
        var sceneName = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetSceneName(roomInfo.nSceneID);
        var iconName = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetSceneIcon(roomInfo.nSceneID);
        view.SetRoomInfo(roomInfo, song, sceneName, iconName);

        //已经在房间里面的玩家设置状态
        foreach (var player in roomInfo.nRoomPlayers)
        {
            // Each player and then each observer goes through the same update path, which spawns
            // or removes characters by game means.
            UpDateRoomRoleInfoHandler(player);
        }


        foreach (var ob in roomInfo.nRoomObservers)
        {
            UpDateRoomRoleInfoHandler(ob);
        }
    }

    private void RoomBaseInfoNoti()
    {
        // Base info changes refresh only the view, not characters.
        view.SetRoomInfo(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo);
    }

    public void ExitRoom()
    {
        // The manager's exit coroutine runs on this component, so it stops if this object is
        // destroyed.
        StartCoroutine(SingletonMonoBehaviour<WaitingRoomManager>.instance.ExitRoom());
    }

    public void PreLoadGameInfo()
    {
        
    }

    public void StartGame()
    {
        StartCoroutine(StartGameNet());
    }

    public void SetObserver()
    {
        if (Const.standAlone)
        {
            return;
        }

        // The local mode is toggled: Play asks for Waithing, and any other mode asks for Play; the
        // role and target are both the local role.
        var meansType = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.MyRoleRoomDetail.generalInfo.gameMeans;

        new WaitForResp<GASUpdateGameMeansReq, GASUpdateGameMeansResp>(
            new GASUpdateGameMeansReq
            {
                gameMeans = (meansType == RALSAVO.GameMeans.Play ? RALSAVO.GameMeans.Waithing : RALSAVO.GameMeans.Play),
                nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
                nDestRole = SingletonMonoBehaviour<RoleManager>.instance.RoleId
            });
    }

    private IEnumerator StartGameNet()
    {
        var net = new WaitForResp<GASStartReq, GASStartResp>(
            new GASStartReq
            {
                nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId
            });
        yield return StartCoroutine(net);

        // Only the standalone result starts loading here; otherwise the server's start notice
        // reaches StartGameHandler.
        if (net.error == RespErrorType.Standalone)
        {
            view.StartGame(true);
            SingletonMonoBehaviour<WaitingRoomManager>.instance.StartLoadGame();
        }
    }

    /// <summary>
    /// 选择队伍
    /// </summary>
    public void SelectTeam(RALSAVO.Team team)
    {
        // Choosing the current team sends no request.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.MyRoleRoomDetail.generalInfo.team == team)
        {
            //和当前队伍一样就不发请求了
            return;
        }

        StartCoroutine(SelectTeamCoroutine(team));
    }

    IEnumerator SelectTeamCoroutine(RALSAVO.Team team)
    {
        var net = new WaitForResp<GASSetTeamReq, GASSetTeamResp>(
            new GASSetTeamReq
            {
                nRoleID = MyRoleId,
                team = team
            });
        yield return StartCoroutine(net);
        if (net.error == RespErrorType.Standalone)
        {
            
        }
    }

    /// <summary>
    /// 准备和取消准备
    /// 检查准备开始条件
    /// </summary>
    public void ReadyOrCancleReady()
    {
        // Roles in Waithing cannot ready and get a message instead of a request.
        if(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.MyRoleRoomDetail.generalInfo.gameMeans == RALSAVO.GameMeans.Waithing)
        {
            
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("observe_canot_move"));
            return;
        }
        StartCoroutine(ReadyOrCancleReadyCoroutine());

    }

    /// <summary>
    /// readyState picks the request: false sends ready and true sends cancel. It changes only on a
    /// null error or a standalone result, so any other error leaves it and the view unchanged.
    /// </summary>
    IEnumerator ReadyOrCancleReadyCoroutine(){
        //准备
        if (readyState == false)
        {
            var net = new WaitForResp<GASReadyReq, GASReadyResp>(
            new GASReadyReq
            {
                nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId
            });
            yield return StartCoroutine(net);

            if (net.error == null)
            {
                readyState = true;
                view.SetReadyState(readyState);
            }
            else if (net.error == RespErrorType.Standalone)
            {
                readyState = true;
                view.SetReadyState(readyState);
            }

        }
        else //取消
        {
            //取消准备
            var net = new WaitForResp<GASCancelReadyReq, GASCancelReadyResp>(
           new GASCancelReadyReq
           {
               nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId
           });
            yield return StartCoroutine(net);

            if (net.error == null)
            {
                readyState = false;
                view.SetReadyState(readyState);
            }
            else if (net.error == RespErrorType.Standalone)
            {
                readyState = false;
                view.SetReadyState(readyState);
            }
        }

    }

    /// <summary>
    /// 进入游戏
    /// </summary>
    public void EnterGame()
    {
        //设置状态到游戏状态
        SingletonBehaviour<GameManager>.instance.SetState(GameState.GamePlay);
    }

    /// <summary>
    /// 切换准备和取消准备（主要是受到服务器回应后运行）
    /// </summary>
    /// <param name="roleId"></param>
    public void ReadyCancelHandler(long roleId)
    {
        //得到房间特定人
        var roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo;
        // Roles not found in the room are ignored. For the local role, readyState follows the
        // server's room state, Complete meaning ready.
        var roleRoomDetail = roomInfo.GetRoleRoomDetailByRoleId(roleId);
        if(roleRoomDetail != null)
        {
            view.SetReadyState(roleId, roleRoomDetail.generalInfo.playerRoomState == RALSAVO.PlayerRoomState.Complete);
            if(roleId == MyRoleId)
            {
                if(roleRoomDetail.generalInfo.playerRoomState == RALSAVO.PlayerRoomState.Complete)
                {
                    readyState = true;
                }
                else
                {
                    readyState = false;
                }
            }

        }
    }

    /// <summary>
    /// 判断是否所有玩家都已经准备好
    /// </summary>
    /// <returns></returns>
    public bool AllPlayerReaded()
    {
        // Only the host can get true. The host's own entry is skipped and every other player must
        // be Complete, so a room with no other players returns true.
        if (!SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.isHost)
        {
            return false;
        }

        foreach (var player in SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nRoomPlayers)
        {
            if (player.player.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)//检查自己是否已经准备好，服务器不会返回
            {

            }
            else
            {
                if (player.generalInfo.playerRoomState != RALSAVO.PlayerRoomState.Complete)
                {
                    return false;
                }
            }
        }

        return true;

    }

    private void checkCanStart()
    {
        if (!SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.isHost)
        {
            return;
        }

    }

    public void KickPlayer(long roleid)
    {
        SingletonMonoBehaviour<WaitingRoomManager>.instance.KickPlayer(roleid);
    }

    public void OpenChangeScene()
    {
        // The four change options open the same panel and differ only in the ChangeRoomType passed
        // as panel data.
        ShowWaitingRoomChangePanel(ChangeRoomType.ChangeScene);
    }

    public void OpenChangeMusic()
    {
        ShowWaitingRoomChangePanel(ChangeRoomType.ChangeMusic);
    }

    public void OpenChangePlayType()
    {
        ShowWaitingRoomChangePanel(ChangeRoomType.ChangePlayType);
    }

    public void OpenChangePlayMode()
    {
        ShowWaitingRoomChangePanel(ChangeRoomType.ChangePlayMode);
    }

    private void ShowWaitingRoomChangePanel(ChangeRoomType type)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync<ChangeRoomType>(UIPath.WaitringRoomChangePanel, new UIData<ChangeRoomType>(type));
    }

    public void OpenModifyRoomInfoHandler()
    {
        // Only the host may open room editing; others see a message.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.isHost)
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ModifyRoomInfoPanel);
        }
        else
        {
            
            Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("not_room_host"));
        }
    }

    void Update () {

    }
}
