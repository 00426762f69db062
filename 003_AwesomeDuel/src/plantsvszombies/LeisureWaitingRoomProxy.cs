/*
 * Keeps the waiting room's 3D players and view in step with WaitingRoomManager's room info. Start
 * makes sure room info exists, subscribes to room, role and nickname events, and then syncs
 * everything once. Participants get a Player created through StageManager and placed in the room.
 * Observers have their Player removed, and each change is also passed to the view. Adding the own
 * role makes the camera follow its spine bone in Free state; removing it switches the camera to
 * Fixed. The remaining public methods forward UI commands to the manager or the server.
 */
namespace plantsvszombies
{
    using UnityEngine;
    using RALSAVO;
    using System;
    public class LeisureWaitingRoomProxy : BaseProxy<IWaitingRoomProxy>
    {
        public bool readyState;

        void Start()
        {
            // Room info is created if missing, so the handlers and the sync below always have an
            // object to read.
            if(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
            {
                SingletonMonoBehaviour<WaitingRoomManager>.instance.CreateRoomInfo();
            }
            WeakAction.Add(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoomInfoChange, RoomInfoChange);
            WeakAction.Add(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoomBaseInfoNoti, RoomBaseInfoNoti);
            WeakAction.Add<RoleRoomDetail>(SingletonMonoBehaviour<WaitingRoomManager>.instance.UpdateRoomRoleInfoAction, UpDateRoomRoleInfoHandler);
            WeakAction.Add<RoleRoomDetail>(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoleRoomAddAction, RoomAddRoleHandler);
            WeakAction.Add<RoleRoomDetail>(SingletonMonoBehaviour<WaitingRoomManager>.instance.RoleRoomRemoveAction, RoomRemoveRoleHandler);
            WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnRolePersonUpdateAction, UpDateRolePersonHandler);
            // The full sync runs once after subscribing. AddRole skips roles that already have a
            // Player, so running both calls creates no duplicates.
            RoomInfoChange();
            AddAllRolePlayer();
        }

        private void AddAllRolePlayer()
        {
            // In stand-alone mode, only the own player is created, from local data.
            if (Const.standAlone)
            {
                AddRole(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo);
            }
            else
            {
                RoomInfo roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo;
                if (roomInfo != null && roomInfo.nRoomPlayers != null)
                {
                    for (int i = 0; i < roomInfo.nRoomPlayers.Count; i++)
                    {
                        AddRole(roomInfo.nRoomPlayers[i]);
                    }
                }
            }
        }

        #region 创建与移除角色
        private void AddRole(PlayerPublicInfo roleInfo)
        {
            long roleId = roleInfo.RoleID;
            // A role that already has a Player is left as it is, so repeated updates are harmless.
            if(SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleId) != null)
            {
                return;
            }
            Player player = SingletonMonoBehaviour<StageManager>.instance.CreatePlayer(roleInfo);
            player.Idle();
            if(IsMySelf(roleInfo.RoleID))
            {
                SingletonBehaviour<CameraManager>.instance.SetTarget(CameraManager.CameraState.Free, player.GetBone("Bip01 Spine2"));
                SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Free);      
            }
        }

        private void AddRole(RoleRoomDetail roleRoomDetail)
        {
            // For an existing player, this also returns before EnterRoom, so EnterRoom runs only
            // when the Player is first created.
            if(SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleRoomDetail.player.roleKey) != null)
            {
                return;
            }
            AddRole(roleRoomDetail.player);
            Player player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleRoomDetail.player.RoleID);
            if(player != null)
            {
                if (IsMySelf(roleRoomDetail.player.RoleID))
                {
                    // The own role spawns at a random x between 0 and 1 and a random z between -10
                    // and -9. Other roles resume at their last known position.
                    player.transform.localPosition = new Vector3(UnityEngine.Random.Range(0, 1.0f), 0, UnityEngine.Random.Range(-9f, -10f));
                }
                else
                {
                    player.transform.localPosition = roleRoomDetail.lastPosition;
                }
            }
            roleRoomDetail.EnterRoom();
        }

        private void RemoveRole(PlayerPublicInfo playerData)
        {
            Player player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(playerData.roleKey);
            if (player == null)
            {
                return;
            }
            if(IsMySelf(playerData.RoleID))
            {
                SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Fixed);
            }
            // The GameObject is destroyed before StageManager drops the role.
            Destroy(player.gameObject);
            SingletonMonoBehaviour<StageManager>.instance.RemovePlayer(playerData.RoleID);
        }
        #endregion

        private void RoomAddRoleHandler(RoleRoomDetail role)
        {
            // Observers get no Player, but the view still receives their details.
            if (role.generalInfo.gameMeans != GameMeans.Game_Observer)
            {
                AddRole(role);
            }
            view.SetDetail(role.generalInfo.nRoleID, role);
        }

		private void RoomRemoveRoleHandler(RoleRoomDetail role)
		{
            RemoveRole(role.player);
			// Passing null clears the leaving role's details from the view.
			view.SetDetail(role.player.RoleID, null);
		}

        private void UpDateRoomRoleInfoHandler(RoleRoomDetail detail)
        {
            view.SetDetail(detail.generalInfo.nRoleID, detail);
            // A switch to observer removes the role's Player, and a switch back to participant
            // adds it again.
            if(detail.generalInfo.gameMeans == GameMeans.Game_Observer)
            {
                RemoveRole(detail.player);
            }
            else
            {
                AddRole(detail);
            }
            
        }

        private void UpDateRolePersonHandler(PlayerPublicInfo roleInfo)
        {
            RoleRoomDetail roleRoomDetail = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailByRoleId(roleInfo.RoleID);
            PlayerPublicInfo info = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(roleInfo.RoleID);
            // Nothing happens unless the role is in the room and its info is cached. The cached
            // nickname is then copied into both name fields.
            if(info == null || roleRoomDetail == null)
            {
                return;
            }
            roleRoomDetail.player.Nick = info.Nick;
            roleRoomDetail.player.publicInfo.szRoleName = info.Nick;
            view.SetChanged();
        }

        private void RoomInfoChange()
        {
            RoomInfo roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo;
            if (roomInfo == null)
            {
                return;
            }
            view.SetRoomInfo(roomInfo);
            // Every player and observer is run through the update handler again, so each role's
            // Player matches its current game means.
            foreach (RoleRoomDetail detail in roomInfo.nRoomPlayers)
            {
                UpDateRoomRoleInfoHandler(detail);
            }
            foreach (RoleRoomDetail detail in roomInfo.nRoomObservers)
            {
                UpDateRoomRoleInfoHandler(detail);
            }
        }

        private void RoomBaseInfoNoti()
        {
            view.SetRoomInfo(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo);
        }

        public void ExitRoom()
        {
            StartCoroutine(SingletonMonoBehaviour<WaitingRoomManager>.instance.ExitRoom());
        }

        public void PreLoadGameInfo()
        {
        }

        public void SetObserver()
        {
            if (Const.standAlone)
            {
                return;
            }
            GameMeans myMeans = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.MyRoleRoomDetail.generalInfo.gameMeans;
            // Toggles the own role between Normal and Observer; any other current means becomes
            // Normal. The own role ID is both the sender and the target.
            GameMeans meansDest = myMeans == GameMeans.Game_Normal ? GameMeans.Game_Observer : GameMeans.Game_Normal;
            RALSAVO.GASUpdateGameMeansReq req = new RALSAVO.GASUpdateGameMeansReq()
            {
                gameMeans = meansDest,//发送设置的游戏状态，如果是当前是参与者（出战状态），则发送观察者状态
                nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
                nDestRole = SingletonMonoBehaviour<RoleManager>.instance.RoleId
            };
            WaitForResp<RALSAVO.GASUpdateGameMeansReq, RALSAVO.GASUpdateGameMeansResp> resp = new WaitForResp<RALSAVO.GASUpdateGameMeansReq, RALSAVO.GASUpdateGameMeansResp>(req);
        }

        public void KickPlayer(long roleid)
        {
            SingletonMonoBehaviour<WaitingRoomManager>.instance.KickPlayer(roleid);
        }

        public void OpenModifyRoomInfoHandler()
        {
            // Only the room host opens the panel; other roles get the "not_room_host" message
            // instead.
            if(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.isHost)
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ModifyRoomInfoPanel);
            }
            else
            {
                Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("not_room_host"));
            }
        }


    }

}
