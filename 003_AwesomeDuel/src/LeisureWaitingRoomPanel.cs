using UnityEngine;
using plantsvszombies;

/// <summary>
/// The leisure room (UIPath.LeisureWaitingRoomPanel): the room's number, name and players, the
/// joystick that walks the player through the room (LeisureRoom3DProxy, which sends the moves), the
/// stand-up button while seated, observer, kick, the room's name and password, and leaving.
/// LeisureWaitingRoomProxy drives it through IWaitingRoomProxy, LeisureRoom3DProxy through
/// IRoom3DProxy.
/// </summary>
public class LeisureWaitingRoomPanel : BaseDialogPanel, IWaitingRoomProxy, IRoom3DProxy
{
	LeisureWaitingRoomProxy proxy;
	LeisureRoom3DProxy room3DProxy;

	public JoyStickEx joyStick;
	public UILabel RoomIndexLabel;
	public UILabel RoomNameLabel;
	public UIWrapContentEx playerWrap;
	public UIButton StandBtn;
	public UIButton ObserverBtn;
	public UIButton ModifyRoomBtn;

	private RoomInfo mRoominfo;
	private bool playerChanged = true;

	protected override void Awake()
	{
		proxy = gameObject.AddComponent<LeisureWaitingRoomProxy>();
		room3DProxy = gameObject.AddComponent<LeisureRoom3DProxy>();
		base.Awake();
		EventDelegate.Add(StandBtn.onClick, room3DProxy.MyRoleLevel);
		EventDelegate.Add(ObserverBtn.onClick, proxy.SetObserver);
		EventDelegate.Add(ModifyRoomBtn.onClick, proxy.OpenModifyRoomInfoHandler);
		playerWrap.onInitializeItem += PlayerWrapRenderHandler;
	}

	void Start()
	{
		joyStick.OnMoveAction += OnMoveAction;
		joyStick.OnStopAction += room3DProxy.MyRoleStop;
	}

	void OnMoveAction(Vector3 dir)
	{
		room3DProxy.MyRoleMove(dir, joyStick.MaxSpeed);
	}

	/// <summary>
	/// The close button leaves the room.
	/// </summary>
	public override void Close()
	{
		proxy.ExitRoom();
	}

	void IRoom3DProxy.SitDown(bool sit)
	{
		NGUITools.SetActive(StandBtn.gameObject, sit);
	}

	public void SetRoomInfo(RoomInfo roomInfo, SongInfo song, string sceneName, string sceneIcon)
	{
		SetRoomInfo(roomInfo);
	}

	public void SetRoomInfo(RoomInfo roomInfo)
	{
		mRoominfo = roomInfo;
		RoomIndexLabel.text = WaitingRoomManager.GetRoomIdString(roomInfo.nRoomId);
		RoomNameLabel.text = roomInfo.nRoomName;
		playerChanged = true;
	}

	public void SetDetail(long roleId, RoleRoomDetail detail)
	{
		playerChanged = true;
	}

	public void SetReadyState(long roldId, bool ready)
	{
	}

	public void SetReadyState(bool ready)
	{
	}

	public void SetStartState(bool start)
	{
	}

	public void StartGame(bool state)
	{
	}

	public void SetChanged()
	{
		playerChanged = true;
	}

	void PlayerWrapRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		WaitingRoomPanel.SetPlayerRow(go, realIndex < mRoominfo.nRoomPlayers.Count ? mRoominfo.nRoomPlayers[realIndex] : null, mRoominfo, KickPlayerHandler);
	}

	void KickPlayerHandler(GameObject go)
	{
		proxy.KickPlayer(((RoleRoomDetail)UserData.Get(go).obj).generalInfo.nRoleID);
	}

	void Update()
	{
		if (playerChanged && mRoominfo != null)
		{
			playerChanged = false;
			playerWrap.ResetContent(mRoominfo.nRoomPlayers.Count, false);
		}
	}
}
