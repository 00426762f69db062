/*
 * Drives a role-info panel for one target role. InitData records the role id and source channel
 * and raises roleChanged, and the next Update turns that flag into a view reset plus a fresh
 * public-info fetch through GetRoleInfo. The public action methods cover friends, guild, room,
 * gifts, chat, nickname and kicking, and they act on the stored roleId through manager singletons;
 * most of them close the panel once the request is issued. roleInfo stays null until a fetch
 * completes, so methods that display a name fall back to the numeric id. The keepsake methods send
 * standalone requests and report success only through optional callbacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

public class RoleInfoProxy : BaseProxy<IRoleInfoProxy>
{
	/// <summary>
	/// Payload for the second InitData overload, used when the caller passes a source channel along
	/// with the id.
	/// </summary>
	public class RoleInfo {
		public long roleId;
		public RALSAVO.SourceChannel source;
	}
    /// <summary>
    /// Target of every action here; set by InitData, getAvatar or SetRoleIdWithoutRefresh.
    /// </summary>
    private long roleId;	
	/// <summary>
	/// Set by InitData and consumed once by Update, which defers the fetch to the next frame.
	/// </summary>
	private bool roleChanged;
	private PlayerPublicInfo roleInfo;
    private Player loverPlayer;
    /// <summary>
    /// Channel passed to AddFriend; InitData with a bare id resets it to SourceSNWeb.
    /// </summary>
    private SourceChannel source = SourceChannel.SourceSNWeb;

    public RoleInfoProxy()
    {
    }

    /// <summary>
    /// Changes the target without clearing the view or fetching, so view and roleInfo keep showing
    /// the previous role until something refetches.
    /// </summary>
    public void SetRoleIdWithoutRefresh(long id)
    {
        roleId = id;
    }

    public long GetRoleId()
    {
        return roleId;
    }
	
	private void Start ()
	{
        RegistNet();
	
	}

    /// <summary>
    /// Id-only entry point: source falls back to SourceSNWeb because the caller gives none.
    /// </summary>
    void InitData(UIData<long> uiData)
    {
        roleId = uiData.data;
        source = SourceChannel.SourceSNWeb;
        roleChanged = true;
    }

    void InitData(UIData<RoleInfo> uiData)
    {
        roleId = uiData.data.roleId;
        source = uiData.data.source;
        roleChanged = true;

    }
	
	private void OnDestroy ()
	{
        roleInfo = null;
	}

	/// <summary>
	/// Clears the view before the fetch so the previous role's data is not shown while the request
	/// is pending.
	/// </summary>
	private void roleChange()
	{
		view.Clear();
		StartCoroutine(GetRoleInfo());
	}

    /// <summary>
    /// Same as roleChange but switches roleId first, and acts immediately rather than on the next
    /// Update.
    /// </summary>
    public void getAvatar(long _roleId)
    {
        view.Clear();
        roleId = _roleId;
        StartCoroutine(GetRoleInfo());
    }
	
	public void ShowRoleInfo()
	{
        SingletonMonoBehaviour<RoleManager>.instance.ShowPlayerInfo(roleId);
		Close ();
	}

	public void ShowConfession(uint itemId)
	{
		SingletonMonoBehaviour<FriendManager>.instance.ShowConfession(roleId);
		Close();
	}

    /// <summary>
    /// Toggles friendship. An existing friend gets a confirmation box and is removed only on OK;
    /// anyone else is added with the stored source. Close runs right after the box is shown or the
    /// add is issued, without waiting for the answer.
    /// </summary>
    public void FriendShip()
    {
        if (SingletonMonoBehaviour<FriendManager>.instance.isFriend(roleId))
        {
            string name = roleInfo != null ? roleInfo.Nick : roleId.ToString();
            Singleton<MessageBoxManager>.instance.ShowConfirmBox(LanguageManager.Get("DeleteFriendComfirm", name), (result) => {
                if (result == MessageBoxManager.Result.OK)
                {
                    SingletonMonoBehaviour<FriendManager>.instance.RemoveFriend(roleId);
                }
            }, true);
        }
        else
        {
            SingletonMonoBehaviour<FriendManager>.instance.AddFriend(roleId, source);
        }

        Close();
    }

    /// <summary>
    /// m == 0 adds the role as a friend; any other value, negative included, goes to RemoveBFriend.
    /// </summary>
    public void DeleteBF(int m)
    {
        if (m == 0)
        {
            SingletonMonoBehaviour<FriendManager>.instance.AddFriend(roleId, source);
        }
        else
        {
            SingletonMonoBehaviour<FriendManager>.instance.RemoveBFriend(roleId);
        }
        Close();
    }

    public void InvGuildJoin()
    {
		// Started on the CoroutineProvider instead of this component, so the request runs on that
		// object rather than on this proxy, which Close is called on next.
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<GuildProxy>.instance.Req_InvJoinGuild(roleId, JoinType.JoinTypeHall, 0u));
		Close();
	}

    public void SetNickName()
    {
        // Does nothing until GetRoleInfo has loaded roleInfo.
        if (roleInfo == null)
        {
            return;
        }
        string currentNick = roleInfo.Nick;
        // The callback compares against the nick captured when the box opened; an unchanged entry
        // sends nothing but still closes the panel.
        Singleton<MessageBoxManager>.instance.ShowTextInputBox(Singleton<StringTableReader>.instance.GetItem("SetNickName"), currentNick, Const.maxRoleNameBtyes, (newNickName) =>
        
        {
            if (currentNick != newNickName)
            {
                SingletonMonoBehaviour<FriendManager>.instance.SetFriendNickName(roleId, newNickName);
            }
             Close();
             return;
		});
    }

    /// <summary>
    /// Outside a room nothing happens. A role not in the room is invited as a player; a role
    /// already in it has its game mode flipped, PLAYER becoming WATCHER and any other value
    /// becoming PLAYER.
    /// </summary>
    public void AddInRoom()
    {
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
        {
            return;
        }
        RoleRoomDetail peopleInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailByRoleId(roleId);

        if (peopleInfo == null)
        {
            Singleton<InviteFriendsProxy>.instance.InviteRole(new List<long>(new long[] { roleId }), GameMeans.PLAYER);
        }
        else
        {
            RALSAVO.GameMeans nextType = peopleInfo.generalInfo.gameMeans;
            new WaitForResp<GASUpdateGameMeansReq, GASUpdateGameMeansResp>(new GASUpdateGameMeansReq{gameMeans=(nextType==GameMeans.PLAYER?GameMeans.WATCHER:GameMeans.PLAYER), nRoleID=SingletonMonoBehaviour<RoleManager>.instance.RoleId, nDestRole = roleId}, true);
        }
    }

    /// <summary>
    /// Gifts go only to friends; others get a prompt instead, and the panel stays open either way.
    /// </summary>
    public void Present()
	{
        if (SingletonMonoBehaviour<FriendManager>.instance.isFriend(roleId))
        {
            SingletonMonoBehaviour<FriendManager>.instance.GiveGiftToFriend(roleId);
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("send_after_friend"));
        }        
    }

    public void PrivateChat()
    {
        SingletonMonoBehaviour<FriendManager>.instance.OpenPrivateChat(roleId);
        Close();
    }

	public void GiveTO(){
		SingletonMonoBehaviour<FriendManager>.instance.GiveGiftToFriend(roleId);
	}

    /// <summary>
    /// With no current room the target is tracked; inside a room it is invited instead.
    /// </summary>
    public void TrackRoom()
    {
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
        {
            SingletonMonoBehaviour<WaitingRoomManager>.instance.TrackRole(roleId);            
        }
        else
        {
            SingletonMonoBehaviour<WaitingRoomManager>.instance.InviteRole(roleId);
        }
    }

    public void BlankListBtn()
    {
        if (IsMySelf(roleId))
        {
            return;
        }
        SingletonMonoBehaviour<FriendManager>.instance.JoinRoleToBlankList(roleId);
    }

    /// <summary>
    /// Runs only when the local role hosts the current room and the target is someone else. OK
    /// starts the host change; any other result closes the panel.
    /// </summary>
    public void SetRoomHost()
    {
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
            return;
        if (!SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.isHost)
            return;
        if (IsMySelf(roleId))
            return;
        string name = roleInfo != null ? roleInfo.Nick : roleId.ToString();
        Singleton<MessageBoxManager>.instance.ShowConfirmBox(LanguageManager.Get("SetRoomHostComfirm", name), result=>
        {
            if (result == MessageBoxManager.Result.OK)
            {
                StartCoroutine(SetRoomHostNet());
            }
            else
            {
                Close();
            }
        }, true);
    }

    public void InvJoinGuild()
    {
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<GuildProxy>.instance.Req_InvJoinGuild(roleId, JoinType.JoinTypeHall, 0u));
	}

    /// <summary>
    /// Sends the host change with the local id as requester and roleId as the new host; the
    /// response is not inspected here.
    /// </summary>
    IEnumerator SetRoomHostNet()
    {
        WaitForResp<GASChangeHostReq, GASChangeHostResp> net = new WaitForResp<GASChangeHostReq, GASChangeHostResp>(
		new GASChangeHostReq()
        {
            nRoleID = MyRoleId,
            nNewHostID = roleId
        });
        yield return StartCoroutine(net);
    }

    public void KickPlayer()
    {
        SingletonMonoBehaviour<WaitingRoomManager>.instance.KickPlayer(roleId);
        Close();
    }

    public void DoActionCard()
    {
        Singleton<RoomItemProxy>.instance.ShowRoomItemPanel(roleId, false);
        Close();

    }

    /// <summary>
    /// Clears roleId's cache entry before GetRolePublicInfo fills refData. Only a non-null result
    /// replaces roleInfo and the view; otherwise both keep their previous contents.
    /// </summary>
    IEnumerator GetRoleInfo()
    {
        RefData<PlayerPublicInfo> refData = new RefData<PlayerPublicInfo>();
        SingletonMonoBehaviour<RoleManager>.instance.RemoveRoleFromCache(roleId);
        yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRolePublicInfo(roleId, refData));
        if (refData.data != null)
        {
            roleInfo = refData.data;
            view.SetRoleInfo(roleInfo);
        }
    }

    public void GetAvatarInfo()
    {
        StartCoroutine(GetAvatarNet());
    }

    /// <summary>
    /// Fetches avatar info for the stored roleId and hands the view whatever refData holds
    /// afterwards.
    /// </summary>
    IEnumerator GetAvatarNet()
    {
        RefData<List<uint>> refData = new RefData<List<uint>>();
        yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRoleAvatarInfo(roleId, refData));

        view.SetAvatar(refData.data);
    }

    public void GetAvatarInfo(long _roleId)
    {
        StartCoroutine(GetAvatarFormNet(_roleId));
    }

    /// <summary>
    /// Like GetAvatarNet but for an explicit id; the stored roleId is not changed.
    /// </summary>
    IEnumerator GetAvatarFormNet(long _roleId)
    {
        RefData<List<uint>> refData = new RefData<List<uint>>();
        yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRoleAvatarInfo(_roleId, refData));

        view.SetAvatar(refData.data);
    }


    /// <summary>
    /// Consumes roleChanged once per InitData; clearing it before roleChange keeps later frames
    /// from starting another fetch.
    /// </summary>
    private void Update()
	{
        if (roleChanged)
        {
            roleChanged = false;
            roleChange();
        }
	}



    /// <summary>
    /// The parameter shadows the roleId field, so the request targets the given id; zero or
    /// negative ids are ignored.
    /// </summary>
    public void updateLoveToken(long roleId)
    {
        if (roleId <= 0)
        {
            return;
        }
        StartCoroutine(sendUpdateHandler(roleId));
    }

    /// <summary>
    /// Only a null error produces the log line; a failed request leaves no other trace in this
    /// method.
    /// </summary>
    IEnumerator sendUpdateHandler(long roleId)
    {
        WaitForResp<RLSKeepsakeUpdateReq, RLSKeepsakeUpdateResp> net = new WaitForResp<RLSKeepsakeUpdateReq, RLSKeepsakeUpdateResp>(
        new RLSKeepsakeUpdateReq(){
            nRoleID = roleId
        });

        yield return StartCoroutine(net);
        var x = net.error;
        if (x == null)
        {
            UnityEngine.Debug.Log("loveToken up suc");
        }
    }


    public void adornLoveToken(int effectId, System.Action<int> backHandler)
    {
        StartCoroutine(sendAdornHandler(effectId, backHandler));
    }

    /// <summary>
    /// The callback receives the effect id echoed in the response, not the requested id. It fires
    /// only when net.error is null and a callback was given.
    /// </summary>
    IEnumerator sendAdornHandler(int id, System.Action<int> backHandler)
    {
        WaitForResp<RLSChooseKeepsakeSEReq, RLSChooseKeepsakeSEResp> net = new WaitForResp<RLSChooseKeepsakeSEReq, RLSChooseKeepsakeSEResp>(
        new RLSChooseKeepsakeSEReq()
        {
            nSEID = id
        });

        yield return StartCoroutine(net);
        var x = net.error;
        if (x == null)
        {
            if (backHandler != null)
            {
                backHandler(net.resp.nSEID);    
            }
        }
    }

    public void lightLoveToken(System.Action backHandler)
    {
        StartCoroutine(sendLightHandler(backHandler));
    }

    /// <summary>
    /// The request carries no fields; backHandler runs only on success.
    /// </summary>
    IEnumerator sendLightHandler(System.Action backHandler)
    {
        RLSWearKeepsakeReq req = new RLSWearKeepsakeReq();

        WaitForResp<RLSWearKeepsakeReq, RLSWearKeepsakeResp> net = new WaitForResp<RLSWearKeepsakeReq, RLSWearKeepsakeResp>(req);

        yield return StartCoroutine(net);
        var x = net.error;
        if (x == null)
        {
            if (backHandler != null)
            {
                backHandler();
            }
        }
    }
}
