/*
 * Shows a dialog listing either the player's friends or the players in the current waiting room.
 * The user can filter the list by role id or name, pick one entry, and have its role id returned
 * through a callback. One InitData overload sets the mode and callbacks before Start runs. Start
 * builds `friends` through GetRoles, copies the matching entries into `currentFriends` through
 * UpdateRoles, and asks the server for online states; the reply re-sorts the list. Rows are drawn
 * from `currentFriends`, and ComfirmHandler reads selections from it. An optional countdown keeps
 * the OK button gray and shows the remaining seconds in its label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class SelectFriendPanel : BaseDialogPanel {
	/// <summary>
	/// Options read by InitData(UIData&lt;UIInitData&gt;). If both select callbacks are set, only
	/// SingleSelectCallBack is kept.
	/// </summary>
	public class UIInitData {
		public Action<long> SingleSelectCallBack;
		public Action<long[]> MultitermSelectCallBack;
		public Action CloseCallBack;
		public string title;
		public string okLabel;
		public string maskLabel;
		public UIType type;
		/// <summary>
		/// 倒计时
		/// </summary>
		public float CDTime = 0;
		//排除的玩家roleid
		public long[] exceptList;
	}
	public enum UIType{
		Normal = 0, //所有朋友
		RoomPlayers = 1,//房间中玩家
	}
	/// <summary>
	/// `friends` is the full list built once in Start. `currentFriends` is the filtered and sorted
	/// subset that rows and ComfirmHandler index into.
	/// </summary>
	private List<IRoleData> friends = new List<IRoleData>();
	private List<IRoleData> currentFriends = new List<IRoleData>();
	public UIWrapContentEx friendList;
	public UIButton OKBtn;
	public UIInput searchInput;
	public UILabel BlankLabel;
	public UnityEngine.GameObject maskPanel;
	public UILabel maskLabel;
	public UIScrollView scrollView;
	
	private UILabel OKBtnLabel;
	private Action<long> SingleSelectCallBack;
	private Action<long[]> MultitermSelectCallBack;
	public Action CloseCallBack;
	private bool multiterm;
	private UIType uitype;
	private float cdTime = 0;
	
	private long[] exceptList;
	
	/// <summary>
	/// Filled only by GetRoleState. A role id missing here counts as offline in IsOnLine.
	/// </summary>
	private Dictionary<long, OnlineState> roleStatesDic = new Dictionary<long, OnlineState>();
	// 用于储存需要查询在线状态的ID
	private List<long> WillGetOnlineStateRoleIds = new List<long>(); 
	
	private string okStr = string.Empty;
	private string maskMessage = string.Empty;
	
	private void InitData(UIData<Action<long>> selectCallBack) {
		multiterm = false;
		this.SingleSelectCallBack = selectCallBack.data;
	}
	
	private void InitData(UIData<Action<long[]>> selectCallBack) {
		multiterm = true;
		this.MultitermSelectCallBack = selectCallBack.data;
	}
	
	/// <summary>
	/// A non-null okLabel replaces okStr; otherwise Start falls back to the "OK" string item. A
	/// null or empty maskLabel means CheckMask keeps the mask hidden.
	/// </summary>
	private void InitData(UIData<UIInitData> data)
	{
		if(data.data.SingleSelectCallBack != null)
		{
			multiterm = false;
			this.SingleSelectCallBack = data.data.SingleSelectCallBack;
		}
		else if(data.data.MultitermSelectCallBack != null)
		{
			multiterm = true;
			this.MultitermSelectCallBack = data.data.MultitermSelectCallBack;
		}
		if(data.data.okLabel != null)
		{
			okStr = data.data.okLabel;
		}
		maskMessage = data.data.maskLabel;
		uitype = data.data.type;
		

		cdTime = data.data.CDTime;
		exceptList = data.data.exceptList;
		this.CloseCallBack = data.data.CloseCallBack;
	}
	
	/// <summary>
	/// OKBtnLabel must be found before the countdown coroutine starts. StartCoroutine runs its
	/// first step at once, and that step calls InvFriendState, which writes to OKBtnLabel.
	/// </summary>
	void Start()
	{
		if(string.IsNullOrEmpty(okStr))
		{
			okStr = Singleton<StringTableReader>.instance.GetItem("OK");
		}
		this.OKBtnLabel = OKBtn.GetComponentInChildrenByName<UILabel>("Label");
		friendList.SortBasedOnScrollMovement();
		friendList.onInitializeItem = OnGoodsItem;
		friends.Clear();
		friends.AddRange(GetRoles());

        WillGetOnlineStateRoleIds.Clear();
        foreach (var item in friends)
        {
            WillGetOnlineStateRoleIds.Add(item.RoleId);
        }

		// This first pass runs before any online state is known, so every row shows offline until
		// GetRoleState's reply calls UpdateRoles again.
		UpdateRoles();
		EventDelegate.Add(OKBtn.onClick, ComfirmHandler);
        if (cdTime > 0) { StartCoroutine(CDTimeCoroutine()); }
        EventDelegate.Add(searchInput.onChange, SearchInputChangeHandler);
        StartCoroutine(GetRoleState(WillGetOnlineStateRoleIds.ToArray()));

        scrollView.onDragStarted += DragStartHandler;
        scrollView.onDragFinished += DragStopHandler;

        CheckMask();
        InvFriendState();
	}
	
	/// <summary>
	/// Hides the mask while the list is dragged. DragStopHandler shows it again through CheckMask
	/// if there is a message.
	/// </summary>
	private void DragStartHandler()
	{
		maskPanel.Hide();
	}
	
	private void DragStopHandler()
	{
		CheckMask();
	}
	
	private void CheckMask()
	{
		if(string.IsNullOrEmpty(maskMessage))
		{
			maskPanel.Hide();
			return;
		}
		maskPanel.Show();
		maskLabel.text = maskMessage;
	}
	
	private void SearchInputChangeHandler() {
		UpdateRoles();
	}
	
	/// <summary>
	/// An empty search shows every entry. Otherwise an entry matches when the key equals its role
	/// id as text, or appears anywhere in its name (case-sensitive). For example, key "12" matches
	/// role 12 but not role 123 by id, and it matches the name "Ann12". ResetContent gets the new
	/// count with reset set to true.
	/// </summary>
	private void UpdateRoles() {
		string key = searchInput.value;
		currentFriends.Clear();
		if (string.IsNullOrEmpty(key)) {
			currentFriends.AddRange(friends);
		} else {
			foreach (IRoleData friend in friends) {
				if (friend.RoleId.ToString() == key || friend.RoleName.Contains(key)) {
					currentFriends.Add(friend);
				}
			}
		}
		
		// List.Sort is unstable, so the source order is not kept within the online group or within
		// the offline group.
		currentFriends.Sort(SortFunction);
		
		friendList.ResetContent(currentFriends.Count, true);
		if (currentFriends.Count <= 0) {
			BlankLabel.gameObject.Show();
		} else {
			BlankLabel.gameObject.Hide();
		}
	}
	
	/// <summary>
	/// Returns true only when a state has arrived for this id and that state is not Offline.
	/// </summary>
	private bool IsOnLine(long roleId)
	{
		if(roleStatesDic.ContainsKey(roleId) && roleStatesDic[roleId] != OnlineState.Offline)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Puts online entries first. Two online or two offline entries compare as 0. For example, a
	/// online and b offline gives -1, so a sorts first.
	/// </summary>
	private int SortFunction(IRoleData a, IRoleData b)
	{
		int ret = 0;
		if(IsOnLine(a.RoleId) && !IsOnLine(b.RoleId))
		{
			ret = -1;
		}
		else if(!IsOnLine(a.RoleId) && IsOnLine(b.RoleId))
		{
			ret = 1;
		}
		return ret;
	}
	
	/// <summary>
	/// Refreshes the OK label once per second, counting down in whole steps. For CDTime 2.5, the
	/// labels show (2), (1), (0); then cdTime reaches -0.5, the loop ends, and the last call
	/// restores the plain label.
	/// </summary>
	private IEnumerator CDTimeCoroutine() {
		while (cdTime > 0f) {
			InvFriendState();
			yield return new UnityEngine.WaitForSeconds(1f);
			cdTime--;
		}
		InvFriendState();
	}
	
	/// <summary>
	/// Builds wrappers for the source chosen by uitype and skips ids in exceptList. Any other
	/// uitype value gives an empty list.
	/// </summary>
	private List<IRoleData> GetRoles()
	{
		List<IRoleData> results = new List<IRoleData>();
		switch(uitype)
		{
		case UIType.Normal:
			FriendVO[] datas = SingletonMonoBehaviour<FriendManager>.instance.GetAllFriends();
			foreach(FriendVO friend in datas)
			{
				if(exceptList != null && Array.IndexOf(exceptList,friend.RoleId) >= 0)
					continue;
				results.Add(new FriendRoleData(friend));
			}
			break;
		case UIType.RoomPlayers:
			foreach(RoleRoomDetail roleData in SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nRoomPlayers)
			{
				if(exceptList != null && Array.IndexOf(exceptList,roleData.player.RoleID) >= 0)
					continue;
				results.Add(new RoomDetailRoleData(roleData));
			}
			break;
		}
		return results;
	}
	
	/// <summary>
	/// Runs CloseCallBack before closing. Close on its own never calls it.
	/// </summary>
	public void CloseEx() {
		if(CloseCallBack != null)
		{
			CloseCallBack();
		}
		this.Close();
	}
	
	/// <summary>
	/// Clears both select callbacks so neither can fire after the panel closes.
	/// </summary>
	public override void Close ()
	{
		this.SingleSelectCallBack = null;
		this.MultitermSelectCallBack = null;
		base.Close ();
	}
	
	/// <summary>
	/// Scans only `currentFriends`, so an entry hidden by the search filter is not returned even if
	/// it was selected. OnSelect keeps at most one entry selected, so the single callback gets that
	/// one. With nothing selected, a confirm box asks whether to give up. On OK it runs
	/// CloseCallBack and closes; otherwise the panel stays open.
	/// </summary>
	public void ComfirmHandler() {
		List<long> results = new List<long>();
		foreach (IRoleData friend in currentFriends) {
			if (friend.selected) {
				results.Add(friend.RoleId);
			}
		}
		
		if (results.Count > 0) {
			if(SingleSelectCallBack != null)
			{
				SingleSelectCallBack(results[0]);
				this.SingleSelectCallBack = null;
			}
			if(MultitermSelectCallBack != null)
			{
				MultitermSelectCallBack(results.ToArray());
				this.MultitermSelectCallBack = null;
			}
			this.Close ();
		} else {
			Singleton<MessageBoxManager>.instance.ShowConfirmBox (Singleton<StringTableReader>.instance.GetItem("no_friend_giveup"), delegate( MessageBoxManager.Result result ) {
				if( result == MessageBoxManager.Result.OK ) {
					if(CloseCallBack != null)
					{
						CloseCallBack();
					}
					this.Close ();
				}
			},true );
		}
	}
	#region Render friend
	/// <summary>
	/// realIndex is checked here against `friends`, but SetGoodsInfo checks it again against
	/// `currentFriends`, which is the list the rows actually index.
	/// </summary>
	private void OnGoodsItem(GameObject go, int realIndex, int rowIndex) {
		if (realIndex < 0 || realIndex >= friends.Count) return;
		go.name = realIndex.ToString();
		SetGoodsInfo(go, realIndex);
	}
	/// <summary>
	/// Runs on every recycled row, so it rebinds the toggle, the labels and the gift button each
	/// time. Offline entries are drawn gray.
	/// </summary>
	public void SetGoodsInfo(GameObject go , int index)
	{
		if (index < 0 || index >= currentFriends.Count) {
			return;
		}
		IRoleData friend = currentFriends[index];
		if(friend == null)
		{
			return;
		}
		
		GameObject cb = null;
		cb = go.transform.Find("cb").gameObject;
		// Stores the entry on the toggle object so OnSelect can find which entry was clicked.
		UserData.Get(cb).obj = friend;
		UIEventListener.Get(cb).onClick = OnSelect;
		UIToggle toggle = cb.GetComponent<UIToggle>();
		toggle.Set(friend.selected);
		
		UILabel level = go.GetComponentInChildrenByName<UILabel>("level");
		level.text = "LV." + friend.level;
		
		UILabel name = go.GetComponentInChildrenByName<UILabel>("name");
		name.text = friend.RoleName;
		
		UILabel state = go.GetComponentInChildrenByName<UILabel>("state");
		state.text = string.Empty;
		
		UISprite sex = go.GetComponentInChildrenByName<UISprite>("sex");
		if (friend.Gender == (uint)RALSAVO.Gender.Female) {
			sex.spriteName = "girl";
		} else {
			sex.spriteName = "boy";
		}
		
		UITexture texture = go.GetComponentInChildrenByName<UITexture>("Texture");
		NGUIUtil.SetRolePhotoIcon(texture, friend.RoleId);
		
		UILabel intimacy = go.GetComponentInChildrenByName<UILabel>("IntimacyLabel");
		// Friend entries show their own FriendShipString. Room entries look up FriendManager and
		// show the "stranger" text when the player is not a friend.
		if(friend is FriendRoleData)
		{
			intimacy.text = ((FriendRoleData)friend).friendvo.FriendShipString;
		}
		else if(friend is RoomDetailRoleData)
		{
			long roleId = ((RoomDetailRoleData)friend).RoleId;
			FriendVO vo = SingletonMonoBehaviour<FriendManager>.instance.GetFriendVO(roleId);
			intimacy.text = vo!=null?vo.FriendShipString:Singleton<StringTableReader>.instance.GetItem("stranger");
		}
		else
		{
			intimacy.text = string.Empty;
		}
		
		// The entry travels as the listener parameter, and GiveGiftToFriend reads it back.
		GameObject give = go.FindGameObjectInChildrenByName("GiveBtn");
		UIEventListener.Get(give).onClick = GiveGiftToFriend;
		UIEventListener.Get(give).parameter = friend;

        bool online = false;
        if (IsOnLine(friend.RoleId))
        {
            online = true;
        }
		
		if(online)
		{
			UIGrayWidget.Get(level.gameObject).Gray = false;
			UIGrayWidget.Get(name.gameObject).Gray = false;
			UIGrayWidget.Get(state.gameObject).Gray = false;
			UIGrayWidget.Get(sex.gameObject).Gray = false;
			UIGrayWidget.Get(texture.gameObject).Gray = false;
			state.text = Singleton<StringTableReader>.instance.GetItem("online");
		}
		else
		{
			UIGrayWidget.Get(level.gameObject).Gray = true;
			UIGrayWidget.Get(name.gameObject).Gray = true;
			UIGrayWidget.Get(state.gameObject).Gray = true;
			UIGrayWidget.Get(sex.gameObject).Gray = true;
			UIGrayWidget.Get(texture.gameObject).Gray = true;
			state.text = Singleton<StringTableReader>.instance.GetItem("offline");
		}
	}
	
	private void GiveGiftToFriend(UnityEngine.GameObject go)
	{
		IRoleData friend = (IRoleData)UIEventListener.Get(go).parameter;
		if(friend == null)
			return;
		SingletonMonoBehaviour<FriendManager>.instance.GiveGiftToFriend(friend.RoleId);
	}
	
	/// <summary>
	/// Switching a toggle on clears `selected` on every entry in `friends`, including filtered-out
	/// ones, then marks the clicked entry. Switching it off clears only that entry.
	/// </summary>
	private void OnSelect(GameObject go) {
		IRoleData data = (IRoleData)UserData.Get(go).obj;
		if(data == null)
			return;
		if (go.GetComponent<UIToggle>().value)
		{
			foreach(IRoleData friend in friends)
			{
				friend.selected = false;
			}
			data.selected = true;
		}
		else
		{
			data.selected = false;
		}
		InvFriendState();
	}
	#endregion
	
	/// <summary>
	/// With okStr "OK" and cdTime 3, the label reads "OK(3)" and the button is gray. At 0 or below
	/// it reads "OK" and is not gray.
	/// </summary>
	private void InvFriendState()
	{
		if(cdTime <= 0)
		{
			OKBtnLabel.text = okStr;
			UIGrayWidget.Get(OKBtn.gameObject).Gray = false;
		}
		else
		{
			if(cdTime > 0)
			{
				OKBtnLabel.text = string.Format("{0}({1})",okStr,(int)cdTime);
			}
			UIGrayWidget.Get(OKBtn.gameObject).Gray = true;
		}
	}
    /// <summary>
    /// Pairs arrRoleID[i] with arrState[i] by index, then calls UpdateRoles so the list re-sorts
    /// with the new states. On error nothing is stored, and every entry stays offline.
    /// </summary>
    private IEnumerator GetRoleState(long[] roleIds)
    {
        COSGetRoleStateReq req = new COSGetRoleStateReq();
        req.arrRoleID.AddRange(roleIds);
        WaitForResp<COSGetRoleStateReq, COSGetRoleStateResp> net = new WaitForResp<COSGetRoleStateReq, COSGetRoleStateResp>(req);
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            for (int i = 0; i < net.resp.arrRoleID.Count; i++)
            {
                roleStatesDic.TryAddValue(net.resp.arrRoleID[i], net.resp.arrState[i]);
            }
            UpdateRoles();
        }
    }
	#region interface and class
    /// <summary>
    /// Gives friend entries and room entries one common shape. The selection flag lives in each
    /// wrapper, so it exists only inside this panel.
    /// </summary>
    public interface IRoleData
    {
        long RoleId { get; }
        uint Gender { get; }
        string RoleName { get; }
        int level { get; }
        bool selected { get; set; }
    }

    public class FriendRoleData : IRoleData
    {
        private bool mSelected = false;

        public FriendVO friendvo;
        public FriendRoleData(FriendVO friend)
        {
            this.friendvo = friend;
        }
		
		public long RoleId
		{
			get {return friendvo.RoleId;}
		}
		
		
		public uint Gender
		{
			get {return friendvo.gender;}
		}
		
		public string RoleName
		{
			get {return friendvo.NickName;}
		}
		
		public int level
		{
			get {return friendvo.friendShip.level;}
		}
		
		public bool selected
		{
			get {return mSelected;}
			set {mSelected = value;}
		}
    }
	
	/// <summary>
	/// RoleId comes from generalInfo.nRoleID, while the other fields come from player.
	/// </summary>
	public class RoomDetailRoleData : IRoleData
    {
        private bool mSelected = false;

		RoleRoomDetail mDetail;
        public RoomDetailRoleData(RoleRoomDetail detail)
        {
            this.mDetail = detail;
        }
		
		public long RoleId
		{
			get {return mDetail.generalInfo.nRoleID;}
		}
		
		
		public uint Gender
		{
			get {return mDetail.player.Gender;}
		}
		
		public string RoleName
		{
			get {return mDetail.player.Nick;}
		}
		
		public int level
		{
			get {return mDetail.player.Level;}
		}
		
		public bool selected
		{
			get {return mSelected;}
			set {mSelected = value;}
		}
    }
	#endregion
}
