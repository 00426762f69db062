/*
 * Shows the lobby's room list with a dropdown mode filter and a free-room toggle, along with the
 * player's 3D avatar, the channel name and buttons for finding, quick-joining and creating rooms.
 * Room data arrives through UpdateRoomInfos into AllRooms. FilterRooms copies the matching entries
 * into currentShowRooms and resets the wrap list. The wrap's item callback ListItemChange binds
 * each visible row to a room and refreshes the page counter, and row clicks and tooltips read that
 * bound room back from UserData to join it or show its players. Start has to run before any
 * filtering, because it assigns wrap and tags the dropdown items with their filter types.
 */
using System;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public partial class HallPanel : BaseDialogPanel,IHallProxy,IAvatarShowProxy
{
	public UIButton ChannelBtn;
	public UILabel ChannelNameLabel;
    public UIDropDownList filterDropDownList;
    public UIToggle FreeRoomToggle;

    public enum FilterType
    {
        All,
        OSUpiapiaMode,
        AuMode,
        TaikoMode,
        LWMode,
        LeisureRoom,
    }

    /// <summary>
    /// Maps dropdown children to filter types by position: Start gives child i the value at index
    /// i, so the dropdown's item order must match this array and it needs at least as many entries
    /// as there are children. LWMode is not listed here, so no dropdown item selects it.
    /// </summary>
    private static readonly FilterType[] AllFilterTypes = new FilterType[]
    {
        FilterType.All,
        FilterType.OSUpiapiaMode,
        FilterType.AuMode,
        FilterType.TaikoMode,
        FilterType.LeisureRoom,
    };

    private UIWrapContentEx wrap;
    private Player player;

    private GameObject FindRoom;
    private GameObject QuickStart;
    private UILabel RoomPage;
	
	private HallProxy proxy;

    /// <summary>
    /// Holds every room from the last UpdateRoomInfos call; currentShowRooms holds the filtered
    /// subset that the wrap rows index into.
    /// </summary>
    private List<RoomListInfo> AllRooms = new List<RoomListInfo>();
    private List<RoomListInfo> currentShowRooms = new List<RoomListInfo>();

	protected override void Awake()
	{
		// Adding the proxy in Awake makes it available when Start reads proxy.MyPlayerData; the
		// same proxy also handles joining and finding rooms.
		proxy = gameObject.AddComponent<HallProxy>();
		gameObject.AddComponent<MyAvatarShowProxy>();
		base.Awake();
	}

    private string GetFilterTypeLabel(FilterType type)
    {
        // The enum member's name is the string-table key, so renaming a FilterType member changes
        // which text is looked up.
        return Singleton<StringTableReader>.instance.GetItem(type.ToString());
    }
    
	void Start()
	{

        // Tags each dropdown item with its FilterType so GetFilterType can read it back from the
        // selected item, then sets the item's label text.
        for (int i = 0; i < filterDropDownList.ItemParent.childCount; ++i)
        {
            GameObject go = filterDropDownList.ItemParent.GetChild(i).gameObject;
            FilterType type = AllFilterTypes[i];
            UserData.Get(go).obj = type;

            UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Label");
            label.text = GetFilterTypeLabel(type);
        }
        // Index 0 selects FilterType.All, and the change handler is attached only after this.
        filterDropDownList.SelectedIndex = 0;
        EventDelegate.Add(filterDropDownList.OnChanged, FilterRooms);
        
        wrap = GameUtils.GetComponentInChildrenByName<UIWrapContentEx>(this,"RoomGrid");
        wrap.onInitializeItem += ListItemChange;
        
        UIShow3D sd=transform.GetComponentInChildren<UIShow3D>();
        // The avatar is created with the player's gender on the UIShow3D's layer and dressed in
        // the current avatar list; once the showcase targets it, it is shown after a 0.3 second
        // delay.
        player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(proxy.MyPlayerData.publicInfo.Gender, sd.layer, sd.target);
        player.Wear(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.avatarList,true);
        VipPlayerBridge.Get(player.gameObject);
        sd.target = player.gameObject;
        sd.DelayShow(0.3f);

        FindRoom = GameUtils.FindGameObjectInChildrenByName(gameObject, "FindRoom");
        QuickStart = GameUtils.FindGameObjectInChildrenByName(gameObject, "QuickStart");

        UIEventListener.Get(FindRoom).onClick += FindRoomHandler;
        UIEventListener.Get(QuickStart).onClick += QuickStartHandler;

        RoomPage = GameUtils.GetComponentInChildrenByName<UILabel>(this, "RoomPage");
        UIEventListener.Get(ChannelBtn.gameObject).onClick += ChanelClickHandler;

        EventDelegate.Add(FreeRoomToggle.onChange, FilterRooms);

        // Registers for package-load notifications so the channel label refreshes when the Realm
        // package finishes loading.
        WeakAction.Add<int>(SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction, PackageLoadCompleted);
    }

    private void PackageLoadCompleted(int packageId)
    {
        if ((int)MultiExternalPackage.Realm == packageId)
        {
            CheckReaalm();
        }
    }

    /// <summary>
    /// When the mission proxy's main task dictionary contains this key, opens the guide panel and,
    /// once that panel is created, points it at the world map's task button. Otherwise it removes
    /// any guide panel already open. The pointer is set only when the world map exists and
    /// GetWidgetScreenPos returns true.
    /// </summary>
    void OnEnabel()
    {
        if (Singleton<MissionProxy>.instance.mainTaskDic.ContainsKey(20100000))
        {
            SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<SuperiorGuidePanel>(UIPath.SuperiorGuidePanel,
                (go) =>
                {
                    WorldMapPanel worldmap = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);

                    if (worldmap != null)
                    {
                        Vector2 screenPos = new Vector2();
						Vector3 templateScreenPos = new Vector3();
						if (worldmap.GetWidgetScreenPos("UI/LeftMenuComp/LeftMenuComp/TaskBtn", ref templateScreenPos, ref screenPos))
						{
							go.TriggerPointScreen(0, templateScreenPos, new Vector3(0, 0, 0));
						}
                    }
                });
        }
        else
        {
            SuperiorGuidePanel Superiorpanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SuperiorGuidePanel>(UIPath.SuperiorGuidePanel);
            if (Superiorpanel != null)
            {
                SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.SuperiorGuidePanel, false);
            }
        }
    }

    /// <summary>
    /// Opens the channel panel only when CheckAndLoadPackage returns true for the Song package; a
    /// false result opens nothing.
    /// </summary>
    void ChanelClickHandler(GameObject go)
    {
        if (SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.Song) == false)
            return;

        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChangeChannelPanel);
    }
    System.Collections.IEnumerator SetToggleBack(bool check)
    {
        yield return null;
    }
    /// <summary>
    /// Plays the forward animation only if HasPackage reports the Song package as present.
    /// </summary>
    void ChanelSelectHandler()
    {
        if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Song) == false)
            return;

        PlayForwardAnim();
    }

   /// <summary>
   /// Reads the room that ListItemChange bound to the row; filler rows hold null and do nothing.
   /// Rooms in the playing state show a message instead of joining, and other rooms are passed to
   /// the proxy with their index and lock flag.
   /// </summary>
   void ListItemClick(GameObject go)
	{
        RoomListInfo roomInfo = UserData.Get(go).obj as RALSAVO.RoomListInfo;
        if(roomInfo != null)
        {
            if (roomInfo.roomState == RoomState.RoomSTATE_PLAYING)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("room_dancing"));
                return;
            }
            proxy.JoinRoom(roomInfo.nRoomIndex, roomInfo.bLocked);
        }
	}

    /// <summary>
    /// On hover, shows the player-list tooltip for the row's room, anchored at the row's top right.
    /// When the hover ends it hides the tooltip, including for filler rows.
    /// </summary>
    void ListItemToolTips(GameObject go, bool show)
    {
        if (show)
        {
            RoomListInfo roomInfo = UserData.Get(go).obj as RALSAVO.RoomListInfo;
            if (roomInfo != null)
            {
                RoomPlayerListTips tip = (RoomPlayerListTips)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate(ToolTipType.RoomPlayerList);
                tip.SetRoomId(roomInfo.nRoomIndex);
                SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(go.transform, UIWidget.Pivot.TopRight);
            }
        }
        else
        {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
        }
    }

    /// <summary>
    /// Called by the wrap list for each recycled row. realIndex is shifted down by WrapOffsetCount,
    /// so the first WrapOffsetCount slots and every slot past the last room get a null room.
    /// Handlers are assigned with = rather than +=, so a recycled row replaces its old handlers
    /// instead of stacking them.
    /// </summary>
    void ListItemChange(GameObject go,int realIndex,int rowIndex)
	{
        int index = realIndex - WrapOffsetCount;
		if (index < 0 || index >= currentShowRooms.Count)
		{
            UserData.Get(go).obj = null;
		}
		else
		{
            RoomListInfo roomInfo = currentShowRooms[index];
            UserData.Get(go).obj = roomInfo;
            UIEventListener.Get(go).onClick = ListItemClick;
            UIEventListener.Get(go).onTooltip = ListItemToolTips;
        }
        
        // The Reflect child is shown only for rows at rowIndex 1, and it receives the same room
        // index as Object.
        GameObject reflect = go.transform.FindChild("Reflect").gameObject;
        reflect.SetActive(rowIndex == 1);

        GameObject obj = go.transform.FindChild("Object").gameObject;
        SetListRenderData(obj, index);

        if (NGUITools.GetActive(reflect))
        {
            SetListRenderData(reflect, index);
        }
        updatePageNum();

	}

    /// <summary>
    /// Turns the scroll position into a 1-based room number over the filtered count. For example,
    /// barValue 0.5 with itemCount 14 gives 7; with WrapOffsetCount 2 that becomes 7 - 2 + 1 = 6,
    /// which is clamped to the range 0..12 and shown as "6/12".
    /// </summary>
    void updatePageNum()
    {
        int currentStart = (int)(wrap.barValue * wrap.itemCount);
        if (RoomPage != null)
        {
            int totalPage = currentShowRooms.Count ;
            currentStart = currentStart - WrapOffsetCount + 1;
            if (currentStart < 0)
            {
                currentStart = 0;
            }
            if (currentStart > totalPage)
            {
                currentStart = totalPage;
            }
            RoomPage.text = currentStart + "/" + totalPage;
        }
    }
	/// <summary>
	/// Orders transforms by the integer after the first underscore in their names, so "Item_3"
	/// sorts before "Item_10" (3 - 10 = -7). A name with no underscore followed by an integer makes
	/// the index or int.Parse throw.
	/// </summary>
	int onSort(Transform t1,Transform t2)
	{
		int index1 = int.Parse(t1.name.Split('_')[1]);
		int index2 = int.Parse(t2.name.Split('_')[1]);
		return index1-index2;
	}

    public void createRoomBtnHandler()
    {
        DispatchEvent(Singleton<EventManager>.instance.showCreateRoomPanel);
    }

    public void messageBtnHandler()
    {
        DispatchEvent(Singleton<EventManager>.instance.showChatPanel);
    }

	void scrollViewStop()
	{
	}

    /// <summary>
    /// The avatar exists only after Start has run, so on the first enable there is nothing to reset
    /// to idle.
    /// </summary>
    protected override void OnEnable()
    {
        if (player != null)
        {
            player.Idle();
        }

        base.OnEnable();
    }

	void Update ()
    {
	}

    public void shopBtnHandler()
    {
        DispatchEvent(Singleton<EventManager>.instance.showStorePanel);
    }

    public void BackHandler()
    {
        Close();
    }

    void FindRoomHandler(GameObject btn)
    {
        proxy.FindRoom();
    }

    void QuickStartHandler(GameObject btn)
    {
        proxy.QuickJoinRoom();
    }

    /// <summary>
    /// Reads the FilterType that Start stored on the selected item, and falls back to All when
    /// nothing is selected.
    /// </summary>
    FilterType GetFilterType()
    {
        if (filterDropDownList.SelectedItem != null)
        {
            return (FilterType)UserData.Get(filterDropDownList.SelectedItem).obj;
        }
        return FilterType.All;
    }

    /// <summary>
    /// Rebuilds currentShowRooms from AllRooms and resets the wrap list. It runs on dropdown
    /// changes, on toggle changes and on each room-list update.
    /// </summary>
    void FilterRooms()
    {
        int count=0;
        currentShowRooms.Clear();

        FilterType type = GetFilterType();

        bool freeRoom = FreeRoomToggle.value;
        // With no mode filter and no free-room filter, every room is copied without per-room
        // checks.
        if (type == FilterType.All && freeRoom == false)
        {
            currentShowRooms.AddRange(AllRooms);
        }
        else
        {
            foreach (RoomListInfo roomInfo in AllRooms)
            {
                // A free room is one still in the waiting state, excluding leisure rooms that
                // already hold 4 or more players.
                if(freeRoom)
                {
                    if (roomInfo.roomState != RoomState.RoomSTATE_WAITING)
                    {
                        continue;
                    }
                    if (roomInfo.roomType == RoomType.LEISURE && roomInfo.nCurPlayerCount>=4)
                    {
                        continue;
                    }
                }

                // Each mode case keeps only play rooms with the matching game play, and
                // LeisureRoom keeps only leisure rooms. All falls to default and keeps every room
                // that passed the free-room check.
                switch (type)
                {
                    default:
                        break;
                    case FilterType.AuMode:
                        if (roomInfo.roomType != RoomType.PLAY || roomInfo.gamePlay != GamePlay.AUnine)
                        {
                            continue;
                        }
                        break;
                    case FilterType.OSUpiapiaMode:
                        if (roomInfo.roomType != RoomType.PLAY || roomInfo.gamePlay != GamePlay.OSUpiapia)
                        {
                            continue;
                        }

                        break;
                    case FilterType.TaikoMode:
                        if (roomInfo.roomType != RoomType.PLAY || roomInfo.gamePlay != GamePlay.Taiko)
                        {
                            continue;
                        }
                        break;
                    case FilterType.LWMode:
                        if (roomInfo.roomType != RoomType.PLAY || roomInfo.gamePlay != GamePlay.LWPad)
                        {
                            continue;
                        }
                        break;
                    case FilterType.LeisureRoom:
                        if (roomInfo.roomType != RoomType.LEISURE)
                        {
                            continue;
                        }
                        break;
                }
                currentShowRooms.Add(roomInfo);
            }
        }

        // The list always gets at least 6 room slots plus the offset. For example, 3 matching
        // rooms still reset it to 6 + WrapOffsetCount items, while 10 rooms give 10 +
        // WrapOffsetCount. Slots beyond the rooms get a null room in ListItemChange.
        if (currentShowRooms.Count <= 6)
        {
            count = 6 + WrapOffsetCount; 
        }
        else
	    {
            count = currentShowRooms.Count + WrapOffsetCount;
	    }

        wrap.ResetContent(count);
        CheckReaalm();
    }

    void CheckReaalm()
    {
        ChannelNameLabel.text = SingletonMonoBehaviour<WaitingRoomManager>.instance.ChannelName;
    }

    /// <summary>
    /// Replaces the full room list and refilters it, so the current dropdown and toggle choices
    /// apply to the new data.
    /// </summary>
    public void UpdateRoomInfos(RoomListInfo[] info)
    {
        AllRooms.Clear();
        AllRooms.AddRange(info);
        FilterRooms();
    }

    /// <summary>
    /// Re-dresses the hall avatar; calls made before Start has created it are ignored.
    /// </summary>
    public void SetAvatar(List<uint> avaList)
	{
		if (player != null)
		{
			player.Wear(avaList, true);
		}
	}

    /// <summary>
    /// After the base animation, runs the guide's chat and horn tasks for this panel and, when the
    /// create-room guide is active, sets it to step 2 and advances it. It then refreshes the page
    /// label.
    /// </summary>
    protected override void ForwardAnimation ()
    {
        base.ForwardAnimation ();

        Singleton<GuideProxy>.instance.task_ChatWord(GuideStep.StepNull, gameObject.GetComponent<BasePanel>());
        Singleton<GuideProxy>.instance.task_HornWord(GuideStep.StepNull, gameObject.GetComponent<BasePanel>(), null);
        if (Singleton<GuideProxy>.instance.curType == GuideType.CreateRoom)
        {
            Singleton<GuideProxy>.instance.step = 2;
            Singleton<GuideProxy>.instance.Next();
        }
    
        updatePageNum();
    }

    public override void Close()
    {
        base.Close();
       
    }

  
}
