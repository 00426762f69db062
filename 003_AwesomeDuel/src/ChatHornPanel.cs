/*
 * Horn chat panel: the player picks a horn item from a tab-filtered list, then types or records a
 * message and sends it through an added ChatHornProxy. A tab change loads that ChatType's items
 * from the proxy and selects the first one. Each selection redraws the wrap list and loads a skin
 * prefab for the preview box, falling back to a default skin. The InitData overloads wait a frame
 * and can preselect an item after switching to its tab, prefill the input, and set a title that
 * OnMessage prepends to sent text. ItemProxy item changes redraw the list so counts stay current,
 * and a hold-to-record button sends voice on release unless dragged out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

public class ChatHornPanel : BasePanel, IChatHornProxy, IMicroPhoneProxy {

	/// <summary>
	/// The skin name is appended to this folder to form the resource path, and is also passed as
	/// the asset name.
	/// </summary>
	private const string HORN_SKIN_PATH = "UI/hornskin/";

	/// <summary>
	/// 消息输入控制
	/// </summary>
	public ChatExpressInput input;
	
	/// <summary>
	/// 喇叭聊天代理类
	/// </summary>
	private ChatHornProxy proxy;

	private MicroPhoneProxy _microProxy;
	
	/// <summary>
	/// 显示有的喇叭
	/// </summary>
	public UIWrapContentEx hornList;

	/// <summary>
	/// 刷新或者自由频道
	/// </summary>
	public UIToggleGroup toggleGroup;

	//普通喇叭消息皮肤
	public GameObject horkSkinPos;

	protected override void Awake ()
	{
		base.Awake();
		// The proxies are added at runtime, so each panel instance gets its own pair.
		proxy = gameObject.AddComponent<ChatHornProxy>();
		_microProxy = gameObject.AddComponent<MicroPhoneProxy>();
		InputTitleLabel = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "InputTitleLabel");
		InputTitleLabel.text = string.Empty;

		Singleton<ItemProxy>.instance.ItemChangeHandler += UpdateChatList;
	}

	void OnDestroy()
	{
		// Checked for null because the singleton may already be gone when this panel is destroyed.
		if(Singleton<ItemProxy>.instance != null)
		{
			Singleton<ItemProxy>.instance.ItemChangeHandler -= UpdateChatList;
		}
	}

	private void InitData(UIData<string> data)
	{
		StartCoroutine(InitDataAfterFrame(data.data));
	}
	
	private void InitData(UIData<uint> selectItemData)
	{
		StartCoroutine(InitDataAfterFrame(selectItemData.data));
	}

	private void InitData(UIData<ChatHornData> data)
	{
		StartCoroutine(InitDataAfterFrame(data.data));
	}

	/// <summary>
	/// Preselects the item only when its id is greater than 0, then applies the message. It waits
	/// for any pending skin load before setting the title, because SetHornChatSkin ends by setting
	/// or resetting the input style and would otherwise overwrite the title.
	/// </summary>
	IEnumerator InitDataAfterFrame(ChatHornData data)
	{
		yield return null;
		if(data.selectItemId > 0)
		{
			yield return StartCoroutine(InitDataAfterFrame((uint)data.selectItemId));
		}
		yield return StartCoroutine(InitDataAfterFrame(data.message));
		if(skinRoutine != null)
		{
			yield return skinRoutine;
		}
		if(string.IsNullOrEmpty(data.title))
		{
			SetDefaultInputStyle();
		}
		else
		{
			SetLabelInputStyle(data.title);
		}
	}
	
	IEnumerator InitDataAfterFrame(string message)
	{
		// The input value is set one frame later, after the default style is applied.
		defaultMessage = message;
		yield return null;
		SetDefaultInputStyle();
		input.textInput.value = message;
	}
	
	IEnumerator InitDataAfterFrame(uint selectItemId)
	{
		yield return null;
		ChatType type = proxy.GetItemChatType(selectItemId);
		// Maps the item's chat type to a tab index. Any type not listed leaves the tab unchanged.
		switch(type)
		{
		case ChatType.SmallHorn:
		case ChatType.SmallHornFee:
			toggleGroup.SelecedIndex = 0;
			break;
		case ChatType.BigHorn:
		case ChatType.BigHornFee:
			toggleGroup.SelecedIndex = 1;
			break;
		case ChatType.ZoneHorn:
			toggleGroup.SelecedIndex = 2;
			break;
		case ChatType.ultimateSpeaker:
			toggleGroup.SelecedIndex = 3;
			break;
		}

		// The extra frame comes after switching tabs, before allChatItems (refilled by
		// OnToggleChange) is searched. If no item matches, the current selection stays.
		yield return null;
		foreach(var chatItem in allChatItems)
		{
			if(chatItem.itemId == selectItemId)
			{
				SelectChatItem(chatItem);
				break;
			}
		}
	}

	void SetDefaultInputStyle()
	{
		InputTitleLabel.text = string.Empty;
		// The default style is a 104-high label at y 53. The titled style is 78 high at y 27, so
		// both the height and the position shift by 26 to make room for the title.
		input.textInput.label.height = 104;
		CSTransform.SetLocalY(input.textInput.label.transform, 53);
	}
	
	void SetLabelInputStyle(string message)
	{
		InputTitleLabel.text = message;
		input.textInput.label.height = 78;
		CSTransform.SetLocalY(input.textInput.label.transform, 27);
	}
	
	private string defaultMessage = string.Empty;
	private UILabel InputTitleLabel;

	private void SetInputState()
	{
		GameObject keyboardInput = GameUtils.FindGameObjectInChildrenByName (gameObject, "KeyboradInput");
		GameObject microInput = GameUtils.FindGameObjectInChildrenByName (gameObject, "RecordInput");
		Utility.Hide (keyboardInput);
		Utility.Hide (microInput);
		// In record mode the microphone input is shown and text entry is disabled. Otherwise the
		// keyboard input is shown.
		if(RecordState)
		{
			Utility.Show(microInput);
			input.textInput.enabled = false;
		}
		else
		{
			input.textInput.enabled = true;
			Utility.Show(keyboardInput);
		}
	}
	/// <summary>
	/// 切换录音和输入输入框
	/// </summary>
	public void SwitchInputState()
	{
		RecordState = !RecordState;
		SetInputState ();
	}
	void Start ()
	{
		input.onMessage += OnMessage;
		EventDelegate.Add(toggleGroup.OnToggleChange, OnToggleChange);
		hornList.onInitializeItem += HornListRenderHandler;
		SetInputState ();
		UIButton RecordBtn = GameUtils.GetComponentInChildrenByName<UIButton> (gameObject, "StartRecordBtn");
		if (RecordBtn != null) {
			// Pressing clears the cancel flag and starts recording. Releasing stops recording and
			// sends it with the selected item, unless a drag-out has already cancelled it.
			UIEventListener.Get(RecordBtn.gameObject).onPress += (go,state)=>{
				if(state)
				{
					CancleRecordSend=false;
					StartRecord();
				}
				else
				{
					if(!CancleRecordSend)
					{
						StopRecord();
						proxy.SendChatRecord(currentSelectedChatItem);
					}
				}
			};
			// Dragging out stops recording at once and sets the flag, so the later release neither
			// stops again nor sends.
			UIEventListener.Get(RecordBtn.gameObject).onDragOut += (go)=>{
				StopRecord();
				CancleRecordSend=true;
			};
		}
	}

	public void StartRecord()
	{
		_microProxy.StartRecord ();
	}


	public void StopRecord()
	{
		_microProxy.StopRecord ();
	}
	
	private void HornListRenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		// Recycled rows outside the item list are hidden.
		if(realIndex < 0 || realIndex >= allChatItems.Count)
		{
			Utility.Hide(go);
			return;
		}
		
		ChatHornProxy.ChatItemVO itemVO = allChatItems[realIndex];
		
		UITexture icon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "hornIcon");

		NGUIUtil.SetUITexturePath(icon, itemVO.iconPatn);
		
		UILabel count = GameUtils.GetComponentInChildrenByName<UILabel>(go, "itemCount");
		// The count is read live from ItemProxy, so a redraw after an item change shows the new
		// amount.
		count.text = Singleton<ItemProxy>.instance.GetItemCountByItemID((int)itemVO.itemId).ToString();
		
		GameObject selected = GameUtils.FindGameObjectInChildrenByName(go, "selected");
		if(itemVO.itemId == currentSelectedChatItem.itemId)
		{
			Utility.Show(selected);
		}
		else
		{
			Utility.Hide(selected);
		}

		// The item is stored as the row's parameter so the click handler can read it back.
		UIEventListener.Get(go).onClick = HornListSelectedChangeHandler;
		UIEventListener.Get(go).parameter = itemVO;
	}
	
	private void HornListSelectedChangeHandler(GameObject go)
	{
		ChatHornProxy.ChatItemVO itemVO = (ChatHornProxy.ChatItemVO)UIEventListener.Get(go).parameter;
		
		if(itemVO != null)
		{
			SelectChatItem(itemVO);
		}
	}

	private ChatHornProxy.ChatItemVO currentSelectedChatItem;

	private Coroutine skinRoutine;

	private bool RecordState;
	private bool CancleRecordSend;

	private void SelectChatItem(ChatHornProxy.ChatItemVO item)
	{
		// The selection is set before ResetContent so the redraw moves the "selected" marker. The
		// routine is kept so InitData can wait for it.
		currentSelectedChatItem = item;
		hornList.ResetContent(allChatItems.Count);
		skinRoutine = StartCoroutine(SetHornChatSkin(currentSelectedChatItem));

	}
	
	IEnumerator SetHornChatSkin(ChatHornProxy.ChatItemVO itemvo)
	{
        //获取小喇叭皮肤
        string hornSkinName = ChatHornProxy.GetChatSkinName(itemvo.itemId);
        string path = HORN_SKIN_PATH + hornSkinName;
		RefData<GameObject> getData = new RefData<GameObject>();
		GameObject temp = null;
		yield return StartCoroutine(Singleton<ResourceManager>.instance.LoadGameObject(path, hornSkinName, getData));
		// The old skin is cleared only after the load finishes, right before the new one is added.
		Util.ClearChild (horkSkinPos.transform);

		if(getData.data != null) 
		{
			temp = getData.data;
		}
		else 
		{
			// When the item's own skin fails to load, the default skin is tried. If that also
			// fails, the box stays empty.
			hornSkinName = "ChatHornBoxS_default";
			path = HORN_SKIN_PATH + hornSkinName;
			yield return StartCoroutine(Singleton<ResourceManager>.instance.LoadGameObject(path, hornSkinName, getData));
			if( getData.data != null) 
				temp = getData.data;
		}
		
		if(temp != null) {
			GameObject hornBoxGo = NGUITools.AddChild(horkSkinPos, temp);
			HornBoxSkin hornBox = hornBoxGo.GetComponent<HornBoxSkin>();
			hornBox.SetChat(itemvo.chatDesc);	
		}
		
		
		// A newer selection may have started while loading. In that case this run stops before
		// touching the input style and leaves it to the newer run.
		if(itemvo != currentSelectedChatItem)
		{
			yield break;
		}

		#region 情侣小喇叭
		ItemData itemdata = Singleton<ItemReader>.instance.GetItem(itemvo.itemId);
		// For lover horns with a lover set, the title is formatted with the player's and the
		// lover's nicknames. OnMessage then prefixes that title to every message sent.
		if(itemdata.isLSSpeaker || itemdata.isLBSpeaker) {//情侣小喇叭
			if(SingletonMonoBehaviour<FriendManager>.instance.lover != null) {
				string title = string.Format(Singleton<StringTableReader>.instance.GetItem("LoverTaskTitle"), SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick, SingletonMonoBehaviour<FriendManager>.instance.lover.NickName);
				SetLabelInputStyle(title);
				yield break;
			}
		}
		#endregion

		//恢复到原来的面板
		SetDefaultInputStyle();
		
	}
	
	private void OnToggleChange()
	{
		// The selected toggle's object name picks the horn type. Any other name leaves the list
		// unchanged.
		switch(toggleGroup.selected.name)
		{
		case "smallSpeaker":
			SetHornType(ChatType.SmallHorn);
			break;
		case "bigSpeaker":
			SetHornType(ChatType.BigHorn);
			break;
		case "zoneSpeaker":
			SetHornType(ChatType.ZoneHorn);
			break;
		case "ultimateSpeaker":
			SetHornType(ChatType.ultimateSpeaker);
			break;
		}
	}
	
	private void OnMessage(string message)
	{
		// Adds the title shown above the input, which is empty in the default style, to the start
		// of the text sent.
		message = InputTitleLabel.text + message;
		if(proxy.SendHornMessage(message, currentSelectedChatItem))
		{
		}
		
		// Guide step 5 is reported after every send attempt, whatever SendHornMessage returned.
		Singleton<GuideProxy>.instance.task_HornWord (GuideStep.Step_5, null, null);
	}
	
	private void SetHornType(ChatType type)
	{
		AddChatItem( proxy.GetAllChatItems(type) );
	}
	
	private void AddChatItem(ChatHornProxy.ChatItemVO[] items)
	{
		allChatItems.Clear();
		allChatItems.AddRange(items);
		// With no items only the list is redrawn, and the previous selection and skin stay as they
		// were.
		if(items.Length > 0)
		{
			SelectChatItem(items[0]);
		}
		else
		{
			UpdateChatList();
		}
	}
	
	List<ChatHornProxy.ChatItemVO> allChatItems = new List<ChatHornProxy.ChatItemVO>();
	
	private void UpdateChatList()
	{
		hornList.ResetContent(allChatItems.Count);
	}
	

	/// <summary>
	/// 动画完毕时通知向导完成任务
	/// </summary>
	protected override void ForwardAnimation ()
	{
		base.ForwardAnimation();
		// Guide step 4 is reported once the panel's opening animation has finished.
		if(Singleton<GuideProxy>.instance.task_HornWord(GuideStep.Step_4, gameObject.GetComponent<BasePanel>(), null))
		{
			
		}
	}
}
