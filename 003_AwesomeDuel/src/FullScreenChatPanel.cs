/*
 * A full-screen chat panel that shows chat history in a rich-text view, filtered by a tab toggle,
 * and sends text or voice messages through ChatManager on a channel picked from a drop-down list
 * or, in the private tab, to the selected private-chat partner. Incoming messages, tab changes and
 * clears do not redraw at once: they fill willAddChats and set mChatChanged, and Update then calls
 * ChatChange, which filters the pending chats by the current tab and applies them to the rich
 * text. Each chat's formatted entry is kept in a static cache keyed by ChatVO, so it can be reused
 * or removed later. The private tab also manages a scrollable list of partner roles with unread
 * badges, left and right buttons, and a long-press delete mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

public class FullScreenChatPanel : BaseDialogPanel {

	public enum ShowChatType {
		All,
		Horn,
		Current,
		Guild,
		Private,
		System,
	}

	public enum SendChatType {
		Current,
		BigHorn,
		SmallHorn,
		UltimateHorn,
		Guild,
		Private
	}

	/// <summary>
	/// Placeholders filled by GetChatRichTextMessage: {0} chat id, {1} title background, {2}
	/// message markup, {3} title, {4} nickname, {5} always empty, {6} message background, {7} the
	/// sender's role URL.
	/// </summary>
	private static readonly string NormalChatStyle = "[p][ex=ChatPhoto*{0},size:75,url:{7}][/ex][c=valign:bottom][p=valign:bottom,margin:5*3][c=bg:{1},halign:center,valign:mid,padding:5*2][t=fsize:22]{3}[/t][/c]{5}{4}[/p][p=bg:{6},valign:bottom,padding:20*5,margin:-3*2]{2}[/p][/c][/p]";
	/// <summary>
	/// Voice-message layout: {6} is the bubble width, {7} the click URL built as "1*" plus the chat
	/// id, {8} the unread red-point markup or an empty string, {9} the sender's role URL, and the
	/// other slots are as in NormalChatStyle.
	/// </summary>
	private static readonly string RecordChatStyle = "[p][ex=ChatPhoto*{0},size:75,url:{9}][/ex][c=valign:bottom][p=valign:bottom,margin:5*3][c=bg:{1},halign:center,valign:mid,padding:5*2][t=fsize:22]{3}[/t][/c]{5}{4}[/p][p=bg:record_bg,valign:bottom,padding:20*5,margin:-3*2,size:{6}*40,url:{7}][img=record_icon][/img][/p][c=margin:5*1]{8}[p]{2}[/p][/c][/c][/p]";

	public Transform PrivateBox;

	public UIScrollView TextScorllView;

	public Transform MessageBox;

	public UIWidget MessageBg;

	
	public UIDropDownList dropDownList;
	public UIScrollViewControl ChatScrollViewControl;
	public UIRichTextAdvanced richText;

	public ChatUIInput chatInput;

	public UIToggleGroup toggleGroup;

	public GameObject roleInfoPos;

	public UIButton LastMessageBtn;

	public UIButton ClearBtn;

	public UIButton SettingBtn;

	public UIButton FriendBtn;

	public UIButton AutoHornBtn;

	public UIButton leftBtn;

	public UIButton rightBtn;

	public UIButton scrollBottomBtn;

	/// <summary>
	/// Speaker source that goes with horn sends; OnMessageHandler resets it to Common unless the
	/// message comes from the item chosen through ChatHornData.
	/// </summary>
	SpeakerSourceType source;

	/// <summary>
	/// Item id passed in by ChatHornData; 0 means no item is chosen.
	/// </summary>
	int currentSelectId = 0;

	public UIWrapContentEx privateChatRoleWrap;

	private PrivateChatRoleVO currentPrivateChatVO;

	/// <summary>
	/// True while the private role list is in delete mode, after a long press; Update clears it
	/// once the UI selection leaves the list.
	/// </summary>
	bool deleteState = false;

	private ShowChatType currentType;

	private SendChatType currentSendType;

	/// <summary>
	/// Chats waiting to be filtered and drawn by the next ChatChange; it is emptied after each
	/// pass.
	/// </summary>
	private List<ChatVO> willAddChats = new List<ChatVO>();
	/// <summary>
	/// Chats now drawn in the rich text, in the order they were added; ChatChange compares against
	/// the first one to order late arrivals, and a clear hands this list to ChatManager.RemoveChat.
	/// </summary>
	private List<ChatVO> showChats = new List<ChatVO>();

	private bool started = false;

	private List<PrivateChatRoleVO> privateChatRoles = new List<PrivateChatRoleVO>();

	/// <summary>
	/// Set to ask Update to run ChatChange on the next frame; it starts true, so the first frame
	/// draws the chats loaded in Start.
	/// </summary>
	private bool mChatChanged = true;
	/// <summary>
	/// When true, ChatChange empties the rich text before drawing and then scrolls to the bottom
	/// without regard to the old scroll position.
	/// </summary>
	private bool mClear = true;

	/// <summary>
	/// Wires all buttons and ChatManager events, queues the latest 50 chats, lays out the normal
	/// view, loads the private role list and picks the first send channel. In the horn guide, or
	/// outside the waiting room, it starts on SmallHorn (index 2); otherwise it starts on Current
	/// (index 0).
	/// </summary>
	private void Start() {
		EventDelegate.Add(scrollBottomBtn.onClick, delegate() {
			richText.ScrollToBottom(true);
		});
		EventDelegate.Add(toggleGroup.OnToggleChange, OnToggleChangeHandler);
		EventDelegate.Add(dropDownList.OnChanged, OnDropDownHandler);
		EventDelegate.Add(ClearBtn.onClick, OnClearHandler);
		EventDelegate.Add(LastMessageBtn.onClick, OnLastMessageHandler);
		EventDelegate.Add(SettingBtn.onClick, delegate() {  SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.HornSkinPanel);});
		EventDelegate.Add(AutoHornBtn.onClick, delegate() { SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.AutoHornPanel); });

		EventDelegate.Add(FriendBtn.onClick, delegate() { SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.FriendPanel); });

		EventDelegate.Add(ChatScrollViewControl.OnDragTop, OnChatDragTop);

		privateChatRoleWrap.onInitializeItem += PrivateChatRoleHandler;
		// Add All 
		willAddChats.AddRange( SingletonMonoBehaviour<ChatManager>.instance.GetAllChats(50) );

		// Delegate 

		WeakAction.Add<ChatVO>(SingletonMonoBehaviour<ChatManager>.instance.OnGotNewMessageAction, OnGotNewMessageHandler);
		// WeakAction subscriptions, so ChatManager's events do not by themselves keep this panel
		// alive.
		WeakAction.Add<ChatVO>(SingletonMonoBehaviour<ChatManager>.instance.OnRemoveMessageAction, OnRemoveMessageHandler);
		WeakAction.Add<PrivateChatRoleVO>(SingletonMonoBehaviour<ChatManager>.instance.OnPrivateChatRoleAction, OnPrivateChatRoleActionHandler);
		WeakAction.Add(SingletonMonoBehaviour<ChatManager>.instance.OnPrivateChatRoleUpdateAction, UpdatePrivateChatRoles);
		EventDelegate.Add(leftBtn.onClick, () => {
			PrivateListMove(-1);
		});
		EventDelegate.Add(rightBtn.onClick, ()=> {
			PrivateListMove(1);
		});
		chatInput.onMessage += OnMessageHandler;
		chatInput.onRecord += OnRecordHandner;
		SwitchToNormalChat();
		chatInput.textInput.onValidate += InputValidate;
		UpdatePrivateChatRoles(true);
		CheckLeftRightBtn();
		richText.OnURLClickAction += RichTextUrlClick;

		TextScorllView.onStoppedMoving += ScrollStoppedMoving;
		if(IsInGuide()) {
			dropDownList.SelectedIndex = (int)FullScreenChatPanel.SendChatType.SmallHorn;
		} else if(SingletonBehaviour<GameManager>.instance.state != GameState.WaitingRoom) {
			dropDownList.SelectedIndex = (int)FullScreenChatPanel.SendChatType.SmallHorn;
		} else {
			dropDownList.SelectedIndex = (int)FullScreenChatPanel.SendChatType.Current;
		}
		// OnEnable reads this flag, so it only sets the drop-down itself after Start has done so
		// once.
		started = true;

		// The scroll-to-bottom button group starts fully transparent; ScrollStoppedMoving fades it
		// in or out later.
		TweenAlpha.Begin(scrollBottomBtn.transform.parent.gameObject, 0, 0);
	}

	/// <summary>
	/// Fades the scroll-to-bottom button out over 0.5 s when IsScrollToTopAndBottom reports true,
	/// and fades it back in otherwise.
	/// </summary>
	private void ScrollStoppedMoving ()
	{
		bool isThis = richText.IsScrollToTopAndBottom();
		if(isThis) {
			TweenAlpha tw = TweenAlpha.Begin(scrollBottomBtn.transform.parent.gameObject, 0.5f, 0);
			tw.method = UITweener.Method.EaseIn;
		} else {
			TweenAlpha tw = TweenAlpha.Begin(scrollBottomBtn.transform.parent.gameObject, 0.5f, 1);
			tw.method = UITweener.Method.EaseOut;
		}
	}

	char InputValidate (string text, int charIndex, char addedChar)
	{
		return ChatManager.ChatInputValidate(text, charIndex, addedChar);
	}

	private void InitData(UIData<uint> selectItemData) {
		StartCoroutine(InitDataAfterFrame(selectItemData.data));
	}

	private void InitData(UIData<ChatHornData> data) {
		StartCoroutine(InitDataAfterFrame(data.data));
	}

	IEnumerator InitDataAfterFrame(string message) {
		yield return null;
		chatInput.textInput.value = message;
	}

	/// <summary>
	/// Stores the source and item id at once, so a send made during the frame's wait already sees
	/// them. After one frame it chooses the item's channel (if the id is above 0), then fills the
	/// input text, each step waiting a further frame.
	/// </summary>
	IEnumerator InitDataAfterFrame(ChatHornData data) {
		source = data.source;
		currentSelectId = data.selectItemId;
		yield return null;
		if(data.selectItemId > 0) {
			yield return StartCoroutine(InitDataAfterFrame((uint)data.selectItemId));
		}
		yield return StartCoroutine(InitDataAfterFrame(data.message));
	}

	/// <summary>
	/// Maps an item to a send channel by its speaker flags, checked in this order: big, small,
	/// ultimate, then the LB and LS flags, which map to BigHorn and SmallHorn. An unknown id or an
	/// item with no flag gives Current.
	/// </summary>
	SendChatType GetSendTypeByItemId(uint itemId) {
		ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
		if(item == null) {
			return SendChatType.Current;
		}
		if(item.isBigSpeaker) {
			return SendChatType.BigHorn;
		}
		if(item.isSmallSpeaker) {
			return SendChatType.SmallHorn;
		}
		if(item.isUSpeaker) {
			return SendChatType.UltimateHorn;
		}
		if(item.isLBSpeaker) {
			return SendChatType.BigHorn;
		}
		if(item.isLSSpeaker) {
			return SendChatType.SmallHorn;
		}
		return SendChatType.Current;
	}

	/// <summary>
	/// These indices must match the mapping in OnDropDownHandler. Private has no drop-down entry,
	/// so it leaves the selection unchanged.
	/// </summary>
	void SelectSendType(SendChatType type) {
		switch(type) {
		case SendChatType.Current:
			dropDownList.SelectedIndex = 0;
			break;
		case SendChatType.BigHorn:
			dropDownList.SelectedIndex = 1;
			break;
		case SendChatType.SmallHorn:
			dropDownList.SelectedIndex = 2;
			break;
		case SendChatType.UltimateHorn:
			dropDownList.SelectedIndex = 3;
			break;
		case SendChatType.Guild:
			dropDownList.SelectedIndex = 4;
			break;
		case SendChatType.Private:
			break;
		}
	}

	/// <summary>
	/// After one frame it selects the item's channel, then reads the item's horn skin and saves it
	/// back under the same id.
	/// </summary>
	IEnumerator InitDataAfterFrame(uint selectItemId) {
		yield return null;
		SendChatType type = GetSendTypeByItemId(selectItemId);
		SelectSendType(type);
		int skin = SingletonMonoBehaviour<ChatManager>.instance.GetHornSpeakerCardIdSkin(selectItemId);
		SingletonMonoBehaviour<ChatManager>.instance.SaveHornSpeakerCardIdSkin(selectItemId, skin);
	}

	void UpdatePrivateChatRoles() {
		UpdatePrivateChatRoles(false);
	}

	/// <summary>
	/// Reloads the role list from ChatManager and rebuilds the wrap. In the private tab, if the
	/// selected role is no longer listed, the first role is selected; if no roles remain, the
	/// layout falls back to the normal chat view.
	/// </summary>
	void UpdatePrivateChatRoles(bool reset) {
		privateChatRoles.Clear();
		privateChatRoles.AddRange(SingletonMonoBehaviour<ChatManager>.instance.GetAllPrivateChatRoles());
		privateChatRoleWrap.ResetContent(privateChatRoles.Count, reset);

		if(currentType == ShowChatType.Private) {
			if(privateChatRoles.Count > 0) {
				if(!privateChatRoles.Contains(currentPrivateChatVO)) {
					SwichtPrivateChatRole(privateChatRoles[0]);
				}
			}  else {
				SwitchToNormalChat();
			}
			CheckLeftRightBtn();
		}
	}


	/// <summary>
	/// ChatManager handles the click first. The first field of the split data is parsed as a
	/// ChatLinkType number, and only RoleInfo links also move the role-info panel to roleInfoPos.
	/// Data whose first field is not an integer makes int.Parse throw.
	/// </summary>
	void RichTextUrlClick(string data) {
		ChatManager.RichTextClickHandler(data);
		string[] argsList = data.Split(RichTextFormat.AttributeValueSplit);
		string type = argsList[0];
		ChatLinkType linkType = (ChatLinkType)(int.Parse(type));
		switch(linkType) {
		case ChatLinkType.RoleInfo:
			SingletonBehaviour<UIManager>.instance.SetPanelPosition(UIPath.SimpleRoleInfoPanel, roleInfoPos.transform, false);
			break;
		}
	}


	/// <summary>
	/// Moves the selection by i places (-1 or +1 from the arrow buttons). Nothing happens with no
	/// selection or when the target index would leave the list.
	/// </summary>
	void PrivateListMove(int i) {
		if(currentPrivateChatVO != null) {
			int index = privateChatRoles.IndexOf(currentPrivateChatVO);
			int targetIndex = index + i;
			if(targetIndex >= 0 && targetIndex < privateChatRoles.Count) {
				SwichtPrivateChatRole(privateChatRoles[targetIndex]);
			}
		}
	}

	/// <summary>
	/// Both arrows start hidden. Left shows when the selected role has one before it, right when
	/// one follows. If no role is selected, IndexOf returns -1, so only the right arrow appears.
	/// </summary>
	void CheckLeftRightBtn() {
		Utility.Hide(leftBtn.gameObject);
		Utility.Hide(rightBtn.gameObject);
		if(privateChatRoles.Count > 0) {
			int index = privateChatRoles.IndexOf(currentPrivateChatVO);
			if(index > 0) {
				Utility.Show(leftBtn.gameObject);
			}
			if(index < privateChatRoles.Count - 1) {
				Utility.Show(rightBtn.gameObject);
			}
		}
	}

	/// <summary>
	/// Dragging past the top in a private conversation asks ChatManager for older history with that
	/// role.
	/// </summary>
	void OnChatDragTop() {
		if(currentType == ShowChatType.Private && currentPrivateChatVO != null) {
			SingletonMonoBehaviour<ChatManager>.instance.LoadPlayerHistroyChat(currentPrivateChatVO.roleId);
		}
	}

	int i = 0;
	/// <summary>
	/// Editor context-menu helper that feeds ten filler chats into the pending queue; i keeps
	/// counting across calls.
	/// </summary>
	[ContextMenu("Test")]
	void TestMenu() {
		int start = i + 10;
		while(i < start) {
			ChatVO chat = new ChatVO();
			chat.message = "dddddddddddddddddddddddddddddddddddddddddddddddddddd" + i;
			OnGotNewMessageHandler(chat);
			i ++;
		}
	}


	/// <summary>
	/// Shows the partner strip and shrinks the text area to fit: clip region 404 high with a centre
	/// offset of 33, and text height 400. SwitchToNormalChat restores 470 and 462.
	/// </summary>
	void SwitchToPrivateChat() {
		PrivateBox.gameObject.SetActive(true);
		CSTransform.SetLocalY(MessageBox.transform, -40.9f);
		TextScorllView.panel.baseClipRegion = new Vector4(0, 33, 758, 404);
		richText.height = 400;
		MessageBg.ResetAndUpdateAnchors();
		richText.ResetAndUpdateAnchors();
	}


	void SwitchToNormalChat() {
		PrivateBox.gameObject.SetActive(false);
		CSTransform.SetLocalY(MessageBox.transform, 24.2f);
		TextScorllView.panel.baseClipRegion = new Vector4(0, 0, 758, 470);
		richText.height = 462;
		MessageBg.ResetAndUpdateAnchors();
		richText.ResetAndUpdateAnchors();
	}

	/// <summary>
	/// Only the Current channel is limited, to the waiting room and gameplay states; every other
	/// channel can always send.
	/// </summary>
	bool CurrentStateCanSendMessage() {
		if(currentSendType == SendChatType.Current) {
			if(SingletonBehaviour<GameManager>.instance.state != GameState.WaitingRoom && SingletonBehaviour<GameManager>.instance.state != GameState.GamePlay) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Blank text is refused with a message. Private messages go to the selected role and need no
	/// state check. Other channels are checked for game state and, for Guild, guild membership. The
	/// item's speaker source is kept only when the item's channel matches the chosen one; otherwise
	/// it falls back to Common. For example, picking a big-horn item but sending on Current resets
	/// the source. The input is cleared only when ChatManager accepts the send, and then any item
	/// source, item selection and horn guide step are used up.
	/// </summary>
	void OnMessageHandler(string message) {
		if(string.IsNullOrEmpty(message)) {
			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("ChatNotBlank"));
			return;
		}
		RALSAVO.ChatType chatType = GetCurrentChatType();
		if(chatType == RALSAVO.ChatType.Private) {
			if(currentPrivateChatVO != null) {
				if(SingletonMonoBehaviour<ChatManager>.instance.SendChatMessageToServer(message, currentPrivateChatVO.roleId)) {
					chatInput.Clear();
				}
			}
		} else {
			if(!CurrentStateCanSendMessage()) {
				Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("current_canot_send"));
				return;
			}
			if(chatType == RALSAVO.ChatType.Guild && Singleton<GuildProxy>.instance.myGuildInfo == null) {
				Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("no_guild"));
				return;
			}
			bool fromItem = false;
			if(currentSelectId != 0) {
				SendChatType type = GetSendTypeByItemId((uint)currentSelectId);
				RALSAVO.ChatType sendChatType = GetSendTypeChatType(type);
				if(sendChatType == chatType) {
					fromItem = true;
				}
			}
			if(!fromItem) {
				this.source = SpeakerSourceType.Common;
			}
			if(SingletonMonoBehaviour<ChatManager>.instance.SendChatMessageToServer(message, chatType, source)) {
				chatInput.Clear();
				if(fromItem) {
					this.source = SpeakerSourceType.Common;
					currentSelectId = 0;
				}
				if(IsInGuide()) {
					Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
				}
			}
		}
	}

	/// <summary>
	/// Voice messages check the game state before the channel, send no speaker source, and do not
	/// clear the input.
	/// </summary>
	void OnRecordHandner(byte[] data, int time) {
		if(!CurrentStateCanSendMessage()) {
			Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("current_canot_send"));
			return;
		}
		RALSAVO.ChatType chatType = GetCurrentChatType();
		if(chatType == RALSAVO.ChatType.Private) {
			if(currentPrivateChatVO != null) {
				SingletonMonoBehaviour<ChatManager>.instance.SendChatMessageToServer(data, time, currentPrivateChatVO.roleId);
			}
		} else {
			if(chatType == RALSAVO.ChatType.Guild && Singleton<GuildProxy>.instance.myGuildInfo == null) {
				Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("no_guild"));
				return;
			}
			SingletonMonoBehaviour<ChatManager>.instance.SendChatMessageToServer(data, time, chatType);
		}
	}

	/// <summary>
	/// The private tab always sends privately, whatever the drop-down shows.
	/// </summary>
	RALSAVO.ChatType GetCurrentChatType() {
		if(currentType == ShowChatType.Private) {
			return RALSAVO.ChatType.Private;
		}
		return GetSendTypeChatType(currentSendType);
	}

	RALSAVO.ChatType GetSendTypeChatType(SendChatType sendType) {
		switch(sendType) {
		case SendChatType.Current:
			return RALSAVO.ChatType.Common;
		case SendChatType.Guild:
			return RALSAVO.ChatType.Guild;
		case SendChatType.Private:
			return RALSAVO.ChatType.Private;
		case SendChatType.SmallHorn:
			return RALSAVO.ChatType.CommonSpeakerS;
		case SendChatType.BigHorn:
			return RALSAVO.ChatType.CommonSpeakerL;
		case SendChatType.UltimateHorn:
			return RALSAVO.ChatType.UnlmtSpeaker;
		}
		return RALSAVO.ChatType.Common;
	}

	/// <summary>
	/// Fills one recycled role cell. The cell's click, long-press and delete handlers receive the
	/// role through UIEventListener.parameter. Unread counts above 20 show as "20+", so 21 shows
	/// "20+" and 20 shows "20". In delete mode the cell wobbles, and the selection and unread marks
	/// give way to the delete button. Outside it the rotation is reset to identity, so a stopped
	/// wobble does not leave the cell tilted.
	/// </summary>
	void PrivateChatRoleHandler(GameObject go, int realIndex, int rowIndex) {
		if(realIndex < 0 || realIndex >= privateChatRoles.Count) {
			return;
		}
		GameObject selectBtn = GameUtils.FindGameObjectInChildrenByName(go, "selected");
		PrivateChatRoleVO chatVO = privateChatRoles[realIndex];
		UIEventListener.Get(go).onClick = PrivateChatRoleClickHandler;
		UIEventListener.Get(go).onLongPress = PrivateChatRoleLongPressHandler;
		UIEventListener.Get(go).parameter = chatVO;
		// Set HeadIcon
		UITexture headIcon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "PhotoTexture");
		NGUIUtil.SetRolePhotoIcon(headIcon, chatVO.roleId);
		GameObject unReadSpr = GameUtils.FindGameObjectInChildrenByName(go, "unRead");
		GameObject deleteBtn = GameUtils.FindGameObjectInChildrenByName(go, "deleteBtn");
		UIEventListener.Get(deleteBtn).onClick = DeleteChatRoleHandler;
		UIEventListener.Get(deleteBtn).parameter = chatVO;
		if(chatVO.unReadMessageCount > 0) {
			Utility.Show(unReadSpr);
			UILabel unReadLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "UnReadCount");
			unReadLabel.text = chatVO.unReadMessageCount > 20 ? "20+" : chatVO.unReadMessageCount.ToString();
		} else {
			Utility.Hide(unReadSpr);
		}

		if(currentPrivateChatVO == chatVO) {
			Utility.Show(selectBtn);
		} else {
			Utility.Hide(selectBtn);
		}

		if(deleteState) {
			go.GetComponent<TweenRotation>().enabled = true;
			Utility.Hide(selectBtn);
			Utility.Hide(unReadSpr);
			Utility.Show(deleteBtn.gameObject);
		} else {
			go.GetComponent<TweenRotation>().enabled = false;
			go.transform.localRotation = Quaternion.identity;
			Utility.Hide(deleteBtn.gameObject);
		}
	}


	/// <summary>
	/// Enters delete mode and redraws every visible cell so each shows its delete button.
	/// </summary>
	void PrivateChatRoleLongPressHandler(GameObject go) {
		deleteState = true;
		privateChatRoleWrap.ResetContent(privateChatRoles.Count, false);
	}

	/// <summary>
	/// Deletion only happens after confirmation. Any change to the list then reaches this panel
	/// through ChatManager's role-update event.
	/// </summary>
	void DeleteChatRoleHandler(GameObject go) {
		PrivateChatRoleVO chatRole = UIEventListener.Get(go).parameter as PrivateChatRoleVO;
		Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("ChatDeleteRoleConfirm"), result => {
			if(result == MessageBoxManager.Result.Confirm) {
				SingletonMonoBehaviour<ChatManager>.instance.DeletePriaveRole(chatRole.roleId);
			}
		});
	}

	void PrivateChatRoleClickHandler(GameObject go) {
		PrivateChatRoleVO chatrole = UIEventListener.Get(go).parameter as PrivateChatRoleVO;
		SwichtPrivateChatRole(chatrole);
	}

	/// <summary>
	/// The selected role drives the rest of the flow: the cells are redrawn and scrolled to it, its
	/// messages are marked read, the drop-down label is changed to its name, the chat list is
	/// reloaded, the arrows are updated and its history is requested. A null role passes the null
	/// check but then fails on chatrole.roleId.
	/// </summary>
	void SwichtPrivateChatRole(PrivateChatRoleVO chatrole) {
		currentPrivateChatVO = chatrole;
		privateChatRoleWrap.ResetContent(privateChatRoles.Count, false);
		if(currentPrivateChatVO != null) {
			privateChatRoleWrap.ScrollToIndex (privateChatRoles.IndexOf (currentPrivateChatVO));
		}
		SingletonMonoBehaviour<ChatManager>.instance.ReadMessage(chatrole.roleId);
		SendChatTypeChanged();
		RefreshAllChats();
		CheckLeftRightBtn();
		SingletonMonoBehaviour<ChatManager>.instance.LoadPlayerHistroyChat(currentPrivateChatVO.roleId);
	}

	void OnLastMessageHandler() {
		chatInput.textInput.value = SingletonMonoBehaviour<ChatManager>.instance.GetLastChatMessage();
	}


	/// <summary>
	/// Only private conversations ask for confirmation before clearing.
	/// </summary>
	void OnClearHandler() {
		if(currentType == ShowChatType.Private) {
			Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("ChatDeleteConfirm"), result => {
				if(result == MessageBoxManager.Result.Confirm) {
					ClearCurrentTypeChat();
				}
			});
		} else {
			ClearCurrentTypeChat();
		}
	}

	/// <summary>
	/// Removes the displayed chats from ChatManager, clears the private conversation's messages for
	/// the selected role, then reloads the latest 50 chats with a full redraw.
	/// </summary>
	void ClearCurrentTypeChat() {
		SingletonMonoBehaviour<ChatManager>.instance.RemoveChat(showChats);
		if(currentType == ShowChatType.Private && currentPrivateChatVO != null) {
			SingletonMonoBehaviour<ChatManager>.instance.ClearMessage(currentPrivateChatVO.roleId);
		}
		GetAllChats();
	}

	void GetAllChats() {
		mClear = true;
		willAddChats.Clear();
		willAddChats.AddRange(SingletonMonoBehaviour<ChatManager>.instance.GetAllChats(50));
		mChatChanged = true;
	}

	/// <summary>
	/// Indices 0 to 4 map to Current, BigHorn, SmallHorn, UltimateHorn and Guild; any other index
	/// keeps the previous send type.
	/// </summary>
	void OnDropDownHandler() {
		switch(dropDownList.SelectedIndex) {
		case 0:
			currentSendType = SendChatType.Current;
			break;
		case 1:
			currentSendType = SendChatType.BigHorn;
			break;
		case 2:
			currentSendType = SendChatType.SmallHorn;
			break;
		case 3:
			currentSendType = SendChatType.UltimateHorn;
			break;
		case 4:
			currentSendType = SendChatType.Guild;
			break;
		}
		SendChatTypeChanged();
	}


	/// <summary>
	/// In the private tab the drop-down is disabled, loses its icon and shows the partner's name
	/// (blank if none). Horn channels limit input to 30 characters, switch the input to text and
	/// gray the record button; other channels allow 50 characters.
	/// </summary>
	void SendChatTypeChanged() {
		// Change Icon 
		GameObject dropIcon = GameUtils.FindGameObjectInChildrenByName(dropDownList.gameObject, "icon");
		if(currentType == ShowChatType.Private) {
			Utility.Hide(dropIcon);
			dropDownList.enabled = false;
			if(currentPrivateChatVO != null) {
				NGUIUtil.SetRoleName(dropDownList.TextLabel, currentPrivateChatVO.roleId);
			} else {
				dropDownList.TextLabel.text = string.Empty;
			}
		} else {
			Utility.Show(dropIcon);
			dropDownList.enabled = true;
			dropDownList.TextLabel.text = dropDownList.GetSelectItemLabel();
		}

		if(CurrentIsSendHorn()) {
			chatInput.SetTextInputState();
			chatInput.textInput.characterLimit = 30;
			UIGrayWidget.Get(chatInput.RecordBtn.gameObject).Gray = true;
		} else {
			chatInput.textInput.characterLimit = 50;
			UIGrayWidget.Get(chatInput.RecordBtn.gameObject).Gray = false;
		}
	}

	/// <summary>
	/// A horn send type does not count as horn while a private partner is selected, since such
	/// messages go privately.
	/// </summary>
	bool CurrentIsSendHorn() {
		if(currentSendType == SendChatType.SmallHorn || currentSendType == SendChatType.BigHorn || currentSendType == SendChatType.UltimateHorn) {
			if(currentType == ShowChatType.Private && currentPrivateChatVO != null) {
				return false;
			}
			return true;
		}
		return false;
	}



	/// <summary>
	/// Toggle object names map to the tab; an unknown name leaves the tab unchanged. Choosing the
	/// current tab again does nothing, so the view is not reloaded.
	/// </summary>
	private void OnToggleChangeHandler() {
		ShowChatType oldType = currentType;
		switch (toggleGroup.selected.name) {
		case "AllBtn":
			currentType = ShowChatType.All;
			break;
		case "HornBtn":
			currentType = ShowChatType.Horn;
			break;
		case "CurrentBtn":
			currentType = ShowChatType.Current;
			break;
		case "GuildBtn":
			currentType = ShowChatType.Guild;
			break;
		case "PrivateBtn":
			currentType = ShowChatType.Private;
			break;
		case "SystemBtn":
			currentType = ShowChatType.System;
			break;
		}
		if(oldType == currentType) {
			return;
		}
		RefreshAllChats();
		SendChatTypeChanged();
	}

	void RefreshAllChats() {
		mClear = true;
		willAddChats.Clear();
		willAddChats.AddRange(SingletonMonoBehaviour<ChatManager>.instance.GetAllChats(50));
		mChatChanged = true;
	}

	/// <summary>
	/// A role not yet listed is put first. The toggle is then moved to the private tab by its enum
	/// value, and the role is selected.
	/// </summary>
	void OnPrivateChatRoleActionHandler(PrivateChatRoleVO chat) {
		// First Log, should add at first
		if(!privateChatRoles.Contains(chat)) {
			privateChatRoles.Insert(0, chat);
		}
		toggleGroup.SelecedIndex = (int)ShowChatType.Private;
		SwichtPrivateChatRole(chat);

	}

	/// <summary>
	/// Only queues the message; Update draws it on the next frame.
	/// </summary>
	void OnGotNewMessageHandler(ChatVO chat) {
		willAddChats.Add(chat);
		mChatChanged = true;
	}

	/// <summary>
	/// Only chats with a cached entry can be removed from the rich text. The cache is static, so
	/// entries made by one panel instance stay available to later ones.
	/// </summary>
	void OnRemoveMessageHandler(ChatVO chat) {
		if(chatMessageCache.ContainsKey(chat)) {
			RichTextFormat.TextContentInfo info = chatMessageCache[chat];
			richText.RemoveTextContentInfo(info);
			chatMessageCache.Remove(chat);
		}
	}

	static Dictionary<ChatVO, RichTextFormat.TextContentInfo> chatMessageCache = new Dictionary<ChatVO, RichTextFormat.TextContentInfo>();

	Coroutine applyChatCoroutine;

	/// <summary>
	/// Reuses the cached layout when there is one; otherwise it builds the markup and caches the
	/// result. back is passed through to the rich text as given: ChatChange passes true for
	/// messages it treats as new and false for ones older than the first shown chat.
	/// </summary>
	void ApplyChat(ChatVO chat, bool back) {
		RichTextFormat.TextContentInfo info = null;
		if(chatMessageCache.ContainsKey(chat)) {
			info = chatMessageCache[chat];
		}
		if(info != null) {
			// from cache
			richText.ApplyContentInfo(info, back, false);
		} else {
			info = richText.ApplyString(GetChatRichTextMessage(chat), back, false);
			Util.TryAddValue<ChatVO, RichTextFormat.TextContentInfo>(chatMessageCache, chat, info);
		}
	}

	/// <summary>
	/// Runs when mChatChanged is set. It clears the view if asked, sets the layout for the tab (in
	/// the private tab, selecting the first role if none is chosen), then applies each pending chat
	/// that passes the tab filter. For example, if the first shown chat has timestamp 100, a
	/// pending chat at 90 is applied with back set to false, and one at 120 is applied with back
	/// set to true and counts as new.
	/// </summary>
	void ChatChange() {
		if(mClear) {
			richText.Clear();
			showChats.Clear();
		}
		if(currentType != ShowChatType.Private) {
			SwitchToNormalChat();
		} else {
			if(currentType == ShowChatType.Private && privateChatRoles.Count > 0) {
				if(currentPrivateChatVO == null) {
					SwichtPrivateChatRole(privateChatRoles[0]);
				} else {
					SingletonMonoBehaviour<ChatManager>.instance.ReadMessage(currentPrivateChatVO.roleId);
				}
				SwitchToPrivateChat();
			}
		}

		bool isBottom = false;
		isBottom = richText.IsScrollToTopAndBottom();
		bool hasNew = false;
		int index = 0;
		foreach(ChatVO chat in willAddChats) {
			if(ChatIsCurrentType(chat) && willAddChats.Contains(chat)) {
				ChatVO first = showChats.Count > 0 ? showChats[0] : null;
				if(first != null && chat.timestamp < first.timestamp) {
					ApplyChat(chat, false);
				} else {
					ApplyChat(chat, true);
					hasNew = true;
				}
				showChats.Add(chat);
			}
			index ++;
		}
		willAddChats.Clear();

		richText.Draw();
		// The view scrolls to the bottom after a full reload, or when new chats arrived while it
		// was already at the bottom; the argument is the opposite of mClear.
		if(hasNew && isBottom || mClear) {
			richText.ScrollToBottom(!mClear);
		}
		mClear = false;
		mChatChanged = false;
	}

	/// <summary>
	/// Delete mode stays on only while the UI's selected object is inside the role list; any other
	/// selection ends it and redraws the cells.
	/// </summary>
	void Update() {
		if(mChatChanged) {
			ChatChange();
		}
		if(deleteState) {
			if(UICamera.selectedObject != null) {
				if(NGUITools.IsChild(privateChatRoleWrap.transform, UICamera.selectedObject.transform)) {
					return;
				}
			}
			deleteState = false;
			privateChatRoleWrap.ResetContent(privateChatRoles.Count, false);
		}
	}

	/// <summary>
	/// All shows everything except history chats. Private shows only chats where the selected role
	/// is the sender or the receiver, and nothing when no role is selected. An unmatched tab gives
	/// false.
	/// </summary>
	bool ChatIsCurrentType(ChatVO chat) {
		switch(currentType) {
		case ShowChatType.All:
			return !chat.isHistroy;
		case ShowChatType.Current:
			if(chat.isCurrent) {
				return true;
			}
			break;

		case ShowChatType.Guild:
			if(chat.isGuild) {
				return true;
			}
			break;

		case ShowChatType.Horn:
			if(chat.isSpeaker) {
				return true;
			}
			break;
		
		case ShowChatType.Private:
			if(chat.isPrivate) {
				if(currentPrivateChatVO != null) {
					if(currentPrivateChatVO.roleId == chat.RoleId || currentPrivateChatVO.roleId == chat.DestId) {
						return true;
					}
				}
				return false;
			}
			break;

		case ShowChatType.System:
			if(chat.isSystem) {
				return true;
			}
			break;

		}
		return false;
	}

	protected override void ForwardAnimation() {
		base.ForwardAnimation();
	}

	bool IsInGuide() {
		return Singleton<GuideProxy>.instance.curType == GuideType.HornWord;
	}

	/// <summary>
	/// During the horn guide the input is filled from a random key "guideHorn0" to "guideHorn4",
	/// since Random.Range's integer form excludes its upper bound.
	/// </summary>
	protected override void OnEnable ()
	{
		base.OnEnable ();
		if(IsInGuide()) {
			string message = "guideHorn" + Random.Range( 0, 5 ) ;
			chatInput.textInput.value = LanguageManager.Get(message);
			if(started) {
				dropDownList.SelectedIndex = (int)FullScreenChatPanel.SendChatType.SmallHorn;
			}
		}
	}

	string GetRoleNameCode(ChatVO chat, bool desc = false) {
		return ChatBoxControl.GetRoleNameCode(chat, desc);
	}

	string GetRoleUrl(ChatVO chat, bool desc = false) {
		return ChatBoxControl.GetRoleUrl(chat, desc);
	}

	/// <summary>
	/// Starts from the Current defaults, then overrides the title, colours and backgrounds by the
	/// chat's flags, checked in this order: system, speaker kinds, current, guild, private. Lover
	/// horns and private chats replace the nickname with a localized pattern naming both sides.
	/// </summary>
	string GetChatRichTextMessage(ChatVO chat) {
		string chatBgName = "current_bg";
		string title = Singleton<StringTableReader>.instance.GetItem("Current");
		string bgName = "normal_bg";
		string nickName = string.Format("{1}[t=fsize:22,color:B27F6A]{0}[/t]", GetRoleNameCode(chat), ChatBoxControl.GetVipImageCode(chat.VipLevel));
		string message = RichTextFormat.IgnoreBBCodeColor(chat.message);
		if(string.IsNullOrEmpty(message)) {
			message = " ";
		}
		string messageColor = "78612F";
		string richText = string.Format("[t=color:78612F]{0}[/t]", message);
		if(chat.isSelf) {
			bgName = "self_chat_bg";
			messageColor = "6F6E6A";
		}

		if(chat.isSystem) {
			chatBgName = "system_bg";
			title = Singleton<StringTableReader>.instance.GetItem("System");

		} else if(chat.isSpeaker) {
			if(chat.isSmallSpeaker) {
				title = Singleton<StringTableReader>.instance.GetItem("SmallHorn");
				chatBgName = "small_horn_tiltle";
				bgName = "normal_bg";
			} else if(chat.isBigSpeaker) {
				title = Singleton<StringTableReader>.instance.GetItem("BigHorn");
				chatBgName = "big_horn_title_bg";
				bgName = "big_horn_chat_bg";
				messageColor = "2AA7A1";
			} else if(chat.isLoverSmallSpeaker) {
				title = Singleton<StringTableReader>.instance.GetItem("SmallLoverHorn");
				chatBgName = "small_horn_tiltle";
				bgName = "normal_bg";
				nickName = Singleton<StringTableReader>.instance.GetItem("LoverHornChat", ChatBoxControl.GetVipImageCode(chat.VipLevel) + GetRoleNameCode(chat, false), ChatBoxControl.GetVipImageCode(chat.DestVipLevel) + GetRoleNameCode(chat, true));
				nickName  = string.Format("[t=fsize:22,color:B27F6A]{0}[/t]",nickName);
			} else if(chat.isLoverBigSpeaker) {
				title = Singleton<StringTableReader>.instance.GetItem("BigLoverHorn");
				chatBgName = "big_horn_title_bg";
				bgName = "big_horn_chat_bg";
				nickName = Singleton<StringTableReader>.instance.GetItem("LoverHornChat", ChatBoxControl.GetVipImageCode(chat.VipLevel) + GetRoleNameCode(chat, false), ChatBoxControl.GetVipImageCode(chat.DestVipLevel) + GetRoleNameCode(chat, true));
				nickName  = string.Format("[t=fsize:22,color:B27F6A]{0}[/t]",nickName);
				messageColor = "2AA7A1";
			} else if(chat.isUSpeaker) {
				title = Singleton<StringTableReader>.instance.GetItem("UHorn");
				chatBgName = "zone_chat_title_bg";
				bgName = "zone_chat_bg";
				messageColor = "DF7F04";
			} else {
				title = Singleton<StringTableReader>.instance.GetItem("Horn");
				bgName = "big_horn_chat_bg";
				bgName = "normal_bg";
			}
		} else if(chat.isCurrent) {
			chatBgName = "current_bg";
			title = Singleton<StringTableReader>.instance.GetItem("Current");
		} else if(chat.isGuild) {
			chatBgName = "guild_bg";
			title = Singleton<StringTableReader>.instance.GetItem("Guild");
		} else if(chat.isPrivate) {
			chatBgName = "private_bg";
			title = Singleton<StringTableReader>.instance.GetItem("Private");
			if(chat.isSelf) {
				nickName = Singleton<StringTableReader>.instance.GetItem("PrivateChatMe", ChatBoxControl.GetVipImageCode(chat.DestVipLevel) + GetRoleNameCode(chat, true));
				nickName  = string.Format("[t=fsize:22,color:B27F6A]{0}[/t]",nickName);
			} else {
				nickName = Singleton<StringTableReader>.instance.GetItem("PrivateChat", ChatBoxControl.GetVipImageCode(chat.VipLevel) + GetRoleNameCode(chat, false));
				nickName  = string.Format("[t=fsize:22,color:B27F6A]{0}[/t]",nickName);
			}
		}
		
		// Question chats use their own markup in place of the coloured text.
		if(chat is QuestionChatVO) {
			richText = QuestionRichTextSymbolData.GetChatCode((QuestionChatVO)chat);
		} else {
			richText = string.Format("[t=color:{0}]{1}[/t]", messageColor, richText);
		}
		
		string retMessage = string.Empty;

		if(chat is RecordChatVO) {
			RecordChatVO recordChat = (RecordChatVO)chat;
			// Voice bubbles grow 32 units per second of recording, with a minimum width of 80: 2 s
			// gives 64 and is raised to 80, while 5 s gives 160.
			float sizePerSecond = 32;
			float width = (float)recordChat.recordTime * sizePerSecond;
			if(width < 80) {
				width = 80;
			}
			retMessage = string.Format(RecordChatStyle, chat.ChatId, chatBgName, richText, title, nickName, "", width, 1 + "*" + recordChat.ChatId, recordChat.readed ? string.Empty : "[p][img=redPoint][/img][/p]", GetRoleUrl(chat));

		} else {
			retMessage = string.Format(NormalChatStyle, chat.ChatId, chatBgName, richText, title, nickName, "", bgName, GetRoleUrl(chat));
		}

	
		return retMessage;
	}

}
