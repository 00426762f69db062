/*
 * Drives a social panel that shows friend, playmate, idle-channel, blank-list and bottle-friend
 * lists, a mail list with attached items, a stamina gift list and private chat rows. Awake creates
 * the FriendProxy, and Start binds every list's render, sort and click callbacks plus the panel
 * buttons, mostly to that proxy. AddFriend, AddMail and AddChat are fed from outside. Role ids are
 * queued in WillGetOnlineStateRoleIds, and Update sends them in one batch to the server. The
 * returned states go into roleStatesDic, which the renderers use to gray rows and the sort
 * functions use to order them. Selecting a row in one list clears the selection in all the others,
 * sets the current chat friend on the proxy and switches MessageViewStackView to the matching
 * page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using RALSAVO;

/// <summary>
/// Panel component that also serves as the IFriendProxy view; its lists are filled through
/// AddFriend, AddMail and AddChat and refreshed through UpdateFriend, UpdateFriends and
/// DeleteFriend.
/// </summary>
public class FriendPanel : BaseDialogPanel , IFriendProxy
{

	/// <summary>
	/// Added in Awake and used by Start's button bindings, so it must exist before Start runs.
	/// </summary>
	FriendProxy proxy;
    public ChatItemTemp temps;
	public ChatUIInput input;
    public UITable systemTable;
    public UITable chatTable;
    UIScrollView chatScroll;
    public SelectList playmateList;
	public SelectList freeList;
	public SelectList mailList;
    public SelectList friendList;
    public SelectList blankListList;
	public SelectList StaminaList;
	public SelectList BottleFriendList;

	public SlidePanelViewer FriendViewer;
    public SlidePanelViewer BottleFriendViewer;
    public SlidePanelViewer BlackListViewer;
	public UIScrollView FriendTabScrollView;
	public UIWrapContentEx StaminaStateList;
	public StackView MessageViewStackView;
	public UIRichText mailContent;
	public UIWrapContentEx mailItemList;
	public GameObject itemListPanel;
	public UILabel IntimacyLabel;
	public UILabel FriendShipLabel;
	public Transform RoleInfoPos;
	/// <summary>
	/// Every selectable list, so ClearAllSelectListSelected can keep a single selection across them
	/// all.
	/// </summary>
	SelectList[] allSelectLists;
	/// <summary>
	/// Upper bound passed to CheckMaxLine when trimming chat rows in a table.
	/// </summary>
	int MaxLine = 20;
	protected override void Awake()
	{
		base.Awake();
		// The proxy is created here rather than in Start because Start binds button clicks to its
		// methods.
		proxy = gameObject.AddComponent<FriendProxy>();
		allSelectLists = new SelectList[]{
				playmateList,freeList,mailList,friendList,blankListList,StaminaList,BottleFriendList
		};
		// Each change to the stamina send records rebuilds the stamina view through the
		// one-argument overload of UpdateStaminaState.
		WeakAction.Add<SendStaminaRecordVO>(ChatManager.instance.OnSendStaminaUpdateAciton, UpdateStaminaState);
	}

	void InitData(UIData<long> data)
	{
		// Page 2 of the stack view is the same page the friend-list selection handlers show.
		MessageViewStackView.SetIndex(2);
	}
	/// <summary>
	/// Cached online state per role id. It is filled by GetRoleState and read by the row renderers
	/// and the sort functions, and a missing key counts as offline.
	/// </summary>
	Dictionary<long, OnlineState> roleStatesDic = new Dictionary<long, OnlineState>();
	/// <summary>
	/// Role ids waiting for an online-state request; Update drains them in batches.
	/// </summary>
	List<long> WillGetOnlineStateRoleIds = new List<long>();
	protected override void OnEnable()
	{
		base.OnEnable();
		// Queues every role whose state is already known, so the states are fetched again each
		// time the panel is re-enabled.
		WillGetOnlineStateRoleIds.AddRange(roleStatesDic.Keys);
	}

	/// <summary>
	/// Rebuilds the bottle list from MessengerBottleProxy's entries; going through AddFriend also
	/// queues each source role for an online-state fetch.
	/// </summary>
	public void RefreshBottleInfo()
	{
		List<TBBottleInfo> bottleInfos = Singleton<MessengerBottleProxy>.instance.tbBottleInfos;
		BottleFriendList.Clear();
		foreach(var tb in bottleInfos)
		{
			BottleFriendVO bottleInfo = new BottleFriendVO()
			{
				HasRead = false,
				BottleId = tb.bottleID,
				RoleId = (long)tb.sourceRoleId,
				friendShip = new FriendInfo(){accountID = "<<<<<<<<"}
			};
			AddFriend(bottleInfo);
		}
	}
	/// <summary>
	/// Wrap-content callback for the attached-item grid of the selected mail. Rows past the item
	/// count, or any row when no mail details are loaded, are hidden, because the grid may keep
	/// more rows than there are items.
	/// </summary>
	void itemRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		MailVO selectVo = mailList.SelectedData as MailVO;
		if (selectVo == null || selectVo.mailDetail == null || selectVo.mailDetail.arrItemBase==null)
		{
			Utility.Hide(go);
			return;
		}
		
		if (selectVo.mailDetail.arrItemBase.Count <= realIndex)
		{
			Utility.Hide(go);
			return;
		}
		
		Utility.Show(go);
		UITexture Texture = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Texture");
		ItemBase item = selectVo.mailDetail.arrItemBase[realIndex];
	    ItemData data = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
		NGUIUtil.SetUITexturePath(Texture, StoreProxy.GetItemIconPath(data));
		UILabel Label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Label");
		Label.text = ItemProxy.GetTimeDesc(item.nItemID, item.nQuantity);
		UILabel ItemNameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ItemNameLabel");
		ItemNameLabel.text = string.Empty;
		// Stores the item id on the row for later lookups by code that reads the row's UserData.
		UserData.Get(go).obj = (uint)item.nItemID;
	}

	void Start()
	{
		Utility.Hide(itemListPanel);
		mailItemList.onInitializeItem += itemRenderHandler;
		input.onMessage += OnMessageHandler;
        input.onRecord += OnRecordHandner;
		// Both chat tables use onCustomSort, which puts newer messages first.
		systemTable.onCustomSort = onCustomSort;
        chatTable.onCustomSort = onCustomSort;
		chatScroll = chatTable.transform.parent.GetComponent<UIScrollView>();
	    UIScrollViewControl control = chatScroll.GetComponent<UIScrollViewControl>();
	    // Dragging the chat view to its top loads older private chat history through the proxy.
	    EventDelegate.Add(control.OnDragTop, onChatDragTop);
		
		EventDelegate.Add(mailList.OnItemClick, mailListSelectHandler);
		EventDelegate.Add(playmateList.OnItemClick, playmateListSelectHandler);
		// Both handlers run on a playmate click; the select handler is added first, so the page
		// switch and the current friend are set before any NPC talk starts.
		EventDelegate.Add(playmateList.OnItemClick, playmateListClickHandler);
        EventDelegate.Add(friendList.OnItemClick, FriendListSelectHandler);
        EventDelegate.Add(blankListList.OnItemClick, blankListListSelectHandler);
		EventDelegate.Add(freeList.OnItemClick, freeListListSelectHandler);
		EventDelegate.Add(StaminaList.OnItemClick, StaminaListSelectHandler);
		EventDelegate.Add(BottleFriendList.OnItemClick, BottleFriendListSelectHandler);
		
		// The playmate grid gets PlaymateSortFun, while the free, friend and blank lists share
		// FriendSortFun with sorting set to Custom.
		playmateList.GetComponent<UIGrid>().onCustomSort += PlaymateSortFun;
		playmateList.OnItemRender += FriendItemRenderHandler;
		
		freeList.grid.onCustomSort += FriendSortFun;
		freeList.grid.sorting=UIGrid.Sorting.Custom;
		freeList.OnItemRender += FriendItemRenderHandler;
		
		friendList.grid.onCustomSort += FriendSortFun;
		friendList.grid.sorting=UIGrid.Sorting.Custom;
		friendList.OnItemRender += FriendItemRenderHandler;
		
		blankListList.grid.onCustomSort +=FriendSortFun;
		blankListList.grid.sorting=UIGrid.Sorting.Custom;
		blankListList.OnItemRender += FriendItemRenderHandler;
		
		mailList.OnItemRender += MailItemRenderHandler;
		StaminaStateList.onInitializeItem+=StaminaStateListRenderHandler;
		StaminaList.OnItemRender+=StaminaListRenderHandler;
		
		BottleFriendList.grid.onCustomSort+=BottleFriendSortFun;
		BottleFriendList.grid.sorting=UIGrid.Sorting.Custom;
		BottleFriendList.OnItemRender += BottleFriendItemRenderHandler;
		
		UIButton AddFriend = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "AddFriend");
		EventDelegate.Set(AddFriend.onClick, proxy.OpenAddFriend);
		UIButton PersonalSpace = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "PersonalSpace");
		EventDelegate.Set(PersonalSpace.onClick, proxy.OpenPersonalSpace);
		UIButton AddIntimacy = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "AddIntimacy");
		EventDelegate.Set(AddIntimacy.onClick, proxy.AddIntimacy);
		UIButton GetPrize = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "GetPrize");
		EventDelegate.Set(GetPrize.onClick, proxy.GetPrize);
		UIButton GetAllPrize = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "GetAllPrize");
		AllRebateBtn = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "AllRebateBtn");
		EventDelegate.Add(AllRebateBtn.onClick, RebateAllBtnClickHandler);
		AllReceiveBtn = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "AllReceiveBtn");
		EventDelegate.Add(AllReceiveBtn.onClick, ReceiveAllBtnClickHandler);
		UIButton AroundFriend = GameUtils.GetComponentInChildrenByName<UIButton>(gameObject, "AroundFriend");
		EventDelegate.Set(AroundFriend.onClick, ()=> proxy.OpenNeighbours());
		// The stamina list holds a single entry, data 1, which StaminaListRenderHandler draws as
		// the received-stamina counter and UpdateStaminaState refreshes.
		StaminaList.AddItem(1);
		// First fill: the friend lists are skipped and the stamina list scroll is reset to its
		// start.
		UpdateStaminaState(false,true);
	}
	/// <summary>
	/// Signature that matches the WeakAction event; it ignores the record and does a full default
	/// refresh.
	/// </summary>
	void UpdateStaminaState(SendStaminaRecordVO vo)
	{
		UpdateStaminaState();
	}

	/// <summary>
	/// Takes a fresh snapshot of all send records, resizes the wrap list to that count and grays
	/// each bulk button when ChatManager reports nothing to rebate or receive. With updateFriend,
	/// the friend and free lists are re-rendered so their per-row stamina buttons regray as well.
	/// </summary>
	void UpdateStaminaState(bool updateFriend=true,bool resetPos=false)
	{
		allGiveStaminaRecords = ChatManager.instance.GetAllSendStaminaRecords();
		StaminaStateList.ResetContent(allGiveStaminaRecords.Length,resetPos);
		StaminaList.UpdateItem(1);
		if(ChatManager.instance.HasRebateStamina())
		{
			UIGrayWidget.Get(AllRebateBtn.gameObject).Gray=false;
		}else{
			UIGrayWidget.Get(AllRebateBtn.gameObject).Gray=true;
		}
		if(ChatManager.instance.HasReceiveStamina())
		{
			UIGrayWidget.Get(AllReceiveBtn.gameObject).Gray=false;
		}else{
			UIGrayWidget.Get(AllReceiveBtn.gameObject).Gray=true;
		}
		if(updateFriend)
		{
			friendList.UpdateItems();
			freeList.UpdateItems();
		}
	}
	/// <summary>
	/// Snapshot read by StaminaStateListRenderHandler by index; it stays in step only when
	/// UpdateStaminaState resets the list to its length.
	/// </summary>
	SendStaminaRecordVO[] allGiveStaminaRecords;
	UIButton AllRebateBtn;
	UIButton AllReceiveBtn;
	/// <summary>
	/// Wrap-content renderer for one stamina record. Out-of-range indices hide the row, for example
	/// index 3 when there are 3 records.
	/// </summary>
	void StaminaStateListRenderHandler(GameObject go,int realIndex,int rowIndex)
	{
		if(realIndex<0){
			Utility.Hide(go);
			return;
		}
		if(realIndex>=allGiveStaminaRecords.Length)
		{
			Utility.Hide(go);
			return;
		}
		Utility.Show(go);
		var data = allGiveStaminaRecords[realIndex];
		GameObject roleInfo = GameUtils.FindGameObjectInChildrenByName(go,"roleInfo");
		// The name and photo load asynchronously, so they may fill in after the rest of the row is
		// drawn.
		this.StartCoroutine(SetRoleInfo(roleInfo, data.roleId));
		var RebateBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "RebateBtn");
		var ReceiveBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "ReceiveBtn");
		// Assigning onClick replaces the previous handler, so a reused row does not stack
		// handlers. The record goes into UserData for the click handlers to read back.
		UIEventListener.Get(RebateBtn.gameObject).onClick = RebateBtnClickHandler;
		UserData.Get(RebateBtn.gameObject).obj = data;
		UIEventListener.Get(ReceiveBtn.gameObject).onClick = ReceiveBtnClickHandler;
		UserData.Get(ReceiveBtn.gameObject).obj = data;
		if(ChatManager.instance.CanSendStamina(data.roleId))
		{
			UIGrayWidget.Get(RebateBtn.gameObject).Gray=false;
		}else{
			UIGrayWidget.Get(RebateBtn.gameObject).Gray=true;
		}
		if(ChatManager.instance.CanReceiveStamina(data.roleId))
		{
			UIGrayWidget.Get(ReceiveBtn.gameObject).Gray=false;
		}else{
			UIGrayWidget.Get(ReceiveBtn.gameObject).Gray=true;
		}
		UILabel StaminaLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "StaminaLabel");
		StaminaLabel.text = string.Format("向你赠送{0}个体力", data.Stamina);
	}
	
	void RebateBtnClickHandler( GameObject go )
	{
		// Reads back the record that the renderer stored on this button.
		SendStaminaRecordVO record = (SendStaminaRecordVO)UserData.Get(go).obj;
		ChatManager.instance.SendStamina(record.roleId);
	}
	
	void ReceiveBtnClickHandler( GameObject go )
	{
		SendStaminaRecordVO record = (SendStaminaRecordVO)UserData.Get(go).obj;
		ChatManager.instance.ReceiveStamina(record.roleId);
	}
	
	void RebateAllBtnClickHandler()
	{
		ChatManager.instance.RebateAllStamina();
	}

	void ReceiveAllBtnClickHandler()
	{
		ChatManager.instance.ReceiveAllStamina();
	}
	
	/// <summary>
	/// Waits for the role's public info and fills the photo and nickname only when data comes back;
	/// otherwise the row's previous contents are left in place.
	/// </summary>
	IEnumerator SetRoleInfo(GameObject go, long roleId)
	{
		RefData<PlayerPublicInfo> getRole = new RefData<PlayerPublicInfo>();
		yield return this.StartCoroutine(RoleManager.instance.GetRolePublicInfo(roleId, getRole));
		
		if (getRole.data != null)
		{
			var RolePhoto = GameUtils.GetComponentInChildrenByName<UITexture>(go, "RolePhoto");
			NGUIUtil.SetRolePhotoIcon(RolePhoto, roleId);
			UILabel RoleNameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleNameLabel");
			RoleNameLabel.text = getRole.data.Nick;
		}
	}

	/// <summary>
	/// Sets the title from the string table, the send time and a delete-time ticker, which is shown
	/// only when mail details are loaded. The icon is chosen with read first, then player box, then
	/// system box, then plain unread.
	/// </summary>
	void MailItemRenderHandler(GameObject go, object data)
	{
		MailVO mail = (MailVO)data;
		UILabel TitleLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "TitleLabel");
		TitleLabel.text = Singleton<StringTableReader>.instance.GetItem(mail.title);
		UILabel TimeLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "TimeLabel");
		TimeLabel.text = mail.sendTime;
		UISprite MailIcon = GameUtils.GetComponentInChildrenByName<UISprite>(go, "MailIcon");
        UILabelTicker deletetime = GameUtils.GetComponentInChildrenByName<UILabelTicker>(go, "DeleteTime");
        if (mail.mailDetail != null)
        {
            Utility.Show(deletetime.gameObject);
            deletetime.EndTime = mail.mailDetail.nDeleteTime;
        }
        else
        {
            Utility.Hide(deletetime.gameObject);
        }

		if (mail.readed)
		{
			MailIcon.spriteName = "ReadedMail";
		}
		else
		{
			if (mail.IsPlayerBox)
			{
				MailIcon.spriteName = "PlayerBox";
			}
			else if (mail.IsSystemBox)
			{
				MailIcon.spriteName = "SystemBox";
			}
			else
			{
				MailIcon.spriteName = "UnReadedMail";
			}
		}
		MailIcon.MakePixelPerfect();
	}
	/// <summary>
	/// Draws the single stamina entry as the current count of received stamina.
	/// </summary>
	void StaminaListRenderHandler(GameObject go, object data)
	{
		UILabel ReceiveStaminaCountLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ReceiveStaminaCountLabel");
		ReceiveStaminaCountLabel.text = ChatManager.instance.ReceiveStaminaCount.ToString();
	}

    void onChatDragTop()
    {
		proxy.LoadHistroyPrivateChat();
    }
    /// <summary>
    /// 显示角色快捷查看菜单
    /// </summary>
    public void ShowRoleInfo()
    {
        Singleton<EventManager>.instance.showRoleInfoPanel(1L);
    }

    /// <summary>
    /// Renders a friend-type row: NPCs get their own icon and no control button, while players get
    /// their role photo and gender sprite. The stamina button shows only for real friends and is
    /// grayed when no stamina can be sent yet.
    /// </summary>
    void FriendItemRenderHandler(GameObject go, object obj)
    {
        RelationVO friendvo = (RelationVO)obj;
		UILabel nameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go,"RoleName");
		UISprite sex = GameUtils.GetComponentInChildrenByName<UISprite>(go,"Gender");
		nameLabel.text = friendvo.NickName;
		
		nameLabel.gameObject.SetActive(true);
		sex.gameObject.SetActive(false);
        
		UIButton controlBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "ControlBtn");
        UITexture Photo = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Photo");
		UIButton staminaBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go,"StaminaBtn");
		Utility.Hide(staminaBtn.gameObject);
		UILabel levelLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Desc");
		UITable NameTable = GameUtils.GetComponentInChildrenByName<UITable>( go, "RoleNameTabel");
		levelLabel.text = string.Empty;
		
        if (friendvo is SystemNPC)
        {
			NGUIUtil.SetUITexturePath(Photo, ((SystemNPC)friendvo).PhotoIcon);
			Utility.Hide(controlBtn.gameObject);
		}
		else
		{
			NGUIUtil.SetRolePhotoIcon(Photo, friendvo.RoleId);
			Utility.Show(controlBtn.gameObject);
			Utility.Show(sex.gameObject);
			if (friendvo.gender == GenderPolicy.FEMALE)
			{
				sex.spriteName = "gender_femaleicon";
			}
			else if (friendvo.gender == GenderPolicy.MALE)
			{
				sex.spriteName = "gender Maleicon";
			}
		}
		if(FriendManager.instance.isFriend(friendvo.RoleId))
		{
			Utility.Show(staminaBtn.gameObject);
			// Set replaces the earlier click delegates, so a recycled row only acts on the friend
			// it now shows; the lambda captures this row's friendvo.
			EventDelegate.Set(staminaBtn.onClick,()=>{ChatManager.instance.SendStamina(friendvo.RoleId);});
			if(ChatManager.instance.CanSendStamina(friendvo.RoleId))
			{
				UIGrayWidget.Get(staminaBtn.gameObject).Gray=false;
			}else{
				UIGrayWidget.Get(staminaBtn.gameObject).Gray=true;
			}
		}
		// The sort functions read this object back, so every row of a sorted list must pass
		// through a renderer that stores it.
		UserData.Get(go).obj = friendvo;
		EventDelegate.Set(controlBtn.onClick, () => {
			proxy.ShowRoleInfo(friendvo.RoleId);
			SingletonBehaviour<UIManager>.instance.SetPanelPosition(UIPath.SimpleRoleInfoPanel,RoleInfoPos);
		});
		NameTable.Reposition();
		
		// A role is online when its cached state is anything but OS_OUTLINE; NPCs always count as
		// online. Offline rows have their name and photo grayed.
		bool IsOnline=false;
		if(roleStatesDic.ContainsKey(friendvo.RoleId))
		{
			if(roleStatesDic[friendvo.RoleId] != OnlineState.OS_OUTLINE)
				IsOnline = true;
		}
		if(friendvo is SystemNPC)
			IsOnline=true;
		if(IsOnline)
		{
			UIGrayWidget.Get(NameTable.gameObject).Gray=false;
			UIGrayWidget.Get(Photo.gameObject).Gray=false;
		}
		else
		{
			UIGrayWidget.Get(NameTable.gameObject).Gray=true;
			UIGrayWidget.Get(Photo.gameObject).Gray=true;
		}
    }
	public RelationVO CurrentChatFriendVO{
		get{return proxy.currentChatFriend;}
	}
	/// <summary>
	/// Shows the bottle friend's info through the proxy, then moves the role info panel to
	/// RoleInfoPos.
	/// </summary>
	public void ShowBottleFriendInfo(BottleFriendVO friend)
	{
		proxy.ShowBottleFriendInfo (friend);
		SingletonBehaviour<UIManager>.instance.SetPanelPosition(UIPath.SimpleRoleInfoPanel,RoleInfoPos);
	}
	/// <summary>
	/// Bottle rows hide the name label and show the gender sprite and a string-table type label
	/// instead. Graying follows the same online rule as friends, except that there is no NPC case.
	/// </summary>
	void BottleFriendItemRenderHandler(GameObject go, object obj)
    {
        BottleFriendVO friendvo = (BottleFriendVO)obj;
		if(friendvo==null)
			return;
		UILabel nameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go,"RoleName");
		nameLabel.gameObject.SetActive(false);
		UISprite sex = GameUtils.GetComponentInChildrenByName<UISprite>(go,"Gender");
		sex.gameObject.SetActive(true);
		
		UIButton controlBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "ControlBtn");
        UITexture Photo = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Photo");
		NGUIUtil.SetRolePhotoIcon(Photo, friendvo.RoleId);
		UIButton staminaBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go,"StaminaBtn");
		Utility.Hide(staminaBtn.gameObject);
		UILabel levelLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Desc");
		UITable NameTable = GameUtils.GetComponentInChildrenByName<UITable>( go, "RoleNameTabel");
		levelLabel.text = Singleton<StringTableReader>.instance.GetItem("bottle_type");
		
		bool IsOnline=false;
		if(roleStatesDic.ContainsKey(friendvo.RoleId))
		{
			if(roleStatesDic[friendvo.RoleId] != OnlineState.OS_OUTLINE)
				IsOnline = true;
		}
		if(IsOnline)
		{
			UIGrayWidget.Get(NameTable.gameObject).Gray=false;
			UIGrayWidget.Get(Photo.gameObject).Gray=false;
		}
		else
		{
			UIGrayWidget.Get(NameTable.gameObject).Gray=true;
			UIGrayWidget.Get(Photo.gameObject).Gray=true;
		}
		if (friendvo.gender == GenderPolicy.FEMALE)
		{
			sex.spriteName = "gender_femaleicon";
		}
		else if (friendvo.gender == GenderPolicy.MALE)
		{
			sex.spriteName = "gender Maleicon";
		}
		
		UserData.Get(go).obj = friendvo;
		EventDelegate.Set(controlBtn.onClick, () => {
			ShowBottleFriendInfo(friendvo);
		});
		NameTable.Reposition();
    }

    public void MailToggleSelected()
    {

    }

	/// <summary>
	/// Loads the picked mail, switches to page 3 and clears the other lists' selections.
	/// </summary>
	void mailListSelectHandler()
	{		
		if (mailList.SelectedIndex >= 0)
		{
			proxy.LoadMail(mailList.SelectedData as MailVO);
			MessageViewStackView.SetIndex(3);
			ClearAllSelectListSelected(mailList);
		}
	}

	void playmateListClickHandler()
	{
		if (playmateList.SelectedData is SystemNPC)
		{
			proxy.TalkToNPC((SystemNPC)playmateList.SelectedData);
		}
	}

	/// <summary>
	/// An NPC of type NPC_PLATER_123 opens page 1, other NPCs leave the page as it is and players
	/// open page 2. In every case the row becomes the current chat friend.
	/// </summary>
	void playmateListSelectHandler()
    {
        if (playmateList.SelectedIndex != -1)
        {
			if (playmateList.SelectedData is SystemNPC)
			{
				if (((SystemNPC)playmateList.SelectedData).npcType == SystemNPC.NPCType.NPC_PLATER_123)
				{
					MessageViewStackView.SetIndex(1);
				}
			}
			else
			{
			MessageViewStackView.SetIndex(2);
			}
			
			ClearAllSelectListSelected(playmateList);
            SetCurrentFriend(playmateList.SelectedData as RelationVO);
        }
    }

	/// <summary>
	/// Sets SelectedIndex to -1 on every list except expectList, so only one row in the whole panel
	/// stays selected.
	/// </summary>
	void ClearAllSelectListSelected(SelectList expectList)
	{
		foreach (var item in allSelectLists)
		{
			if (item != expectList)
			{
				item.SelectedIndex = -1;
			}
		}
	}
    void FriendListSelectHandler()
    {
        if (friendList.SelectedIndex != -1)
        {
            MessageViewStackView.SetIndex(2);
			ClearAllSelectListSelected(friendList);
			SetCurrentFriend(friendList.SelectedData as RelationVO);
        }
    }
	/// <summary>
	/// Reruns the bottle selection handler on whatever BottleFriendList currently has selected.
	/// </summary>
	public void SelectBottleFriendAt(int idx)
	{
		BottleFriendListSelectHandler();
	}
	void BottleFriendListSelectHandler()
	{
		if (BottleFriendList.SelectedIndex != -1)
		{
			MessageViewStackView.SetIndex(2);
			ClearAllSelectListSelected(BottleFriendList);
			SetCurrentFriend(BottleFriendList.SelectedData as RelationVO);
		}
	}
	/// <summary>
	/// The proxy must be updated first, because the intimacy labels read proxy.currentChatFriend.
	/// </summary>
	void SetCurrentFriend(RelationVO relationVO)
	{
		proxy.SetCurrentFriend(relationVO);
		UpdateCurrentFriendIntimacy ();
	}
	/// <summary>
	/// Leaves the labels unchanged when no chat friend is set.
	/// </summary>
	void UpdateCurrentFriendIntimacy()
	{
		if(proxy.currentChatFriend!=null)
		{
			IntimacyLabel.text = proxy.currentChatFriend.Intimacy.ToString();
			FriendShipLabel.text = proxy.currentChatFriend.FriendShipString;
		}
	}
	void blankListListSelectHandler()
	{
		if (blankListList.SelectedIndex != -1)
		{
			MessageViewStackView.SetIndex(2);
			ClearAllSelectListSelected(blankListList);
			SetCurrentFriend(blankListList.SelectedData as RelationVO);
		}
	}

	void freeListListSelectHandler()
	{
		if (freeList.SelectedIndex != -1)
		{
			MessageViewStackView.SetIndex(2);
			ClearAllSelectListSelected(freeList);
			SetCurrentFriend(freeList.SelectedData as RelationVO);
		}
	}
	/// <summary>
	/// Page 4 shows the stamina record list.
	/// </summary>
	void StaminaListSelectHandler()
	{
		if(StaminaList.SelectedIndex!=-1)
		{
			ClearAllSelectListSelected(StaminaList);
			MessageViewStackView.SetIndex(4);
		}
	}
    /// <summary>
    /// Comparison of box2 against box1 orders the rows by descending chat time. For example, times
    /// 100 and 200 give 200 first.
    /// </summary>
    int onCustomSort(Transform g1, Transform g2)
    {

        ChatBox box1 = g1.GetComponent<ChatBox>();
        ChatBox box2 = g2.GetComponent<ChatBox>();
        return box2.chat.time.CompareTo(box1.chat.time);
    }

    /// <summary>
    /// Empty input is dropped. After sending, every list is re-rendered and repositioned so the
    /// sort order reflects the new chat.
    /// </summary>
    void OnMessageHandler(string message)
    {
        if (string.IsNullOrEmpty(message))
        {
            return;
        }
        proxy.SendChatMessageToPlayer(message);
		UpdateFriends ();
    }

    void OnRecordHandner(byte[] data, int time)
    {
        proxy.SendChatMessageToPlayer(data, time);
		UpdateFriends ();
    }
	/// <summary>
	/// Sends at most one batched state request per frame. The array copy is taken before Clear so
	/// the coroutine keeps its ids.
	/// </summary>
	void Update()
	{
		if(WillGetOnlineStateRoleIds.Count>0)
		{
			this.StartCoroutine(GetRoleState(WillGetOnlineStateRoleIds.ToArray()));
			WillGetOnlineStateRoleIds.Clear();
		}
	}
	/// <summary>
	/// Requests online states for the batch and, when no error comes back, pairs arrRoleID[i] with
	/// arrState[i] into the cache. It then re-renders and re-sorts the lists so graying and order
	/// follow.
	/// </summary>
	IEnumerator GetRoleState(long[] roleIds)
	{
		COSGetRoleStateReq req = new COSGetRoleStateReq();
		req.arrRoleID.AddRange(roleIds);
		var net = new WaitForResp<COSGetRoleStateReq,COSGetRoleStateResp>(req);
		yield return this.StartCoroutine(net);
		RespErrorType? error = net.error;
		if(error==null)
		{
			var resp =net.resp;
			for(int i=0;i<resp.arrRoleID.Count;i++)
			{
				Util.TryAddValue(roleStatesDic, resp.arrRoleID[i], resp.arrState[i]);
			}
			UpdateFriends();
		}
	}
	/// <summary>
	/// Takes a pooled row from temps for the chat, puts it into the system or private table, resets
	/// its transform and binds the ChatBox. It then zeroes the enclosing panel's clip offset and
	/// position so the view returns to the start, where custom sort puts the newest rows.
	/// </summary>
	public void AddChat(ChatVO chat)
	{
		GameObject go=temps.GetTemp(chat);
		if(go!=null)
		{
			UITable targetTable=null;
			if (chat.isSystem)
			{
				targetTable = systemTable;
			}
			else
			{
				targetTable = chatTable;
			}
			go.transform.parent=null;
			go.transform.parent=targetTable.transform;
			go.transform.Reset();
			go.SetActive(true);
			go.name="chatRender";
			ChatBox chatBox = go.GetComponent<ChatBox>();
			if (chatBox != null)
			{
				chatBox.SetChatvo(chat);
			}
			var panel = NGUITools.FindInParents<UIPanel>(targetTable.gameObject);
			panel.clipOffset = Vector2.zero;
			panel.transform.localPosition = Vector3.zero;
			targetTable.repositionNow = true;
			
			// Trims old rows once the table passes MaxLine.
			CheckMaxLine(targetTable.transform);
			// When chatting with a bottle friend, the bottle list is re-sorted too.
			if(proxy.currentChatFriend !=null && proxy.currentChatFriend is BottleFriendVO)
				BottleFriendList.grid.repositionNow=true;
		}
	}
	/// <summary>
	/// Walks the children from last to first, counting only active ones. Once the count reaches
	/// MaxLine, that child and every earlier child visited are handed back to temps.
	/// </summary>
	void CheckMaxLine(Transform trans)
	{
		int lineCount = 0;
		for( int  i=trans.childCount-1;i>=0;i--)
		{
			Transform go = trans.GetChild(i);
			if (go.gameObject.activeInHierarchy)
			{
				lineCount++;
			}
			if(lineCount >=MaxLine)
			{
				temps.StoreTemp(go.gameObject);
			}
		}
	}
	/// <summary>
	/// The chat is cleared only on a YES_OK answer: first the rows on screen, then the proxy's
	/// stored chat.
	/// </summary>
	public void ClearChatBtnHandler()
	{
		Singleton<MessageBoxManager>.instance.ShowConfirmBox("清除聊天记录？", ( result)=> {
			if (result == MessageBoxManager.Result.YES_OK)
			{
				ClearChats();
				proxy.ClearFriendChat();
			}
		}, true);
	}
	/// <summary>
	/// Returns all private chat rows to the pool and resets the scroll position.
	/// </summary>
	public void ClearChats()
	{
		UIScrollView chatscollview = chatTable.GetComponentInParent<UIScrollView>();
		if(chatscollview!=null)
		{
			chatscollview.ResetPosition();
		}
		for(int i=0;i<chatTable.transform.childCount;i++)
		{
			Transform go = chatTable.transform.GetChild(i);
			temps.StoreTemp(go.gameObject);
		}
		chatScroll.ResetPosition();
	} 
	/// <summary>
	/// Queues the role for an online-state fetch unless it is already waiting. The friend then goes
	/// to a list chosen by runtime type, and bottle friends are checked first.
	/// </summary>
	public void AddFriend(RelationVO friend)
	{
		if(!WillGetOnlineStateRoleIds.Contains(friend.RoleId))
			WillGetOnlineStateRoleIds.Add(friend.RoleId);
		if( friend is BottleFriendVO )
		{
			BottleFriendVO vo = friend as BottleFriendVO;
			GameObject go = BottleFriendList.AddItem(friend);
			// Bottle rows are named after their bottle id.
			go.name = string.Format("{0}",vo.BottleId);
			// Re-adding the current chat friend restores its selection, so a list rebuild does not
			// lose the open conversation.
			if(friend == proxy.currentChatFriend)
			{
				BottleFriendList.SelectedData = friend;
			}
		}
		else if (friend is ChannelIdleVO)
		{
			freeList.AddItem(friend);
			
			if (friend == proxy.currentChatFriend)
			{
				freeList.SelectedData = friend;
			}
		}
		else if (friend is PlaymateVO)
		{
			playmateList.AddItem(friend);
			
			if (friend == proxy.currentChatFriend)
			{
				playmateList.SelectedData = friend;
			}
		}
        else if (friend is BlankListFriendVO)
        {
            blankListList.AddItem(friend);

            if (friend == proxy.currentChatFriend)
            {
                blankListList.SelectedData = friend;
            }
        }
		else if (friend is SystemNPC)
		{
			playmateList.AddItem(friend);
			
			if (friend == proxy.currentChatFriend)
			{
				playmateList.SelectedData = friend;
			}
		}
		else
		{
			// Any other RelationVO lands in the general friend list.
			friendList.AddItem(friend);

			if (friend == proxy.currentChatFriend)
			{
				friendList.SelectedData = friend;
			}
		}
	}

	/// <summary>
	/// Re-renders every friend-type list and flags each grid to re-sort on its next reposition.
	/// </summary>
	void UpdateFriends ()
	{
		friendList.UpdateItems();
		friendList.grid.repositionNow=true;
		blankListList.UpdateItems();
		blankListList.grid.repositionNow=true;
		playmateList.UpdateItems();
		playmateList.grid.repositionNow=true;
		freeList.UpdateItems();
		freeList.grid.repositionNow=true;
		BottleFriendList.UpdateItems();
		BottleFriendList.grid.repositionNow=true;
	}

	/// <summary>
	/// Only lists whose UpdateItem returns true are repositioned. The intimacy labels refresh when
	/// the updated friend is the current chat friend.
	/// </summary>
	public void UpdateFriend(RelationVO friend)
	{
		if(friendList.UpdateItem( friend ))
		{
			friendList.grid.repositionNow=true;
		}
		if(blankListList.UpdateItem( friend ))
		{
			blankListList.grid.repositionNow=true;
		}
		if(playmateList.UpdateItem( friend ))
		{
			playmateList.grid.repositionNow=true;
		}
		if(freeList.UpdateItem( friend ))
		{
			freeList.grid.repositionNow=true;
		}
		if(BottleFriendList.UpdateItem( friend ))
		{
			BottleFriendList.grid.repositionNow=true;
		}
		if(friend==proxy.currentChatFriend)
		{
			UpdateCurrentFriendIntimacy();
		}
	}

	/// <summary>
	/// Removes the friend from all five friend-type lists, whichever of them holds it.
	/// </summary>
	public void DeleteFriend(RelationVO friend)
	{
		friendList.RemoveItem(friend,true);
		blankListList.RemoveItem(friend,true);
		playmateList.RemoveItem(friend,true);
		freeList.RemoveItem(friend,true);
		BottleFriendList.RemoveItem(friend,true);
	}

	public void ClearMails()
	{
		mailList.Clear();
		UpdateMailCountLabel();
	}

	public void AddMail(MailVO mail)
	{
		mailList.AddItem(mail);
		UpdateMailCountLabel();
	}

	/// <summary>
	/// Shows the number of mails in mailList against the fixed 32.
	/// </summary>
	void UpdateMailCountLabel()
	{
		var  MailCountLabel =GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "MailCountLabel");
		if (MailCountLabel != null)
		{
			MailCountLabel.text = string.Format("礼包邮件({0}/{1})", mailList.datas.Count, 32);
		}
	}

	/// <summary>
	/// Fills the body from the string table, passing the detail options when details are loaded.
	/// The item grid appears only when there is at least one attached item, and resetting it to
	/// that count drives itemRenderHandler.
	/// </summary>
	public void ShowMail(MailVO mail)
	{
		mailList.UpdateItem(mail);
		if (mail.mailDetail !=null)
		{
			mailContent.ShowStr(Singleton<StringTableReader>.instance.GetItem(mail.content, mail.mailDetail.arrOption.ToArray()));
		}
		else
		{
			mailContent.ShowStr(Singleton<StringTableReader>.instance.GetItem(mail.content));
		}

		if (mail.mailDetail != null && mail.mailDetail.arrItemBase != null && mail.mailDetail.arrItemBase.Count>0)
		{
			Utility.Show(itemListPanel);
			mailItemList.ResetContent(mail.mailDetail.arrItemBase.Count, true);
		}
		else
		{
			Utility.Hide(itemListPanel);
		}
	}

	/// <summary>
	/// Switches to the playmate tab and scrolls its list back to the start.
	/// </summary>
	public void ShowChatFriend()
	{
		GameUtils.GetComponentInChildrenByName<UIToggle>(gameObject, "playmateTab").value = true;
		var scrollview = NGUITools.FindInParents<UIScrollView>(playmateList.gameObject);
		if (scrollview != null)
		{
			scrollview.ResetPosition();
		}
	}
	/// <summary>
	/// Opens the bottle view and selects the bottle friend with this id. Stamping chatTime with the
	/// server tick makes BottleFriendSortFun place it before other bottle friends with the same
	/// online state.
	/// </summary>
	public void ShowBottleFriend(long Id)
	{
		GameUtils.GetComponentInChildrenByName<UIToggle>(gameObject, "friendTab").value = true;
		BottleFriendViewer.Show();
		var bottleFriendScrollView = NGUITools.FindInParents<UIScrollView>(BottleFriendList.gameObject);
		if (bottleFriendScrollView != null)
		{
			bottleFriendScrollView.ResetPosition();
		}
		BottleFriendVO bottleVo = SingletonMonoBehaviour<FriendManager>.instance.GetBottleFriendVO(Id);
		if(bottleVo!=null)
		{
			bottleVo.chatTime = Singleton<TimeManager>.instance.GetServerTick();
			BottleFriendList.SelectedData = bottleVo;
			BottleFriendList.grid.repositionNow=true;
		}
	}

    /// <summary>
    /// 显示面板开始动画播放完成后，执行引导
    /// </summary>
    protected override void ForwardAnimation()
    {
        base.ForwardAnimation();
        if (Singleton<GuideProxy>.instance.curType == GuideType.GetFriend)
        {
            Singleton<GuideProxy>.instance.task_GetFriend(GuideStep.Step_0, gameObject.GetComponent<BasePanel>());
        }
    }

	/// <summary>
	/// Online rows come before offline ones; otherwise the later chatTime comes first. For example,
	/// two offline friends with chatTime 50 and 80 give 80 - 50 = 30 &gt; 0, so b, the 80 one, is
	/// placed first.
	/// </summary>
	int BottleFriendSortFun(Transform a, Transform b)
	{
		int i=0;
		BottleFriendVO friend1 = (BottleFriendVO)UserData.Get(a.gameObject).obj;
		BottleFriendVO friend2 = (BottleFriendVO)UserData.Get(b.gameObject).obj;
		if(i==0)
		{
			bool aIsOnline=false;
			bool bIsOnline=false;
			if(roleStatesDic.ContainsKey(friend1.RoleId))
			{
				if(roleStatesDic[friend1.RoleId] != OnlineState.OS_OUTLINE)
					aIsOnline = true;
			}
			if(roleStatesDic.ContainsKey(friend2.RoleId))
			{
				if(roleStatesDic[friend2.RoleId] != OnlineState.OS_OUTLINE)
					bIsOnline = true;
			}
			if(aIsOnline && !bIsOnline)
			{
				i=-1;
			}
			else if(!aIsOnline && bIsOnline)
			{
				i=1;
			}
		}
		if(i==0)
		{
			i=(int)friend2.chatTime - (int)friend1.chatTime;
		}
		return i;
	}
	/// <summary>
	/// Orders by GetSortI ascending: NPCs by their type value, playmates by negated addTime, which
	/// puts newer additions first.
	/// </summary>
	int PlaymateSortFun(Transform a, Transform b)
	{
		RelationVO friend1 = (RelationVO)UserData.Get(a.gameObject).obj;
		RelationVO friend2 = (RelationVO)UserData.Get(b.gameObject).obj;
		return GetSortI(friend1)-GetSortI(friend2);
	}
	/// <summary>
	/// Ordering keys in turn: online first, then later chatTime, then higher Intimacy, then higher
	/// level, then GetSortI ascending; the first nonzero difference decides.
	/// </summary>
	int FriendSortFun(Transform a, Transform b)
	{
		int i=0;
		RelationVO friend1 = (RelationVO)UserData.Get(a.gameObject).obj;
		RelationVO friend2 = (RelationVO)UserData.Get(b.gameObject).obj;
		if(i==0)
		{
			bool aIsOnline=false;
			bool bIsOnline=false;
			if(roleStatesDic.ContainsKey(friend1.RoleId))
			{
				if(roleStatesDic[friend1.RoleId] != OnlineState.OS_OUTLINE)
					aIsOnline = true;
			}
			if(roleStatesDic.ContainsKey(friend2.RoleId))
			{
				if(roleStatesDic[friend2.RoleId] != OnlineState.OS_OUTLINE)
					bIsOnline = true;
			}
			if(aIsOnline && !bIsOnline)
			{
				i=-1;
			}
			else if(!aIsOnline && bIsOnline)
			{
				i=1;
			}
		}
		if(i==0)
		{
			i=(int)friend2.chatTime - (int)friend1.chatTime;
		}
		if(i==0)
		{
			i=friend2.Intimacy - friend1.Intimacy;
		}
		if(i==0)
		{
			i=friend2.level - friend1.level;
		}
		if(i==0)
		{
			i=GetSortI(friend1)-GetSortI(friend2);
		}
		return i;
	}
	/// <summary>
	/// Tie-break key: NPC type value, negated add time for playmates, and 0 for any other relation.
	/// </summary>
	int GetSortI(RelationVO f)
	{
		if( f is SystemNPC )
		{
			return (int)((SystemNPC)f).npcType;
		}
		if(f is PlaymateVO)
		{
			return -((PlaymateVO)f).addTime;
		}
		return 0;
	}
}
