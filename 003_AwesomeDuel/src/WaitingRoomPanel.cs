using UnityEngine;
using RALSAVO;

/// <summary>
/// The normal room (UIPath.WaitingRoomPanel): the room's song, scene and players, the host's start,
/// the others' ready and cancel, team, observer, kick, invite, the room's settings and leaving.
/// WaitingRoomProxy drives it through IWaitingRoomProxy.
/// </summary>
public class WaitingRoomPanel : BaseDialogPanel, IWaitingRoomProxy
{
	WaitingRoomProxy proxy;

	public UILabel RoomIndexLabel;
	public UILabel RoomNameLabel;
	public UILabel SongNameLabel;
	public UILabel PlayTypeLabel;
	public UILabel SceneNameLabel;
	public UITexture SceneIcon;

	public UIWrapContentEx playerWrap;
	public UIWrapContentEx obersverWrap;
	public UIButton StartBtn;
	public UIButton ReadyBtn;
	public UIButton RedTeamBtn;
	public UIButton BlueTeamBtn;
	public UIButton ObserverBtn;
	public UIButton InviteBtn;
	public UIButton RoomSettingBtn;
	public UIButton ModifyRoomBtn;

	private RoomInfo mRoominfo;
	private bool playerChanged = true;
	private bool observerChanged = true;

	protected override void Awake()
	{
		proxy = gameObject.AddComponent<WaitingRoomProxy>();

		base.Awake();
		EventDelegate.Add(StartBtn.onClick, StartGameClickHandler);
		EventDelegate.Add(ReadyBtn.onClick, proxy.ReadyOrCancleReady);
		EventDelegate.Add(RedTeamBtn.onClick, delegate() { proxy.SelectTeam(Team.Red); });
		EventDelegate.Add(BlueTeamBtn.onClick, delegate() { proxy.SelectTeam(Team.Blue); });
		EventDelegate.Add(ObserverBtn.onClick, proxy.SetObserver);
		EventDelegate.Add(InviteBtn.onClick, delegate() { InviteFriendsProxy.instance.ShowInvView(GameMeans.GM_NORMAL); });
		EventDelegate.Add(RoomSettingBtn.onClick, proxy.OpenChangeMusic);
		EventDelegate.Add(ModifyRoomBtn.onClick, proxy.OpenModifyRoomInfoHandler);
		playerWrap.onInitializeItem += PlayerWrapRenderHandler;
		obersverWrap.onInitializeItem += ObserverWrapRenderHandler;
	}

	/// <summary>
	/// The close button leaves the room; the room's exit notice takes the player back.
	/// </summary>
	public override void Close()
	{
		proxy.ExitRoom();
	}

	public void SetRoomInfo(RoomInfo roomInfo, SongInfo song, string sceneName, string sceneIcon)
	{
		mRoominfo = roomInfo;
		SetRoomInfo(roomInfo);
		SongNameLabel.text = song != null ? song.songName : Singleton<StringTableReader>.instance.GetItem("Random");
		PlayTypeLabel.text = WaitringRoomChangePanel.GetPlayTypeName(roomInfo.playType);
		SceneNameLabel.text = sceneName;
		NGUIUtil.SetUITexturePath(SceneIcon, sceneIcon);

		// The host starts the game; the others ready up. Teams are chosen only in team modes.
		NGUITools.SetActive(StartBtn.gameObject, roomInfo.isHost);
		NGUITools.SetActive(ReadyBtn.gameObject, !roomInfo.isHost);
		NGUITools.SetActive(RedTeamBtn.gameObject, roomInfo.HasTeam);
		NGUITools.SetActive(BlueTeamBtn.gameObject, roomInfo.HasTeam);
		SetChanged();
	}

	public void SetRoomInfo(RoomInfo roomInfo)
	{
		RoomIndexLabel.text = WaitingRoomManager.GetRoomIdString(roomInfo.nRoomId);
		RoomNameLabel.text = roomInfo.nRoomName;
	}

	public void SetDetail(long roleId, RoleRoomDetail detail)
	{
		SetChanged();
	}

	public void SetReadyState(long roldId, bool ready)
	{
		playerChanged = true;
	}

	public void SetReadyState(bool ready)
	{
		ReadyBtn.GetComponentInChildrenByName<UILabel>("Label").text = Singleton<StringTableReader>.instance.GetItem(ready ? "cancel_ready" : "ready");
	}

	public void SetStartState(bool start)
	{
		StartBtn.isEnabled = start;
	}

	/// <summary>
	/// The game starts after a five-second countdown, with the room's buttons off meanwhile.
	/// </summary>
	public void StartGame(bool state)
	{
		foreach (UIButton button in GetComponentsInChildren<UIButton>())
		{
			button.isEnabled = !state;
		}
		SingletonBehaviour<AudioManager>.instance.SetBGVolume(0.2f);
		MessageBoxManager.instance.ShowCountDown(5, () => {
			SingletonBehaviour<AudioManager>.instance.SetBGVolume(1f);
			proxy.EnterGame();
		},
		(int t) => {
			SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect("effect/countdown" + (5 - t), true);
		});
	}

	public void SetChanged()
	{
		playerChanged = true;
		observerChanged = true;
	}

	/// <summary>
	/// The host may start once every other player is ready.
	/// </summary>
	void StartGameClickHandler()
	{
		if (!proxy.AllPlayerReaded())
		{
			MessageBoxManager.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_all_ready"));
			return;
		}
		proxy.StartGame();
	}

	void PlayerWrapRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		SetPlayerRow(go, realIndex < mRoominfo.nRoomPlayers.Count ? mRoominfo.nRoomPlayers[realIndex] : null, mRoominfo, KickPlayerHandler);
	}

	void ObserverWrapRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		SetPlayerRow(go, realIndex < mRoominfo.nRoomObservers.Count ? mRoominfo.nRoomObservers[realIndex] : null, mRoominfo, KickPlayerHandler);
	}

	/// <summary>
	/// One row: name, level, photo, state (host, ready or busy, coloured by the label's
	/// ColorStorage), the team's background, and the kick button the host sees on the others' rows,
	/// which runs kick (the leisure room's rows are the same).
	/// </summary>
	public static void SetPlayerRow(GameObject go, RoleRoomDetail detail, RoomInfo mRoominfo, UIEventListener.VoidDelegate kick)
	{
		if (detail == null)
		{
			Utility.Hide(go);
			return;
		}
		Utility.Show(go);
		go.GetComponentInChildrenByName<UILabel>("NameLabel").text = detail.player.Nick;
		go.GetComponentInChildrenByName<UILabel>("LevelLabel").text = detail.player.LevelString;
		NGUIUtil.SetRolePhotoIcon(go.GetComponentInChildrenByName<UITexture>("PhotoIcon"), detail.player.RoleID);

		UILabel roleState = go.GetComponentInChildrenByName<UILabel>("StateLabel");
		Color[] colors = roleState.GetComponent<ColorStorage>().colors;
		if (detail.isHost)
		{
			roleState.color = colors[0];
			roleState.text = Singleton<StringTableReader>.instance.GetItem("room_host");
		}
		else if (detail.generalInfo.playerRoomState == PlayerRoomState.Complete)
		{
			roleState.color = colors[1];
			roleState.text = Singleton<StringTableReader>.instance.GetItem("ready");
		}
		else
		{
			roleState.color = colors[2];
			roleState.text = Singleton<StringTableReader>.instance.GetItem("busy");
		}

		GameObject kickPlayerBtn = go.GetComponentInChildrenByName<UIButton>("KickPlayerBtn").gameObject;
		if (mRoominfo.isHost && detail.generalInfo.nRoleID != RoleManager.instance.RoleId)
		{
			Utility.Show(kickPlayerBtn);
			UIEventListener.Get(kickPlayerBtn).onClick = kick;
			UserData.Get(kickPlayerBtn).obj = detail;
		}
		else
		{
			Utility.Hide(kickPlayerBtn);
			UIEventListener.Get(kickPlayerBtn).onClick = null;
		}

		UISprite teamBg = go.GetComponentInChildrenByName<UISprite>("teamBg");
		NGUITools.SetActive(teamBg.gameObject, mRoominfo.HasTeam);
		teamBg.spriteName = detail.generalInfo.team == Team.Red ? "red_bg" : "blue_bg";
	}

	void KickPlayerHandler(GameObject go)
	{
		proxy.KickPlayer(((RoleRoomDetail)UserData.Get(go).obj).generalInfo.nRoleID);
	}

	void Update()
	{
		if (mRoominfo == null)
		{
			return;
		}
		if (playerChanged)
		{
			playerChanged = false;
			playerWrap.ResetContent(mRoominfo.nRoomPlayers.Count, false);
		}
		if (observerChanged)
		{
			observerChanged = false;
			obersverWrap.ResetContent(mRoominfo.nRoomObservers.Count, false);
		}
	}
}
