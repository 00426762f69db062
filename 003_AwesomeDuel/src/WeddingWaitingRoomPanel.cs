/*
 * Drives the wedding waiting-room screen: it shows the groom, bride and guest slots, the observers
 * and a ranked gift list, and lets the couple invite people, propose and edit the room.
 * SetRoomInfo must run first, since it stores mRoominfo, which almost every handler, wrap renderer
 * and coroutine reads. Player and observer lists are rebuilt lazily: SetDetail and SetChanged only
 * raise flags, and Update resets the wrap contents once per frame. Gift data arrives from a list
 * request and from update notifications, is kept sorted in allGifts, and a role's own gifts load
 * on demand into a popup. Coroutines run a buff progress bar, one-per-second asset tips, a
 * closing-time warning loop and screenshot sharing.
 */
using UnityEngine;
using System.Collections;

using RALSAVO;
using System.Collections.Generic;

public class WeddingWaitingRoomPanel : BaseDialogPanel, IRoom3DProxy, IWaitingRoomProxy {
	/// <summary>
	/// Room actions such as exit, kick and entering the game go through this component, which Awake
	/// adds to the same GameObject.
	/// </summary>
	WaitingRoomProxy proxy;
	/// <summary>
	/// Moves and stops the local role in the 3D room in response to joystick input.
	/// </summary>
	Room3DProxy room3DProxy;

	public JoyStickEx joyStick;

	public UITexture groomTexture;
	public UITexture brideTexture;
	public UILabel groomNameLabel;
	public UILabel brideNameLabel;
	public UILabel RoomIndexLabel;
	public UILabel LuxuryLabel;


	public UIWrapContentEx playerWrap;
	public UIWrapContentEx obersverWrap;
	public UIWrapContentEx giftWrap;
	public UIButton StartBtn;
	public UIButton PropBtn;
	public UIButton GiftCloseBtn;

	/// <summary>
	/// One guest's total gift to the wedding, keyed by role id; entries stay sorted by giftCash,
	/// highest first.
	/// </summary>
	class WeddingGift {
		public long roleId;
		public int giftCash;
	};
	List<WeddingGift> allGifts = new List<WeddingGift>();


	#region IRoom3DProxy implementation

	void IRoom3DProxy.SitDown (bool sit)
	{
	}

	#endregion
	/// <summary>
	/// True until the first wedding SetRoomInfo call ends, so the clothing check and the timeout
	/// loop start only once.
	/// </summary>
	private bool firstEnter = true;

	private WeddingRoomInfo mRoominfo;
	
	public UIButton RenewBtn;
	public CountDownLabel countDownLabel;

	/// <summary>
	/// Both flags start true so the first Update after mRoominfo is set fills both wrap lists.
	/// </summary>
	private bool observerChanged = true;
	private bool playerChanged = true;
	private static readonly float PhotoAspect = 1.3333334f;

	public UIButton TakePhotoBtn;
	
	//增加奖励界面
	public UILabel expLabel;
	public UILabel gcoinLabel;
	public UISlider buffProgressBar;
	/// <summary>
	/// Items the role picked in the gift list has given, replaced on each popup load and read by
	/// RoleGiftWrapRenderHandler.
	/// </summary>
	List<ItemBase> roleGifts = new List<ItemBase>();

	public GameObject roleGiftBox;
    public GameObject modifyBtn;
	public UIWrapContentEx roleGiftList;
	public ToolTipBridge toolTipBridge;

	protected override void Awake ()
	{
		this.proxy = gameObject.AddComponent<WaitingRoomProxy>();
		room3DProxy = gameObject.AddComponent<Room3DProxy>();

		base.Awake ();
		EventDelegate.Add(StartBtn.onClick, StartGameClickHandler);
		EventDelegate.Add(PropBtn.onClick, OpenPropClickHandler);
		// The photo button is optional; when present it is shown and wired only while sharing is
		// open.
		if (null != TakePhotoBtn)
		{
			if (ShareProxy.IsOpen())
			{
				Utility.Show(TakePhotoBtn.gameObject);
				EventDelegate.Add(TakePhotoBtn.onClick, TakePhotoClickHandler);
			}
			else
			{
				Utility.Hide(TakePhotoBtn.gameObject);
			}
		}

		EventDelegate.Add(RenewBtn.onClick, RenewBtnHandler);
		// The gift-detail popup starts hidden and closes only through this button or is re-shown
		// by LoadRoleGift.
		EventDelegate.Add(GiftCloseBtn.onClick, delegate () {
			Utility.Hide (roleGiftBox.gameObject);
		});
		obersverWrap.onInitializeItem  += ObserverWrapRenderHandler;
		playerWrap.onInitializeItem += PlayerWrapRenderHandler;
		giftWrap.onInitializeItem += GiftWrapRenderHandler;
		roleGiftList.onInitializeItem += RoleGiftWrapRenderHandler;
		Utility.Hide (roleGiftBox.gameObject);
	}

	void PDBUpdateRoleAssetNoti(PDBUpdateRoleAssetNoti noti)
	{
        // Only asset changes whose source is the wedding display trigger the buff effect and the
        // tips.
        if (noti.source == AddItemSource.AddItemSource_WEDDINGDISPLAY)
        { 
			//增加礼物加成
			buffProgressBar.value = 1f;
			EffectTrigger Trigger = buffProgressBar.GetComponent<EffectTrigger>();
			if (Trigger != null)
			{
				Trigger.Play();
			}

			StartTime = Time.realtimeSinceStartup;

			List<int> values = new List<int>();;
			// Each delta is new minus old at the same index, e.g. old 100 and new 150 gives +50;
			// arrNewAsset must be at least as long as arrOldAsset.
			for (int i = 0; i < noti.arrOldAsset.Count; ++i)
			{
				int addValue = noti.arrNewAsset[i] - noti.arrOldAsset[i];
				values.Add(addValue);
			}
			StartCoroutine(ShowAssetTips(noti.arrAssetType, values));			
        }
	    
    }

	/// <summary>
	/// Shows one tip per asset type, waiting one second between them; types and values are parallel
	/// lists with the same index.
	/// </summary>
	IEnumerator ShowAssetTips(List<AssetType> assetTypes, List<int> values)
	{
        int i = 0;
        while (i<assetTypes.Count)
        {
            UILabel tipLabel = null;
            AssetType assetType = assetTypes[i];
            int value = values[i];
            string assetStr = string.Empty;
            // Only gold coins and experience have a label; any other type sets no text but still
            // costs the one-second wait.
            switch (assetType)
            {
                case AssetType.AT_GCOIN:
                    tipLabel = gcoinLabel;
                    assetStr = Singleton<StringTableReader>.instance.GetItem("GCoin") + string.Format("+{0}", value);
                    break;
                case AssetType.AT_EXP:
                    tipLabel = expLabel;
                    assetStr = "exp" + string.Format("+{0}", value);
                    break;

            }

            if (tipLabel != null)
            {
                tipLabel.text = assetStr;
                UIPlayTween playTween = tipLabel.GetComponent<UIPlayTween>();
                if (playTween != null)
                {
                    playTween.Play(true);
                }
            }
            yield return new WaitForSeconds(1f);

        	i++;
        } 
		
	}

	void Start()
	{
		joyStick.OnMoveAction += this.OnMoveAction;
		joyStick.OnStopAction += this.OnMoveStop;

		// The music box child must exist here, since its GameObject is hidden unconditionally.
		MusicBoxPanel mb = GetComponentInChildren<MusicBoxPanel>();
		Utility.Hide(mb.gameObject);

		// The gift list starts empty until LoadGiftListNet fills it.
		giftWrap.ResetContent(0);
		StartTime = Time.realtimeSinceStartup;
		StartCoroutine(SetBufferProgressBarValue());

		UIEventListener.Get(modifyBtn).onClick += delegate(GameObject go) {
			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ModifyRoomInfoPanel);
		};
	}

	/// <summary>
	/// Real-time origin of the buff bar, set in Start and reset by each wedding asset notification.
	/// </summary>
	private float StartTime;

	/// <summary>
	/// Runs for the life of the panel, updating the bar once per frame from the seconds elapsed
	/// since StartTime.
	/// </summary>
	IEnumerator SetBufferProgressBarValue()
	{
		while(true)
		{
			yield return null;

			// Fills over 60 seconds, e.g. 30 seconds in gives 0.5; once a full minute has passed
			// the bar is held at 0.7.
			float progress = (Time.realtimeSinceStartup - StartTime)/60f;
			if (progress <= 0f)
			{
				progress = 0f;
			}
			if (progress >= 1f)
			{
				progress = 0.7f;
			}
			buffProgressBar.value = progress;
		}
	}
	
	/// <summary>
	/// Replaces the whole gift list with the server's list for this wedding; on an error the old
	/// list stays.
	/// </summary>
	IEnumerator LoadGiftListNet()
	{
		var net = new WaitForResp<GASGetGiftListReq, GASGetGiftListResp> (new GASGetGiftListReq 
		                                            {
			nWeddingID = mRoominfo.weddingId
		});
		
		yield return StartCoroutine(net);
		if (null == net.error)
		{
			allGifts.Clear ();
			for (int i = 0; i < net.resp.arrRoleID.Count; ++i)
			{
				WeddingGift wg = new WeddingGift();
				wg.roleId = net.resp.arrRoleID[i];
				// Role ids and prices are parallel arrays; a role with no matching price keeps a
				// gift of 0.
				if (i < net.resp.arrPrice.Count)
				{
					wg.giftCash = net.resp.arrPrice[i];
				}
				allGifts.Add(wg);
			}
			UpdateGiftList(false);
		}
	}
	
	/// <summary>
	/// Merges one gift update: every entry with the same role id gets the new price, and an unknown
	/// role is appended.
	/// </summary>
	void GASGiftInfoUpdatedNoti(GASGiftInfoUpdatedNoti noti)
	{
		if (noti.stGiftInfo != null)
		{
			bool found = false;
			foreach (var v in allGifts)
			{
				if (v.roleId == noti.stGiftInfo.nRoleID)
				{
					v.giftCash = noti.stGiftInfo.nPrice;
					found = true;
				}
			}
			if (!found)
			{
				WeddingGift wg = new WeddingGift();
				wg.roleId  = noti.stGiftInfo.nRoleID;
				wg.giftCash = noti.stGiftInfo.nPrice;
				allGifts.Add (wg);
			}
			UpdateGiftList (false);
		}
	}

	/// <summary>
	/// Sorts by cash descending, e.g. 500 before 200, then resizes the wrap; the flag is passed
	/// through as ResetContent's second argument.
	/// </summary>
	void UpdateGiftList(bool reset)
	{
		allGifts.Sort((WeddingGift x, WeddingGift y) => {
			return y.giftCash- x.giftCash;
		});
		giftWrap.ResetContent(allGifts.Count, reset);
	}
	void OnMoveAction(Vector3 dir)
	{
		// The joystick's own MaxSpeed is passed as the speed for the move.
		room3DProxy.MyRoleMove(dir, joyStick.MaxSpeed);
	}
	
	void OnMoveStop()
	{
		room3DProxy.MyRoleStop();
	}

	/// <summary>
	/// 点击左上角的关闭按钮
	/// </summary>
	public override void Close ()
	{
		proxy.ExitRoom();
	}

	/// <summary>
	/// Only wedding rooms are handled; other room types leave the panel unchanged.
	/// </summary>
	public void SetRoomInfo(RoomInfo roomInfo,SongInfo song, string sceneName, string sceneIcon) {
		if (roomInfo is WeddingRoomInfo)
		{
			mRoominfo = (WeddingRoomInfo)roomInfo;

            // The room-info edit button is available only to the bride or groom.
            if (mRoominfo.brideRoleId == RoleManager.instance.RoleId || mRoominfo.groomRoleId == RoleManager.instance.RoleId)
            {
                Utility.Show(modifyBtn);
            }
            else
            {
                Utility.Hide(modifyBtn);
            }


			SetRoomInfo(roomInfo);
			StartCoroutine(LoadGiftListNet());

			// After the film the button turns into watch-video and is enabled for everyone; before
			// it, it reads propose and only the couple see it active.
			UILabel slabel = StartBtn.GetComponentInChildrenByName<UILabel>("Label");
			if (mRoominfo.afterMovie)
			{
                slabel.text = Singleton<StringTableReader>.instance.GetItem("watch_video");
				UIGrayWidget.Get(StartBtn.gameObject).Gray = false;
			}
			else
			{
                slabel.text = Singleton<StringTableReader>.instance.GetItem("began_to_propose");
				
			    if (RoleManager.instance.RoleId == mRoominfo.groomRoleId
                || RoleManager.instance.RoleId == mRoominfo.brideRoleId )
				{
					UIGrayWidget.Get(StartBtn.gameObject).Gray = false;
				}
				else
				{
					UIGrayWidget.Get(StartBtn.gameObject).Gray = true;
				}
			}

			Utility.Show(RenewBtn.gameObject);
			// End time is the creation time plus the limit, in the same seconds
			// CheckCloseRoomTimeOut compares with the server clock.
			countDownLabel.time = (int)mRoominfo.createTime + mRoominfo.timeLimit;

			// The clothing check runs once, on the first entry, for the couple only, and only
			// before the film.
			if (mRoominfo.groomRoleId == RoleManager.instance.RoleId
			    || mRoominfo.brideRoleId == RoleManager.instance.RoleId)
			{
				if (!mRoominfo.afterMovie && firstEnter)
				{
					CheckMyWeddingCloths();
				}
			}
			NGUIUtil.SetRolePhotoIcon(groomTexture, mRoominfo.groomRoleId);
			NGUIUtil.SetRoleName(groomNameLabel, mRoominfo.groomRoleId);
			NGUIUtil.SetRolePhotoIcon(brideTexture, mRoominfo.brideRoleId);
			NGUIUtil.SetRoleName(brideNameLabel, mRoominfo.brideRoleId);
			LuxuryLabel.text = mRoominfo.Luxury.ToString();

			if (firstEnter)
			{
				StartCoroutine(CheckCloseRoomTimeOut());
			}
			firstEnter = false;

            // The tooltip text uses the gold value of the first buff item (step 1) found in the
            // room's items.
            foreach (uint itemId in mRoominfo.weddingItems)
            {
                WeddingItemReader.TInfo item = Singleton<WeddingItemReader>.instance.GetItem(itemId);
                if (item == null)
                    continue;

                if (item.key.step == 1) //说明是buff物品
                {
                    WeddingItemReader.TConfigInfo configInfo = Singleton<WeddingItemReader>.instance.GetConfigItem(itemId);
                    if (configInfo == null)
                        continue;
                    string tipStr = Singleton<StringTableReader>.instance.GetItem("Leisure_BufferTips1", configInfo.GCoin);
                    toolTipBridge.content = tipStr;
                    break;                    
                }
            }
		}
	}
	
	/// <summary>
	/// Polls the remaining time every second; when it is at or under five minutes and a whole
	/// minute, e.g. 300, 240, down to 0, it shows a warning with 5, 4 … 0 minutes.
	/// </summary>
	IEnumerator CheckCloseRoomTimeOut()
	{
		if (mRoominfo != null)
		{
			int time = (int)mRoominfo.createTime + mRoominfo.timeLimit - TimeManager.instance.GetServerSeconds();
			while(true)
			{
				time = (int)mRoominfo.createTime + mRoominfo.timeLimit - TimeManager.instance.GetServerSeconds();
				if (time <= 5 * 60 && time % 60 == 0) //关闭最后五分钟
				{
					ShowTimeOutTips(time/60);
				}
				yield return new WaitForSeconds(1f);
			}
		}
	}

	/// <summary>
	/// Collects the wedding outfit items the local role should wear and, if any is not already
	/// worn, offers to change into them.
	/// </summary>
	private void CheckMyWeddingCloths()
	{
        List<uint> itemIds = new List<uint>();
        foreach (uint itemId in mRoominfo.weddingItems)
        {
            WeddingItemReader.TInfo item = Singleton<WeddingItemReader>.instance.GetItem(itemId);
            if (item != null)
            {
                // Steps 2 and 3 are bags whose paramss keys are the contained items; only those
                // matching the role's gender bit are kept.
                if (item.key.step == 2 || item.key.step == 3) //服装和福袋
                {
                    ItemData oItemData = Singleton<ItemReader>.instance.GetItem(itemId);
                    foreach(KeyValuePair<uint, int> pair in oItemData.paramss)
                    {
                        //福袋
                        ItemData fudaiItemData = Singleton<ItemReader>.instance.GetItem(pair.Key);
                        if (fudaiItemData == null)
                            continue;
                        if ((fudaiItemData.Gender & RoleManager.instance.RoleGender) > 0u) //匹配性别
                        {
                            itemIds.Add(fudaiItemData.Id);
                        }
                    }                    
                }
            }
        }

        bool needChange = false;
        List<uint> myCloth = RoleManager.instance.myPlayerData.publicInfo.avatarList;
        // A single missing item is enough to prompt the change.
        foreach (uint itemId in itemIds)
        {
            if (!myCloth.Contains(itemId))
            {
                needChange = true;
            }
        }

        if (needChange)
        {
            string content = string.Empty;
            if (RoleManager.instance.RoleGender == GenderPolicy.MALE)
            {
                content = Singleton<StringTableReader>.instance.GetItem("WeddingRoomAvatar_male");
            }
            else
            {
                content = Singleton<StringTableReader>.instance.GetItem("WeddingRoomAvatar_female");
            }
            // The callback sends the whole collected list without checking the result value.
            MessageBoxManager.instance.ShowMessageBox(content, delegate(MessageBoxManager.Result result)
            {
                ItemProxy.instance.Req_UpdateAvatar(itemIds);
            });
		}
	}
	/// <summary>
	/// Shows only the room number; the wedding overload calls this as part of its setup.
	/// </summary>
	public void SetRoomInfo(RoomInfo roomInfo)
	{
        RoomIndexLabel.text = WaitingRoomManager.GetRoomIdString(roomInfo.nRoomId);
	}
	
	/// <summary>
	/// Marks both lists dirty for the next Update whatever the detail is; a null detail changes
	/// nothing else.
	/// </summary>
	public void SetDetail(long roleId, RoleRoomDetail detail)
	{
		playerChanged = true;
		observerChanged = true;
		if (detail == null)
		{
            return;
		}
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

	// `点击开始游戏按钮后, 倒计时
	public void StartGame(bool state) {
		ItemTipsProxy.instance.TipsPanelExit();
		RoomItemProxy.instance.ExitActionCardPanel();
		foreach (var v in GetComponentsInChildren<UIButton> ())
		{
			if (NGUITools.FindInParents<ChatBoxControl>(v.gameObject) == null)
			{
				v.isEnabled = !state;
			}
		}

		// Background music drops to 0.2 for the five-second countdown and is restored just before
		// entering the game.
		SingletonBehaviour<AudioManager>.instance.SetBGVolume(0.2f);
		MessageBoxManager.instance.ShowCountDown(5, () => {
			SingletonBehaviour<AudioManager>.instance.SetBGVolume(1f);
			proxy.EnterGame();
		}, 
		(int t) => {
			// The tick sound name comes from 5 minus the tick value, e.g. t of 3 plays
			// effect/countdown2.
			SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect("effect/countdown" + (5-t), true);
		});
	}

	/// <summary>
	/// Forces both wrap lists to be rebuilt on the next Update.
	/// </summary>
	public void SetChanged ()
	{
		observerChanged = true;
		playerChanged = true;
	}
	
	/// <summary>
	/// Observers are read from the manager's current room info; a slot past the list's end gets
	/// null, which the two-argument overload ignores.
	/// </summary>
	void ObserverWrapRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		var observers = WaitingRoomManager.instance.roomInfo.nRoomObservers;
		if (observers.Count > realIndex)
		{
			PlayerWrapRenderHandler(go, observers[realIndex]);
		}
		else
		{
            PlayerWrapRenderHandler(go, null);
		}
	}
	
	void GiftWrapRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		// Slots outside the gift list are hidden so reused wrap items do not show stale gifts.
		if (realIndex < 0 || realIndex >= allGifts.Count)
		{
			Utility.Hide (go);
			return;
		}

		WeddingGift gift = allGifts[realIndex];
		Utility.Show (go);
		UILabel nameLabel = go.GetComponentInChildrenByName<UILabel>("NameLabel");
		NGUIUtil.SetRoleName(nameLabel, gift.roleId);
		UILabel cashLabel = go.GetComponentInChildrenByName<UILabel>("cashLabel");
		cashLabel.text = gift.giftCash.ToString();
		UITexture photo = go.GetComponentInChildrenByName<UITexture>("PhotoIcon");
		NGUIUtil.SetRolePhotoIcon (photo, gift.roleId);

        GameObject detailGo = GameUtils.FindGameObjectInChildrenByName(go, "detailBtn");

		// The gift is stored on the detail button so LoadRoleGift can read back whose gifts to
		// load.
		UIEventListener.Get (detailGo).onClick = OnRoleGiftToolTip;
		UIEventListener.Get (detailGo).parameter  = gift;
	}

	/// <summary>
	/// Out-of-range slots return without changing the item.
	/// </summary>
	void RoleGiftWrapRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		if (realIndex < 0 || realIndex >= roleGifts.Count)
			return;
		
		ItemBase itembase = roleGifts[realIndex];
		UILabel itemName =  go.GetComponentInChildrenByName<UILabel>("ItemName");
		UILabel itemCount = go.GetComponentInChildrenByName<UILabel>("ItemCount");
		UITexture ItemIcon = go.GetComponentInChildrenByName<UITexture>("ItemIcon");
		UISprite bg = go.GetComponentInChildrenByName<UISprite>("bg");
		
		ItemData iteminfo = Singleton<ItemReader>.instance.GetItem ((uint)itembase.nItemID);
		if ( iteminfo != null)
		{
			itemName.text = iteminfo.Name;
			itemCount.text = "X" +itembase.nQuantity;
			NGUIUtil.SetUITexturePath(ItemIcon, StoreProxy.GetItemIconPath(iteminfo));
			bg.spriteName = StoreProxy.GetItemRaritySpriteEx(iteminfo.Id);
			ItemTipsBridge.Get(go);
			// The item id stored on the slot is the data the item tooltip bridge works from.
			UserData.Get(go).obj = iteminfo.Id;
		}	
	}

	void OnRoleGiftToolTip (GameObject go) {
		StartCoroutine(LoadRoleGift(go));
	}
	/// <summary>
	/// Loads the clicked guest's gift items and shows them in the popup next to that gift row.
	/// </summary>
	IEnumerator LoadRoleGift(GameObject go) {
		GameObject parentGo = go.transform.parent.gameObject;
		WeddingGift wg = (WeddingGift)UIEventListener.Get(go).parameter;
		if (wg == null)
			yield break;
		
		var net = new WaitForResp<GASGetRoleGiftInfoReq, GASGetRoleGiftInfoResp> (new GASGetRoleGiftInfoReq 
		                                                                          {
			nRoleID = wg.roleId,
			nWeddingID = mRoominfo.weddingId
		});
		
		yield return StartCoroutine(net);
		if (null == net.error)
		{
			// The popup is moved to the detailPos child of the clicked button's parent, i.e.
			// beside that row.
			GameObject detailPos = GameUtils.FindGameObjectInChildrenByName(parentGo, "detailPos");
			roleGiftBox.transform.position = detailPos.transform.position;
			Utility.Show(roleGiftBox);

			roleGifts.Clear();
			roleGifts.AddRange(net.resp.stGiftInfo.arrItemBase);

			roleGiftList.ResetContent(roleGifts.Count);
		}
	}

	/// <summary>
	/// The player wrap has four fixed slots: 0 groom, 1 bride, 2 and 3 the first two guests; an
	/// empty slot shows the blank layout.
	/// </summary>
	void PlayerWrapRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		if (mRoominfo == null)
			return;
		
		RoleRoomDetail detail = null;
		switch(realIndex)
		{
		case 0: detail = mRoominfo.Groom; break;
		case 1: detail = mRoominfo.Bride; break;
		case 2: detail = mRoominfo.GetGuest(0); break;
		case 3: detail = mRoominfo.GetGuest(1); break;
		}
		
		var showDisplayWin = GameUtils.FindGameObjectInChildrenByName(go, "showDisplay");
		var blankDisplayWin = GameUtils.FindGameObjectInChildrenByName(go, "blankDisplay");
		if (detail != null)
		{
			Utility.Hide(blankDisplayWin);
			Utility.Show(showDisplayWin);
			
			PlayerWrapRenderHandler(go, detail);
			UILabel StateLabel = go.GetComponentInChildrenByName<UILabel>("StateLabel");
			if (StateLabel != null)
			{
				// The state label is set twice: the overload writes host, ready or busy, and this
				// line then replaces it with the role's post name.
				StateLabel.text = mRoominfo.GetRolePostName(detail.player.RoleID);
			}
		}
		else
		{
			Utility.Show(blankDisplayWin);
			Utility.Hide(showDisplayWin);
		}
		
		var addBtn = go.GetComponentInChildrenByName<UIButton>("AddBtn");

        if (mRoominfo != null)
        {
            // Only the couple get the add button; its slot index is stored for
            // RolePlaceAddHandler.
            if (mRoominfo.brideRoleId == RoleManager.instance.RoleId || mRoominfo.groomRoleId == RoleManager.instance.RoleId)
            {
                UIEventListener.Get(addBtn.gameObject).parameter = realIndex;
                UIEventListener.Get(addBtn.gameObject).onClick = RolePlaceAddHandler;
                Utility.Show(addBtn.gameObject);
                UILabel addLabel = addBtn.GetComponentInChildrenByName<UILabel>("Label");
                // Slots 0 and 1 invite the partner, the others invite guests.
                if (realIndex <= 1)	//新郎新娘
                {
                    addLabel.text = Singleton<StringTableReader>.instance.GetItem("Inv_lover");
                }
                else
                {
                    addLabel.text = Singleton<StringTableReader>.instance.GetItem("Inv_guest");
                }
                
            }
            else
            {
                Utility.Hide(addBtn.gameObject);
            }
        }
        else
        {
            Utility.Hide(addBtn.gameObject);
        }
		
	}
	
	/// <summary>
	/// Slots 0 and 1 invite the current lover after a confirm, or report that there is none; guest
	/// slots open the normal friend invite view.
	/// </summary>
	void RolePlaceAddHandler(GameObject go)
	{
		int index = (int)UIEventListener.Get(go).parameter;
		if (index <= 1)
		{
			
			if (FriendManager.instance.lover != null)
			{
                string content = string.Empty;
                // The groom is asked to invite the bride; anyone else, including the bride, is
                // asked to invite the groom.
                if (mRoominfo.groomRoleId == RoleManager.instance.RoleId)
                {
                    content = Singleton<StringTableReader>.instance.GetItem("InviteBride");
                }
                else
                {
                    content = Singleton<StringTableReader>.instance.GetItem("InviteGroom");
                }
                MessageBoxManager.instance.ShowConfirmBox(content, delegate(MessageBoxManager.Result result)
                {
                    if (result == MessageBoxManager.Result.OK)
                    {
                        WaitingRoomManager.instance.InviteRole(FriendManager.instance.lover.RoleId);
                    }
                }, true);
			}
			else
			{
				MessageBoxManager.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("LinkLover_4"));
			}
			
		}
		else
		{
			InviteFriendsProxy.instance.ShowInvView(RALSAVO.GameMeans.GM_NORMAL);					
		}
	}
	
	/// <summary>
	/// Fills one role's card; a null detail leaves the item untouched.
	/// </summary>
	void PlayerWrapRenderHandler(GameObject go, RoleRoomDetail detail)
	{
		if (detail != null)
		{
			Utility.Show(go);
			UILabel nameLabel = go.GetComponentInChildrenByName<UILabel>("NameLabel");

			nameLabel.text = detail.player.Nick;

			UILabel levelLabel = go.GetComponentInChildrenByName<UILabel>("LevelLabel");
			levelLabel.text = detail.player.LevelString;

			UITexture icon = go.GetComponentInChildrenByName<UITexture>("PhotoIcon");
			NGUIUtil.SetRolePhotoIcon(icon, detail.player.RoleID);
			UIEventListener.Get(icon.gameObject).onClick = RoleClickHandler;
			UserData.Get(icon.gameObject).obj = detail;
			
			
			UILabel roleState = go.GetComponentInChildrenByName<UILabel>("StateLabel");
			if (roleState != null)
			{
				// The ColorStorage needs at least three colors: 0 host, 1 ready, 2 busy.
				var colors = roleState.GetComponent<ColorStorage>();
				if (detail.isHost)
				{
                    roleState.color = colors.colors[0];
					roleState.text = Singleton<StringTableReader>.instance.GetItem("room_host");
				}
				else if (detail.generalInfo.playerRoomState == PlayerRoomState.PRS_READY)
				{
					roleState.color = colors.colors[1];
					roleState.text = Singleton<StringTableReader>.instance.GetItem("ready");
				}
				else
				{
					roleState.color = colors.colors[2];
					roleState.text = Singleton<StringTableReader>.instance.GetItem("busy");
				}
			}

			var kickPlayerBtn = go.GetComponentInChildrenByName<UIButton>("KickPlayerBtn");

			if (mRoominfo != null)
			{
				// Only a host may kick, and never themself; otherwise the handler is cleared so a
				// reused item cannot kick a previous role.
				if (mRoominfo.isHost && detail.generalInfo.nRoleID != RoleManager.instance.RoleId)
				{
					Utility.Show(kickPlayerBtn.gameObject);
					UIEventListener.Get(kickPlayerBtn.gameObject).onClick = KickPlayerHandler;
					UserData.Get(kickPlayerBtn.gameObject).obj = detail;
				}
				else
				{
					Utility.Hide(kickPlayerBtn.gameObject);
					UIEventListener.Get(kickPlayerBtn.gameObject).onClick = null;
				}

				UISprite teamBg = go.GetComponentInChildrenByName<UISprite>("teamBg");
				if (teamBg != null)
				{
					// The team background shows only in team rooms, red for the red team and blue
					// for any other team.
					if (mRoominfo.HasTeam)
					{
						Utility.Show(teamBg.gameObject);
						if (detail.generalInfo.team == RALSAVO.Team.T_TEAM_RED)
						{
							teamBg.spriteName = "red_bg";
						}
						else
						{
							teamBg.spriteName = "blue_bg";
						}
					}
					else
					{
						Utility.Hide(teamBg.gameObject);
					}
				}
			}
		}
	}
	
	void KickPlayerHandler(GameObject go)
	{
		RoleRoomDetail detail = (RoleRoomDetail)UserData.Get(go).obj;
		proxy.KickPlayer(detail.generalInfo.nRoleID);
	}

	/// <summary>
	/// Online roles open the general player info; any other game means opens the in-room version.
	/// </summary>
	void RoleClickHandler(GameObject go)
	{
		RoleRoomDetail detail = (RoleRoomDetail)UserData.Get(go).obj;
		if (detail.generalInfo.gameMeans == GameMeans.GM_ONLINE)
		{
			RoleManager.instance.ShowSimplePlayerInfo(detail.player.RoleID, SourceChannel.SC_PLAYER_WAITING_ROOM);
		}
		else
		{
			RoleManager.instance.ShowRoomSimplePlayerInfo(detail.player.RoleID);
		}
	}
	
	/// <summary>
	/// After the film the button offers the wedding video; before it only the groom may propose, so
	/// the bride, though her button is active, gets a refusal message.
	/// </summary>
	void StartGameClickHandler()
	{
		if (mRoominfo.afterMovie)
		{
            MessageBoxManager.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("the_wedding_is_over"), delegate(MessageBoxManager.Result result)
            {
                if (result == MessageBoxManager.Result.OK)
                {
                    FriendManager.instance.LoadWeddingVideo(mRoominfo.weddingId);
                }
            }, true);
		}
		else
		{
			if (RoleManager.instance.RoleId != mRoominfo.groomRoleId)
			{
				MessageBoxManager.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("CantAskMarray"));
				return;
			}
            MessageBoxManager.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("confirm_the_proposal"), delegate(MessageBoxManager.Result result)
			{
				if (result == MessageBoxManager.Result.OK)
				{
					StartCoroutine(DoAskMarry());
				}
			}, true);
		}

	}

	/// <summary>
	/// Sends the propose request for the local role; nothing is done on success.
	/// </summary>
	IEnumerator DoAskMarry()
	{
		var net = new WaitForResp<GASAskMarryReq, GASAskMarryResp> (new GASAskMarryReq 
                                      { 
                                           nRoleID = RoleManager.instance.RoleId
                                      });
		
		yield return StartCoroutine(net);
		if (null == net.error)
		{
			
		}
	}
	
	void OpenPropClickHandler ()
	{
		// Items are opened in observer mode when the local role is listed among the observers.
		bool isObserver = (mRoominfo.GetRoleRoomDetailInObserver(RoleManager.instance.RoleId) != null) ? true : false;
		RoomItemProxy.instance.ShowRoomItemPanel(0, isObserver);
	}
	
	void TakePhotoClickHandler ()
	{
		OnScreenShot ();
	}
	
	/// <summary>
	/// The renew price comes from the first buff item (step 1) in the room; its asset type picks
	/// the unit word, and any other type leaves the price text empty.
	/// </summary>
	void RenewBtnHandler ()
	{
        foreach (uint itemId in mRoominfo.weddingItems)
        {
            WeddingItemReader.TInfo item = Singleton<WeddingItemReader>.instance.GetItem(itemId);
            if (item == null)
                continue;

            if (item.key.step == 1)
            {
                WeddingItemReader.TConfigInfo configInfo = Singleton<WeddingItemReader>.instance.GetConfigItem(itemId);
                if (configInfo == null)
                    continue;


                string param = string.Empty;
                if (configInfo.assetType == (uint)AssetType.AT_GCOIN)
                {
                    param = configInfo.assetValue.ToString() + Singleton<StringTableReader>.instance.GetItem("GCoin");
                }
                else if (configInfo.assetType == (uint)AssetType.AT_SCORE)
                {
                    param = configInfo.assetValue.ToString() + Singleton<StringTableReader>.instance.GetItem("Score");
                }
                else if (configInfo.assetType == (uint)AssetType.AT_RMB)
                {
                    param = configInfo.assetValue.ToString() + Singleton<StringTableReader>.instance.GetItem("Money");
                }

                string tipStr = Singleton<StringTableReader>.instance.GetItem("RenewWeddingRoomConfirm", param);
                MessageBoxManager.instance.ShowConfirmBox(tipStr, delegate(MessageBoxManager.Result result)
                {
                    // On OK a renew request is built for the local role with nTime 1.
                    if (result == MessageBoxManager.Result.OK)
                    {
                        var net = new WaitForResp<GASRoomRenewReq, GASRoomRenewResp>(
                        new GASRoomRenewReq
                        {
                            nRoleID = RoleManager.instance.RoleId,
                            nTime = 1
                        });
                    }
                }, true);

                break;
            }
        }
	}
	
	private void OnScreenShot()
	{
		StartCoroutine (ScreenShotAndShare ());
	}
	
	/// <summary>
	/// Waits for end of frame so the capture sees a fully rendered frame, then shares the main
	/// camera view plus the head-text panel's camera if that panel is open.
	/// </summary>
	public IEnumerator ScreenShotAndShare()
	{
		yield return new WaitForEndOfFrame();
        List<Camera> cams = new List<Camera>();
        cams.Add(CameraManager.instance.MainCamera);
        GameObject goHeadText = SingletonBehaviour<UIManager>.instance.GetPanel(UIPath.WeddingRoomHeadTextPanel);
        if (goHeadText != null)
        {
            cams.Add(goHeadText.GetComponentInChildren<Camera>());
        }
        Texture2D screen = TakeScreenShot.CaptureImage(cams, Screen.width, Screen.height);
        // A failed capture ends the coroutine without opening the share view.
        if (screen == null)
        {
            yield break;
        }
        
        string content = Singleton<StringTableReader>.instance.GetItem("sharecontent");
        ShareProxy.ShowScreenshotView(screen, content, null);	
	}

	/// <summary>
	/// Each dirty flag triggers at most one rebuild per frame, so several changes in one frame cost
	/// a single reset; nothing happens before mRoominfo is set.
	/// </summary>
	void Update()
	{
		if (observerChanged && mRoominfo != null)
		{
			obersverWrap.ResetContent(mRoominfo.nRoomObservers.Count, false);
			observerChanged = false;
		}
		if (playerChanged && mRoominfo != null)
        {
		    mRoominfo.nRoomPlayers.Sort(CompareRoomDetail);
			// The player wrap always has four slots, matching PlayerWrapRenderHandler's fixed
			// layout.
			playerWrap.ResetContent(4, false);
			playerChanged = false;
		}
	}

	/// <summary>
	/// Negative minutes are ignored; otherwise the warning appears both as a popup and as a system
	/// chat message.
	/// </summary>
	void ShowTimeOutTips(int time)
	{
		if (time < 0)
			return;
		string tip = Singleton<StringTableReader>.instance.GetItem("wedding_time_out_tips", time);

		MessageBoxManager.instance.ShowMessage(tip);
		ChatManager.instance.AddSystemMessage(tip);
	}

	/// <summary>
	/// Returns 1 when the first entry is the groom and -1 when only the second is; if neither is
	/// the groom the bride decides the same way, and any other pair compares as equal.
	/// </summary>
	int CompareRoomDetail(RoleRoomDetail detail1, RoleRoomDetail detail2)
	{
		int position = 0;
		if (detail1.player.RoleID == mRoominfo.groomRoleId)
		{
			position = 1;
		}
		else if (detail2.player.RoleID == mRoominfo.groomRoleId)
		{
			position = -1;
		}

		if (position == 0)
		{
			if (detail1.player.RoleID == mRoominfo.brideRoleId)
			{
				position = 1;
			}
			else if (detail2.player.RoleID == mRoominfo.brideRoleId)
			{
				position = -1;
			}
		}
		
		return position;
	}
}
