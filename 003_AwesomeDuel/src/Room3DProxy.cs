/*
 * Handles the local player's movement and clicks in a 3D room scene and mirrors other players'
 * movement. MyRoleMove moves and clamps the local player or spectator object. While the player
 * walks, a once-per-second timer sends its position until MyRoleStop sends a last update and stops
 * it. Incoming move notifications are decoded from fixed-point integers and handed to each remote
 * player's MoveAI. Update turns a short, nearly still mouse press on a 3D role into a request to
 * show that role's info, and the nested LoverTokenEffectProxy keeps one effect between each pair
 * of lovers present in the room.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;
using alvatro;

public class Room3DProxy : BaseProxy<IRoom3DProxy> {

	/// <summary>
	/// When false, movement never starts the position timer and MyRoleStop sends nothing.
	/// </summary>
	public bool SynchroPosition = true;

	/// <summary>
	/// Guards InvokeRepeating so that walking on every frame schedules the timer only once.
	/// </summary>
	private bool SendPosToServer = false;
	/// <summary>
	/// Distance moved in the last frame, not a per-second speed; SendPositionToServer reports this
	/// value.
	/// </summary>
	private float moveSpeed = 0;

	private Vector3 MousePosition = Vector3.zero;
	/// <summary>
	/// Seconds between press and release below which a release counts as a click.
	/// </summary>
	public float clickTime = 0.3f;
	/// <summary>
	/// Pixel distance the pointer may drift between press and release and still count as a click.
	/// </summary>
	public float clickError = 5f;


	private UseItemProxy useItemProxy = null;

	/// <summary>
	/// Adds the UseItemProxy that blocks movement during item actions, plus the lover-effect
	/// tracker.
	/// </summary>
	protected override void Awake(){
		base.Awake();
		RegistNet();
		useItemProxy = gameObject.AddComponent<UseItemProxy>();
	    gameObject.AddComponent<LoverTokenEffectProxy>();

	}
	private void Start ()
	{
	}

	/// <summary>
	/// Ignored while the local role has an item action running. Without a Player, the spectator
	/// object myWatch moves instead, and only a Player walks and triggers position sync.
	/// </summary>
	public void MyRoleMove(Vector3 dir, float speed)
	{
		if (useItemProxy.HasAction(SingletonMonoBehaviour<RoleManager>.instance.RoleId))
            return;
		
        GameObject moveTarget = null;
        Player role = SingletonMonoBehaviour<StageManager>.instance.MyPlayer;

        if (role == null)
        {
            moveTarget = SingletonMonoBehaviour<StageManager>.instance.myWatch;
        }
        else
        {
            moveTarget = role.gameObject;
        }
        if (moveTarget == null)
            return;

        // Per-frame distance: speed 3 at a smoothed frame time of 0.02 s moves 0.06 units.
        moveSpeed = (Time.smoothDeltaTime) * speed;
        // Translate defaults to local space, so after this rotation the object moves along -dir.
        moveTarget.transform.rotation = Quaternion.LookRotation(-dir, Vector3.up);
        moveTarget.transform.Translate(Vector3.forward * moveSpeed);

		//控制主角不出场景
	
		Vector3 pos = moveTarget.transform.position;
		// x is clamped to [-4.2, 3.5] and z to [-3.3, 2.3], and y is untouched; a step that lands
		// at x 4.0 ends at 3.5.
		if (pos.x < -4.2f)
		{
			pos.x = -4.2f;
		}
		if (pos.x > 3.5f)
		{
			pos.x = 3.5f;
		}
		if (pos.z < -3.3f)
		{
			pos.z = -3.3f;
		}
		if (pos.z > 2.3f)
		{
			pos.z = 2.3f;
		}
        moveTarget.transform.position = pos;

        if (role != null)
        {
            role.Walk(true);
            if (!SendPosToServer && SynchroPosition)
            {
                // Sends immediately, then every second, until MyRoleStop cancels it.
                InvokeRepeating("SendPositionToServer", 0f, 1);
                SendPosToServer = true;
            }
        }
        // Switches the camera to Follow whenever the local role moves.
        if (SingletonBehaviour<CameraManager>.instance.mState != CameraManager.CameraState.Follow)
        {
            SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Follow, true);
        }
    }

	/// <summary>
	/// Sends one final position so others see where the walk ended, then cancels the repeating
	/// send. This runs even if no walk started the timer.
	/// </summary>
	public void MyRoleStop()
	{
        Player role = SingletonMonoBehaviour<StageManager>.instance.MyPlayer;
		if (role != null)
		{
			role.Idle();
		}
		if (SynchroPosition)
		{
			SendPositionToServer();
			CancelInvoke("SendPositionToServer");
			SendPosToServer = false;
		}
	}

	/// <summary>
	/// Positions go out as integers in thousandths: x 1.2345 becomes 1234 because the cast
	/// truncates toward zero. The fourth value is moveSpeed, the last frame's distance. With no
	/// Player, only the flag is reset.
	/// </summary>
	private void SendPositionToServer()
	{
		Player role = SingletonMonoBehaviour<StageManager>.instance.MyPlayer;
		if (role != null)
		{
			Vector3 pos = role.transform.localPosition;

		    GASDoActionReq req = new GASDoActionReq();
		    req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
		    req.actionID = ActionID.ACTION_MOVE_TO;
		    req.arr32Params.Add((int)(pos.x * 1000));
		    req.arr32Params.Add((int)(pos.y * 1000));
		    req.arr32Params.Add((int)(pos.z * 1000));
		    req.arr32Params.Add((int)(moveSpeed * 1000));

            WaitForResp<GASDoActionReq, GASDoActionResp> net = new WaitForResp<GASDoActionReq, GASDoActionResp>(req);
			net.showError = false;
		}
		else
		{
			SendPosToServer = false;
		}
	}

	/// <summary>
	/// Own notifications are skipped, because the local object is moved directly. ACTION_MOVE_TO
	/// needs at least four params, decoded back from thousandths, so 1234 becomes 1.234; shorter
	/// lists are logged and dropped. ACTION_STOP_MOVE and any other action do nothing.
	/// </summary>
	private void GASDoActionNoti(GASDoActionNoti noti)
	{
		if (noti == null)
			return;
		if (IsMySelf(noti.nRoleID))
			return;

		switch(noti.actionID){
			case ActionID.ACTION_MOVE_TO:
                if (noti.arr32Params.Count >= 4)
                {
                    Vector3 pos = new Vector3(noti.arr32Params[0] / 1000.0f, noti.arr32Params[1] / 1000.0f, noti.arr32Params[2] / 1000.0f);
                    float speed = noti.arr32Params[3] / 1000.0f;

                    MoveRole(noti.nRoleID, pos, speed);
                }
                else
                {
                    DebugerLog.LogError("GASDoActionNoti: noti.arr32Params's size is" + noti.arr32Params.Count.ToString());
                }
				break;
			case ActionID.ACTION_STOP_MOVE:
				break;
		}
    }

	/// <summary>
	/// No move while that role has an item action, or when it has no Player or MoveAI on stage.
	/// </summary>
	public void MoveRole(long roleId, Vector3 position, float speed)
	{
		if (useItemProxy.HasAction(roleId))
			return;
		MoveAI moveAI = GetMoveAI(roleId);
		if (moveAI != null){
			moveAI.MoveTo(position,speed);
		}

	}
    private Player GetPlayer(PlayerPublicInfo playerData)
    {
        return GetPlayer(playerData.RoleID);
    }

    private Player GetPlayer(long roleId)
    {
        return SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleId);
    }
    private MoveAI GetMoveAI(long roleId)
    {
        Player player = GetPlayer(roleId);
        if (player == null)
            return null;
        return MoveAI.Get(player.gameObject);
    }

	private void OnDestroy()
	{
	}

    private void CheckAllPlayersLoverToken()
    { 

    }

	/// <summary>
	/// Pointer over UI blocks role picking unless the last UI hit carries UIClickThrough, and
	/// picking also stops when the main camera is missing, inactive or shows ModelLayer. A click is
	/// a press and release under clickTime seconds, within clickError pixels, on the same
	/// transform: with the defaults, a press at t 1.00 and a release at 1.20 with 3 pixels of drift
	/// qualifies.
	/// </summary>
	void Update()
	{
		if (UICamera.lastHit.collider != null && UICamera.lastHit.collider.GetComponent<UIClickThrough>() != null)
        {

        }
		else
		{
            if (UICamera.isOverUI)
            {
                return;
            }
            if(UICamera.Raycast(Input.mousePosition))
            {
                return;
            }
		}
        if (SingletonBehaviour<CameraManager>.instance == null || SingletonBehaviour<CameraManager>.instance.MainCamera == null || !SingletonBehaviour<CameraManager>.instance.MainCamera.isActiveAndEnabled)
        {
            return;
        }
        if (SingletonBehaviour<CameraManager>.instance.MainCameraHasLayer(UILayer.ModelLayer))
        {
            return;
        }

        bMouseDown = Input.GetMouseButtonDown(0);
        if (bMouseDown)
        {
            role = PickRole();
            MousePosition = Input.mousePosition;
            mouseTime = Time.time;
        }
        bMouseHoldDown = Input.GetMouseButton(0);
        if (role != null)
        {
            bMouseUp = Input.GetMouseButtonUp(0);
            if (bMouseUp)
            {
                // The Old flags hold the last processed frame's button state, so a release counts
                // only after a press or hold was seen earlier.
                if (bMouseDownOld || bMouseHoldDownOld)
                {
                    if (Time.time - mouseTime < clickTime)
                    {
                        if ((Input.mousePosition - MousePosition).magnitude < clickError && role == PickRole())
                        {
                            OnRoleClicked(role);
                        }
                    }
                }
                // clear
                role = null;
            }
        }

        bMouseDownOld = bMouseDown;
        bMouseHoldDownOld = bMouseHoldDown;
	}
    /// <summary>
    /// Casts 100 units from the main camera through the mouse position and returns the first
    /// collider transform hit, role or not; OnRoleClicked does the filtering.
    /// </summary>
    private Transform PickRole()
    {

        if (SingletonBehaviour<CameraManager>.instance == null || SingletonBehaviour<CameraManager>.instance.MainCamera == null)
        {
            return null;
        }
        Ray ray = SingletonBehaviour<CameraManager>.instance.MainCamera.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out roleHit, 100))
        {
            return roleHit.transform;
        }
        return null;
    }
	/// <summary>
	/// Only colliders with an Overlord whose Host has a Player on its parent count as roles.
	/// </summary>
	void OnRoleClicked(Transform role)
	{
        if (role == null)
            return;

        Overlord overlord = role.GetComponent<Overlord>();

        if (overlord == null || overlord.Host == null)
            return;
        Player player = overlord.Host.parent.GetComponent<Player>();

        if (player == null)
            return;

        SingletonMonoBehaviour<RoleManager>.instance.ShowRoomSimplePlayerInfo(SingletonMonoBehaviour<StageManager>.instance.GetRoleIdByPlayer(player));
    }

    /// <summary>
    /// Press state: the time and transform picked at mouse down, kept until the next release.
    /// </summary>
    private float mouseTime = 0;
    private Transform role;
    private RaycastHit roleHit;

    private bool bMouseDown = false;
    private bool bMouseHoldDown = false;
    private bool bMouseUp = false;

    /// <summary>
    /// Previous processed frame's button state, used by Update to confirm that a release followed a
    /// press.
    /// </summary>
    private bool bMouseDownOld = false;
    private bool bMouseHoldDownOld = false;

    /// <summary>
    /// Keeps one entry per lover pair, holding the EffectManager index of the effect that links
    /// them; entries match either partner's RoleKey.
    /// </summary>
    public class LoverTokenEffectProxy : MonoBehaviour
    {
        public class LoverTokenEffectData
        {
            public RoleKey lovera;
            public RoleKey loverb;
            public int effectIndex;
            public int effectId;
        }

        private List<LoverTokenEffectData> allDatas = new List<LoverTokenEffectData>();
        public LoverTokenEffectProxy()
        { 
            
        }

        /// <summary>
        /// Subscribes through WeakAction to player creation, player removal and room info updates,
        /// all routed into the create or remove handling.
        /// </summary>
        void Awake()
        {
            WeakAction.Add<RoleKey>(SingletonMonoBehaviour<StageManager>.instance.OnPlayerCreatedAction, OnPlayerCreateHandler);
            WeakAction.Add<RoleKey>(SingletonMonoBehaviour<StageManager>.instance.OnPlayerRemovedAction, OnPlayerRemoveHandler);

            WeakAction.Add<RoleRoomDetail>(SingletonMonoBehaviour<WaitingRoomManager>.instance.UpdateRoomRoleInfoAction, OnPlayerRoomInfoUpdateHandler);
        }

        /// <summary>
        /// Re-runs the creation check so a changed keepsake effect or level replaces the current
        /// effect.
        /// </summary>
        void OnPlayerRoomInfoUpdateHandler(RoleRoomDetail detail)
        {
            // 不靠谱的，eqdata会变化
            OnPlayerCreateHandler(detail.player.roleKey);
        }

        /// <summary>
        /// Stops every tracked effect and drops the list.
        /// </summary>
        void Destroy()
        {
            foreach (LoverTokenEffectData data in allDatas)
            {
                SingletonMonoBehaviour<EffectManager>.instance.RemoveEffect(data.effectIndex, true);
            }

            allDatas = null;
        }

        /// <summary>
        /// Removes the pair's effect when either partner leaves, since GetEffectData matches both
        /// sides.
        /// </summary>
        void OnPlayerRemoveHandler(RoleKey roleKey)
        { 
            LoverTokenEffectData effectData = GetEffectData(roleKey);
            if (effectData != null)
            {
                SingletonMonoBehaviour<EffectManager>.instance.RemoveEffect(effectData.effectIndex, true);
                allDatas.Remove(effectData);
            }
        }

        /// <summary>
        /// Needs both the role and its lover on stage, a room, and lover info for the role. An
        /// existing entry under either key is kept if its effect id still matches the one for the
        /// keepsake SE id and level; otherwise it is removed, and a new effect is played from this
        /// role to the lover when one is defined. When B appears after A, B's lookup finds A's
        /// entry, so the pair gets one effect.
        /// </summary>
        void OnPlayerCreateHandler(RoleKey roleKey)
        {
            Player playerA = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(roleKey);
            Player loomPlayer = FindLoverPlayer(roleKey);
            if (loomPlayer != null && playerA != null)
            {
                RoleKey roomKey = SingletonMonoBehaviour<StageManager>.instance.GetRoleKeyByPlayer(loomPlayer);
                LoverTokenEffectData effectData = GetEffectData(roleKey);
                if (effectData == null)
                {
                    effectData = GetEffectData(roomKey);
                }
                if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
                    return;
                RoleRoomDetail peopleInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailByRoleId(roleKey.roleId);
                if (peopleInfo == null)
                    return;

                if (peopleInfo.loverInfo == null)
                    return;
                LoveToken.EffectInfo effectInfo = Singleton<LoveToken>.instance.getEffectByTypeIdAndLevel(peopleInfo.loverInfo.nKeepsakeSEID, peopleInfo.loverInfo.nKeepsakeLevel);
                if (effectData != null)
                {
                    if (effectInfo == null || effectData.effectId != effectInfo.effectId)
                    {
                        OnPlayerRemoveHandler(roleKey);
                        effectData = null;
                    }
                }
                if (effectData == null && effectInfo != null)
                {
                    effectData = new LoverTokenEffectData();

                    effectData.lovera = roleKey;
                    effectData.loverb = roomKey;
                    effectData.effectId = effectInfo.effectId;
                    effectData.effectIndex = SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(effectInfo.effectId, playerA.gameObject, loomPlayer.gameObject);
                    allDatas.Add(effectData);
                }
            }
        }

        /// <summary>
        /// Linear scan returning the first entry where the key is either partner.
        /// </summary>
        private LoverTokenEffectData GetEffectData(RoleKey roleKey)
        { 
            foreach(LoverTokenEffectData data in allDatas)
            {
                if (data.lovera.Equals(roleKey) || data.loverb.Equals(roleKey))
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the lover id from the role's room details, only when nLoverIDSpecified is set, and
        /// returns the first stage player with that id.
        /// </summary>
        private Player FindLoverPlayer(RoleKey roleKey)
        {
            if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null)
                return null;
            RoleRoomDetail peopleInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailByRoleId(roleKey.roleId);

            if (peopleInfo != null && peopleInfo.loverInfo != null && peopleInfo.loverInfo.nLoverIDSpecified == true)
            {
                foreach (Player player in SingletonMonoBehaviour<StageManager>.instance.AllPlayers)
                {
                    if (SingletonMonoBehaviour<StageManager>.instance.GetRoleIdByPlayer(player) == peopleInfo.loverInfo.nLoverID)
                        return player;
                }
            }
            return null;
        }
    }
}
