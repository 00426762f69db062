/*
 * Chat input bar that slides between a keyboard box and a voice box. It raises onMessage with
 * typed text and onRecord with the recorded bytes and duration. Start caches both boxes' x
 * positions, wires the buttons and snaps to keyboard mode. Emoticons from an instantiated
 * ChatExpressPanel are appended to the text, and recording goes through a MicroPhoneProxy added in
 * Awake.
 */
using UnityEngine;

public class ChatUIInput : MonoBehaviour , IMicroPhoneProxy
{
    public UIInput textInput;
	
	public UIButton sendMessageBtn;
	
	public UIButton StartRecordBtn;
	
	public UIButton RecordBtn;
	public UIButton KeyBoadBtn;
	
	public GameObject recordInputBox;
	public GameObject keyBoadInputBox;
	
	public bool needClearAfterSend = true;

	public event System.Action<string> onMessage;
	public event System.Action<byte [], int> onRecord;
	
	public GameObject expressPanelTemp;
	public GameObject expressPanelPos;
	
	MicroPhoneProxy proxy;
	
	private ChatExpressPanel expressBox;
	
	bool CancleRecordSend = false;
	/// <summary>
	/// Starts true so that the SetRecordInput(false, false) call in Start passes the same-state
	/// check and actually lays out keyboard mode.
	/// </summary>
	bool isRecordInput = true;

	/// <summary>
	/// Starting x positions of the two boxes; the tweens keep them and change only y.
	/// </summary>
	float _recordInputX = 0;
	float _keyboardInputX = 0;

	// Use this for initialization
	void Awake () 
	{
		proxy = gameObject.AddComponent<MicroPhoneProxy>();
	}
	
	// Use this for initialization
	void Start () 
	{
		ListenButtonsClickEvent();
		
		_recordInputX = recordInputBox.transform.localPosition.x;
		_keyboardInputX = keyBoadInputBox.transform.localPosition.x;
		SetRecordInput(false, false);
		
		expressBox = NGUITools.AddChild(expressPanelPos, expressPanelTemp).GetComponent<ChatExpressPanel>();
		expressBox.OnMessage += ExpressMessage;
		CloseExpressBox();
	}
	
	void ListenButtonsClickEvent()
	{
		//发送文字聊天事件
		EventDelegate.Add(sendMessageBtn.onClick, new EventDelegate.Callback(SendMessageHandler));
		
		//切换到录音
		if(RecordBtn != null)
		{
			EventDelegate.Add(RecordBtn.onClick, delegate() {
				SetRecordInput(true);	
			});
		}
		//切换到键盘输入
		if(KeyBoadBtn != null)
		{
			EventDelegate.Add(KeyBoadBtn.onClick, delegate() {
				SetRecordInput(false);	
			});
		}
		
		if(StartRecordBtn != null)
		{
			// Release sends only if no drag-out happened since the press; StartRecord resets the
			// flag.
			UIEventListener.Get(StartRecordBtn.gameObject).onPress += (go, state)=>{
				if(state)
				{
					StartRecord();					
				}
				else  if ( !CancleRecordSend )
				{
					
					// StopRecord runs before SendRecord reads the proxy's current record and time.
					StopRecord();
					SendRecord();
				}
			};
			UIEventListener.Get(StartRecordBtn.gameObject).onDragOut += (go)=>{
				StopRecord();
				CancleRecordSend = true;
			};
		}
	}
	
	void SendMessageHandler()
	{
		if(onMessage != null)
		{
			// Listeners receive the text before it is cleared.
			onMessage(textInput.value);
		}
		if (needClearAfterSend)
		{
			Clear();
		}
	}
	
	public void Clear()
	{
		textInput.value = string.Empty;
	}
	
	void StartRecord()
	{
		CancleRecordSend = false;
		proxy.StartRecord();
	}
	
	void StopRecord()
	{
		proxy.StopRecord();

	}
	
	void SendRecord()
	{
		if(onRecord != null)
		{
			onRecord(proxy.GetCurrentRecord(), proxy.GetCurrentRecordTime());
		}
	}
	
	public void SetTextInputState()
	{
		SetRecordInput(false, false);
	}
	
	void SetRecordInput(bool state, bool smooth = true)
	{
		// A request for the mode already active does nothing.
		if(isRecordInput == state)
			return;
		
		isRecordInput = state;
		// Both boxes are shown, then the chosen one slides to y 0 and the other slides to y -200
		// and is hidden when its tween ends. With smooth false the time is 0, so the other box is
		// also hidden at once.
		float time = smooth ? 0.2f : 0;
		Utility.Show(recordInputBox, true);
		Utility.Show(keyBoadInputBox, true);
		if(state)
		{
			TweenPosition.Begin(recordInputBox, time, new Vector3(_recordInputX, 0, 0)).SetOnFinished(delegate() {
			});
			TweenPosition.Begin(keyBoadInputBox, time, new Vector3(_keyboardInputX, -200, 0)).SetOnFinished(delegate() {
				Utility.Hide(keyBoadInputBox);
			});
			if(time == 0) 
			{
				Utility.Hide(keyBoadInputBox);
			}
		}
		else
		{
			TweenPosition.Begin(keyBoadInputBox, time, new Vector3(_keyboardInputX, 0, 0)).SetOnFinished(delegate() {
			});
			TweenPosition.Begin(recordInputBox, time, new Vector3(_recordInputX, -200, 0)).SetOnFinished(delegate() {
				Utility.Hide(recordInputBox);
			});
			if(time == 0) 
			{
				Utility.Hide(recordInputBox);
			}
		}
	}
	
	public void OpenExpressBox()
	{
		Utility.Show(expressBox.gameObject, true);
	}
	
	public void CloseExpressBox()
	{
		Utility.Hide(expressBox.gameObject);
	}
	
	void ExpressMessage(string str)
	{
		//打完字之后，达到最大文本输入，词条不会马上消失，要ValidateChar试了才行
		if(textInput.Validate(textInput.value + str) == textInput.value + str)
		{
			textInput.value += str;			
			// Inserting an emoticon while in voice mode switches to the keyboard box.
			if(isRecordInput)
			{
				SetRecordInput(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void AddChat(ChatVO chat)
	{
		
	}
	
	public void SetType(ChatTabType type)
	{
		
	}
}
