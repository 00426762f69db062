/*
 * Renders one ChatVO as the text of a child UIRichTextAdvanced found in Awake. Voice chats show
 * their message as the caption inside a record bubble, and others show the message unchanged.
 */
using UnityEngine;

public class ChatSkin : MonoBehaviour
{
	UIRichTextAdvanced text;
	ChatVO mChat;
    private static readonly string RecordTemp = "[p][c=bg:small_record_bg,size:120*35,padding:10*1][img=record_icon,size:20*26][/img][t=fsize:20,color:836431]  {0}[/t][/c][/p]";	
	
	// Use this for initialization
	void Awake () 
	{
		text = GetComponentInChildren<UIRichTextAdvanced>();
	}
	/// <summary>
	/// 设置聊天内容，ChatVO
	/// </summary>
	/// <param name="chat">Chat.</param>
	public void SetChat(ChatVO chat)
	{
		mChat = chat;
		ChatChange();
	}
	
	/// <summary>
	/// 聊天内容变化时更改横跑聊天文本
	/// </summary>
	void ChatChange()
	{
		// Nothing is shown when no rich text child exists.
		if(text == null)
			return;
		if(mChat is RecordChatVO)
		{
			text.text = string.Format(RecordTemp, mChat.message);
		}
		else
		{
			text.text = mChat.message;
		}
	}
}
