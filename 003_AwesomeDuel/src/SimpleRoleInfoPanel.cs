/*
 * Shows a popup for one player, with name, level, ID, guild, online status and photo, and a column
 * of action buttons. SetRoleInfo works out which actions fit that player into currentTypeList.
 * UpdateTable binds that list, in order, to the ItemRender buttons gathered in Awake. A click
 * reads the bound action back and passes it to the RoleInfoProxy component. The guild lookup runs
 * as a coroutine and can add one more button before it redraws. The bottle-friend overload of
 * SetRoleInfo shows a two-button panel instead, and Update closes the panel once UI selection
 * moves outside it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SimpleRoleInfoPanel : BasePanel, IAvatarShowProxy, IRoleInfoProxy
{
    /// <summary>
    /// Actions the panel can offer; each value is stored on its button as the click parameter, and
    /// GetTypeString turns it into the button caption.
    /// </summary>
    public enum ClickBtnType {
		RoleInfo,			//玩家信息
        Confession,         // 一般爱慕
        AddFriend,			//加好友
		DeleteFriend,		//解除好友关系
		AddBlankList,		//加入黑名单
		RemoveBlankList,	//解除黑名单
		PrivateChat,		//私聊
		Track,				//加入房间
        Invite,             //邀请入房间
        Confession1,        // 豪华爱慕
        GiveTo,             //赠送情侣币
        BFAddFriend,        //添加到好友,用于漂流瓶
        DeleteBf,           //从漂流瓶中删除
        InvGuildJoin,       //邀请加入家族
        SetNickName,        // 设置昵称
        JoinRoom,           // 加入房间
    }

    private RoleInfoProxy proxy;
    public GameObject TextInfo;
    /// <summary>
    /// Pool of button objects, in the table's child order; slot i shows currentTypeList[i].
    /// </summary>
    private GameObject[] renders;
    public UILabel nickLabel;
    public UILabel levelLabel;
    public UILabel guildLabel;
    public UILabel IdLabel;
    public UITable table;
    public UILabel onLineLabel;
    private PlayerPublicInfo roleInfo;
    protected Vector3 mPos;
    protected Vector3 mSize = Vector3.zero;
    public Camera uiCamera;
    public Transform root;
    
    
    override protected void Awake() {
        base.Awake();
        // The proxy is created here, so it exists before any SetRoleInfo call or button click uses
        // it.
        proxy = gameObject.AddComponent<RoleInfoProxy>();        
        root = GameUtils.FindGameObjectInChildrenByName(gameObject, "root").transform;

        List<GameObject> renders = new List<GameObject>();

        // Only children whose names start with "ItemRender" become buttons, and all start hidden
        // until UpdateTable shows the ones in use.
        for (int i = 0; i < table.transform.childCount; i++) {
            Transform child = table.transform.GetChild(i);
            if (child.name.StartsWith("ItemRender")) {
                renders.Add(child.gameObject);
                child.gameObject.Hide();
            }
        }

        this.renders = renders.ToArray();
    }
	
	/// <summary>
	/// Ordered actions for the player now shown; order decides which button slot each lands in.
	/// </summary>
	private List<ClickBtnType> currentTypeList = new List<ClickBtnType> ();
	
	private string GetTypeString(ClickBtnType type) {

        if (type == ClickBtnType.RoleInfo) {
            return StringTableReader.instance.GetItem("guildproxy_5");
        } else if (type == ClickBtnType.Confession) {
            return StringTableReader.instance.GetItem("confession");
        } else if (type == ClickBtnType.Confession1) {
            return StringTableReader.instance.GetItem("deluxe_confession");
        } else if (type == ClickBtnType.AddFriend) {
            return StringTableReader.instance.GetItem("add_friend");
        } else if (type == ClickBtnType.DeleteFriend) {
            return StringTableReader.instance.GetItem("remove_friend");
        } else if (type == ClickBtnType.AddBlankList) {
            return StringTableReader.instance.GetItem("add_blacklist");
        } else if (type == ClickBtnType.RemoveBlankList) {
            return StringTableReader.instance.GetItem("remove_blacklist");
        } else if (type == ClickBtnType.PrivateChat) {
            return StringTableReader.instance.GetItem("Private");
        } else if (type == ClickBtnType.Track) {
            return StringTableReader.instance.GetItem("track");
        } else if (type == ClickBtnType.Invite) {
            return StringTableReader.instance.GetItem("Invite");
        } else if (type == ClickBtnType.GiveTo) {
            return StringTableReader.instance.GetItem("send");
        } else if (type == ClickBtnType.BFAddFriend) {
            return StringTableReader.instance.GetItem("bf_addfriend");
        } else if (type == ClickBtnType.DeleteBf) {
            return StringTableReader.instance.GetItem("bf_delete");
        } else if (type == ClickBtnType.InvGuildJoin) {
            return StringTableReader.instance.GetItem("InvGuildJoin");
        } else if (type == ClickBtnType.SetNickName) {
            return StringTableReader.instance.GetItem("SetNickName");
        } else if (type == ClickBtnType.JoinRoom) {
            // In a wedding room the join caption depends on the target: someone not found among
            // the room's observers gets AskGuest, a male observer gets AskGroomsman, and anyone
            // else gets AskBridesmaid. Outside a wedding room it falls back to add_room.
            if (WaitingRoomManager.instance.roomInfo != null && WaitingRoomManager.instance.roomInfo is WeddingRoomInfo) {
                if (WaitingRoomManager.instance.roomInfo.GetRoleRoomDetailInObserver(roleInfo.RoleID) == null) return StringTableReader.instance.GetItem("AskGuest");
                if (roleInfo.Gender == GenderPolicy.MALE) return StringTableReader.instance.GetItem("AskGroomsman");
                return StringTableReader.instance.GetItem("AskBridesmaid");
            }
            return StringTableReader.instance.GetItem("add_room");
        }

		// Any action without a branch above is captioned with its enum name.
		return type.ToString ();
	}
	
	private void ItemRenderClickHandler(GameObject go) {
		// The action was stored on the button by UpdateTable, so the handler needs no lookup by
		// position.
		ClickBtnType type = (ClickBtnType)UIEventListener.Get (go).parameter;
		
		switch (type)
		{
		case ClickBtnType.RoleInfo:
			proxy.ShowRoleInfo();
			break;
        case ClickBtnType.Confession: {
                proxy.ShowConfession(FriendManager.NormalConfessionCardId);
            }
			break;
        case ClickBtnType.Confession1: {
                proxy.ShowConfession(FriendManager.LuxuryConfessionCardId);
            }
            break;
        // Add and delete share FriendShip, and the two blacklist actions share BlankListBtn, so
        // the proxy itself decides which way to toggle.
        case ClickBtnType.AddFriend:
			proxy.FriendShip();
			break;
		case ClickBtnType.DeleteFriend:
			proxy.FriendShip();
			break;
		case ClickBtnType.AddBlankList:
			proxy.BlankListBtn();
			break;
		case ClickBtnType.RemoveBlankList:
			proxy.BlankListBtn();
			break;
		case ClickBtnType.PrivateChat:
			proxy.PrivateChat();
			break;
		case ClickBtnType.Track:
            // Tracking needs both the Song and UI packages; if either check fails the handler
            // returns and the panel stays open.
            if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.Song)) {
                return;
            }

            if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI)) {
                return;
            }

            proxy.TrackRoom();
            Close();
            break;
        case ClickBtnType.Invite:
            proxy.TrackRoom();
            Close();
            break;
        case ClickBtnType.GiveTo:
            proxy.GiveTO();
            break;
        case ClickBtnType.BFAddFriend:
            // Both bottle-friend actions go through DeleteBF, with 0 for adding as a friend and 1
            // for removing the bottle entry.
            proxy.DeleteBF(0);
            break;
        case ClickBtnType.DeleteBf:
            proxy.DeleteBF(1);
            break;
        case ClickBtnType.InvGuildJoin:
            proxy.InvGuildJoin();
            break;
        case ClickBtnType.SetNickName:
            proxy.SetNickName();
            break;
        case ClickBtnType.JoinRoom:
            proxy.AddInRoom();
            Close();
            break;
        }
	}

	void Start() {
	}
	
	[System.NonSerialized]
	private GameObject mSelection;

    protected override void OnEnable() {
        base.OnEnable();
        // Remembers what was selected when the panel opened; Update closes the panel once
        // selection moves elsewhere.
        mSelection = UICamera.selectedObject;

        UISprite sprite = GameUtils.GetComponentInChildrenByName<UISprite>(gameObject, "Gender");
        // The gender icon is hidden by default and only the bottle-friend overload shows it again.
        sprite.gameObject.SetActive(false);

        GameObject go = GameUtils.FindGameObjectInChildrenByName(gameObject, "root");
        if (go != null) {
            CSTransform.Reset(go.transform);
        }
    }

    public void Clear() {

    }

    /// <summary>
    /// Shows the guild name if the role has one. If it has none and the local player may invite, it
    /// also appends InvGuildJoin to currentTypeList and redraws the buttons so the extra action
    /// appears.
    /// </summary>
    private IEnumerator GetGuildInfo(long roleId) {

        RefData<RALSAVO.GuildInfo> refData = new RefData<RALSAVO.GuildInfo>();
        yield return StartCoroutine(Singleton<GuildProxy>.instance.GetRoleGuildInfo(roleId, refData));
        if (refData.data != null) {
            guildLabel.text = refData.data.guildName;
        } else {
            if (Singleton<GuildProxy>.instance.GetInvGuildPower()) {
                currentTypeList.Add(ClickBtnType.InvGuildJoin);
            }
            guildLabel.text = "尚未加入";
        }
        UpdateTable();
    }

    /// <summary>
    /// Fills the labels, starts the guild lookup, and then rebuilds the action list. RoleInfo
    /// always comes first, and the other actions are added only when the target is someone else.
    /// </summary>
    public void SetRoleInfo(PlayerPublicInfo info) {
        roleInfo = info;
		guildLabel.text = string.Empty;
        nickLabel.text = info.Nick;
        levelLabel.text = info.LevelString;
        IdLabel.text = string.Format("{0}", info.RoleID.ToString("X"));
        
        StartCoroutine(GetGuildInfo(info.RoleID));
		
        // This assignment replaces the hex ID written above, so RoleIdString is what stays on
        // screen.
        IdLabel.text = info.RoleIdString;
        UITexture uiTexture = GameUtils.GetComponentInChildrenByName<UITexture>(gameObject, "PhotoIcon");
        NGUIUtil.SetRolePhotoIcon(uiTexture, info.RoleID);
        currentTypeList.Clear();
		currentTypeList.Add(ClickBtnType.RoleInfo);        

        if (proxy.IsMySelf(info.RoleID)) {
            //do nothing
        }else {
            // The normal confession is offered only when the local player has no lover and the
            // target is already a friend.
            if (SingletonMonoBehaviour<FriendManager>.instance.lover == null && 
                SingletonMonoBehaviour<FriendManager>.instance.isFriend(info.RoleID)) {
                currentTypeList.Add(ClickBtnType.Confession);
            }
            currentTypeList.Add(ClickBtnType.PrivateChat);
			
			if(SingletonMonoBehaviour<FriendManager>.instance.isFriend(info.RoleID)){
				currentTypeList.Add(ClickBtnType.DeleteFriend);
                currentTypeList.Add(ClickBtnType.GiveTo);
            }
			else{
				currentTypeList.Add(ClickBtnType.AddFriend);
			}

            if (FriendManager.instance.HasRelation(info.RoleID))
            {
                currentTypeList.Add(ClickBtnType.SetNickName);
            }

            // Only one room action is added. Inside a waiting room it is JoinRoom, offered only
            // when the local player is the bride or groom of a wedding room, or Invite for any
            // other room type. Outside a waiting room it is Track.
            if (GameManager.instance.state == GameState.WaitingRoom) {
                if (WaitingRoomManager.instance.roomInfo is WeddingRoomInfo) {
                    WeddingRoomInfo rInfo = (WeddingRoomInfo)WaitingRoomManager.instance.roomInfo;
                    if (rInfo.brideRoleId == RoleManager.instance.RoleId || rInfo.groomRoleId == RoleManager.instance.RoleId) {
                        currentTypeList.Add(ClickBtnType.JoinRoom);
                    }
                } else {
                    currentTypeList.Add(ClickBtnType.Invite);
                }
            } else {
                currentTypeList.Add(ClickBtnType.Track);
            }

            // The blacklist toggle is added only while fewer than 8 actions are listed. For
            // example, RoleInfo, Confession, PrivateChat, DeleteFriend, GiveTo, SetNickName and
            // Track make 7, so the toggle becomes the 8th.
            if (currentTypeList.Count < 8) {
			    if(SingletonMonoBehaviour<FriendManager>.instance.isBlankList(info.RoleID)){
				    currentTypeList.Add(ClickBtnType.RemoveBlankList);
                }else{
					currentTypeList.Add(ClickBtnType.AddBlankList);
				}   
            }
        }
		
		ColorStorage colorStorage = onLineLabel.GetComponent<ColorStorage>();
		// The label's ColorStorage holds the online colour at index 0 and the offline colour at
		// index 1.
		if (info.Online)
			onLineLabel.color = colorStorage.colors[0];
		else
			onLineLabel.color = colorStorage.colors[1];
		
		//在线状态
		onLineLabel.text = info.RolePositionStr;
        UpdateTable();
	}
	
    /// <summary>
    /// Hides every button first so slots left over from a longer earlier list don't stay visible.
    /// It then fills slots in list order and repositions the table so hidden slots take no space.
    /// Actions beyond the pool size are not shown; with 8 buttons and 9 actions, the 9th has no
    /// slot.
    /// </summary>
    private void UpdateTable() {
        foreach(GameObject go in renders)
            go.gameObject.Hide();
        
        for(int i = 0; i < currentTypeList.Count; ++i) {
            var type = currentTypeList[i];
            if (renders.Length > i) {
                GameObject go = renders[i];
                UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Label");
                label.text = GetTypeString(type);
                UIEventListener.Get(go).onClick = ItemRenderClickHandler;
                UIEventListener.Get(go).parameter = type;
                go.Show(true);
            }
        }    
        table.Reposition();
    }

    /// <summary>
    /// Bottle-friend version: sets the proxy's role without refreshing it, shows the gender icon,
    /// and offers only the add-friend and delete-bottle actions. A gender other than male or female
    /// leaves the icon's previous sprite name in place.
    /// </summary>
    public void SetRoleInfo(BottleFriendVO friendvo) {
        proxy.SetRoleIdWithoutRefresh(friendvo.RoleId);
        
        UISprite spr = GameUtils.GetComponentInChildrenByName<UISprite>(this.gameObject, "Gender");
        spr.gameObject.SetActive(true);
        if (friendvo.gender == GenderPolicy.FEMALE) {
            spr.spriteName = "gender_femaleicon";
        } else if (friendvo.gender == GenderPolicy.MALE) {
            spr.spriteName = "gender Maleicon";
        }
        currentTypeList.Clear();
        currentTypeList.Add(ClickBtnType.BFAddFriend);
        currentTypeList.Add(ClickBtnType.DeleteBf);
        UpdateTable();
    }

    #region IAvatarShowProxy Members

    public void SetAvatar(List<uint> avaList) {
        
    }

    #endregion

    private void Update(){
        // Selecting the panel or anything inside it keeps the panel open.
        if (UICamera.selectedObject != null && NGUITools.IsChild(gameObject.transform, UICamera.selectedObject.transform)) {
            return;
        }

        // Any other change of selection since OnEnable, including clearing it, closes the panel.
        if (mSelection != UICamera.selectedObject) {
            mSelection = null;
            Close();
        }
    }
}
