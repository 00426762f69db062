/*
 * Sends the input field's text through onMessage when the send button is clicked. Emoticon codes
 * picked in a ChatExpressPanel, instantiated under expressPanelPos in Start, are appended to the
 * text.
 */
using UnityEngine;

public class ChatExpressInput : MonoBehaviour
{
    public UIInput textInput;
	
	public UIButton sendMessageBtn;
	
	

	public event System.Action<string> onMessage;
	
	public GameObject expressPanelTemp;
	public GameObject expressPanelPos;
	private ChatExpressPanel expressBox;
	
	// Use this for initialization
	private void Start ()
	{
		if(sendMessageBtn != null)
		{
			EventDelegate.Add(sendMessageBtn.onClick, new EventDelegate.Callback(SendMessageHandler));
		}
		expressBox = NGUITools.AddChild(expressPanelPos, expressPanelTemp).GetComponent<ChatExpressPanel>();
		expressBox.OnMessage += ExpressMessage;
		CloseExpressBox();
	}
	
	void SendMessageHandler()
	{
		if(onMessage != null)
		{
			onMessage(textInput.value);
		}
	}

	void OnDisable()
	{
		CloseExpressBox();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void OpenExpressBox()
	{
		// Opening and inserting are both ignored while this component is disabled, and OnDisable
		// hides the box.
		if(!enabled)
			return;
		Utility.Show(expressBox.gameObject, true);
	}
	
	public void CloseExpressBox()
	{
		Utility.Hide(expressBox.gameObject);
	}
	
	void ExpressMessage(string str)
	{
		if(!enabled)
			return;
		
		string temp = textInput.value + str;
		// The code is appended only if Validate returns the combined text unchanged, so any
		// character the input's validation would alter or drop rejects the whole code.
		if(textInput.Validate(temp) == temp)
		{
			textInput.value = temp;
		}
	}
}
