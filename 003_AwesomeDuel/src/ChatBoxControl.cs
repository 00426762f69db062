/*
 * Drives a compact chat box. Each incoming ChatVO is turned into rich-text markup and appended or
 * prepended to one UIRichTextAdvanced, and horn messages are shown in a skin prefab loaded
 * separately. Awake attaches a ChatProxy and a MicroPhoneProxy, which the click handlers and the
 * press-to-talk button use to open the full chat panel and to record and send voice. AddChat picks
 * the position by timestamp, and ApplyChat reuses layouts from a static cache shared by every
 * instance. Update starts the horn skin coroutine once per change, and Clear leaves the scroll
 * reset to the next Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ChatBoxControl : MonoBehaviour, IChatProxy, IMicroPhoneProxy {
	
	public UIRichTextAdvanced chatText;
	public GameObject hornSkinPos;
	public UIScrollView scroll;
	public UIScrollBar scrollBar;
	public GameObject Bg;
	/// <summary>
	/// AddChat compares each new chat with index 0 and inserts older ones in front of it, so the
	/// list stays in timestamp order at its front.
	/// </summary>
	List<ChatVO> showChatVOs = new List<ChatVO> ();
	
	
	/// <summary>
	/// Only read by GetMax.
	/// </summary>
	int MaxChatContent = 10;
	
	string chatStr = string.Empty;
	
	/// <summary>
	/// Set by Clear so that the next Update scrolls the emptied text back to the top.
	/// </summary>
	bool cleared = false;
	
	/// <summary>
	/// Name of the horn skin prefab now under hornSkinPos; ChangeHornChatSkin compares against it
	/// to skip reloading the same skin.
	/// </summary>
	string hornSkin = "ChatHornBoxS_default";
	
	/// <summary>
	/// While true, Update fires the panel's onClipMove every frame so that clip-dependent widgets
	/// refresh during a scroll animation.
	/// </summary>
	public bool animing = false;	
	GameObject UnReadTip;
	
	void Awake( )
	{
		// The proxies are added at runtime, so every other method that uses them relies on Awake
		// having run first.
		_proxy = gameObject.AddComponent<ChatProxy>();
		_proxy.UseFilter = true;
		_microProxy = gameObject.AddComponent<MicroPhoneProxy>();
		if(hornSkinPos != null)
		{
			UIEventListener.Get(hornSkinPos).onClick += HornBtnClick;
		}
		
		
		// Tapping the text backdrop or Bg opens the full chat panel, like the horn and chat
		// buttons. Both references must be assigned because they are used without null checks.
		UIEventListener.Get ( chatText.bg.gameObject ).onClick  += ( obj ) => {
			_proxy.OpenChatPanel();
		
		};
		
		UIEventListener.Get ( Bg.gameObject ).onClick  += ( obj ) => {
			_proxy.OpenChatPanel();
		
		};
		
		
	}
	
	void OnFilterChangeAction( )
	{
		
		
		
	}
	
	void Start( )
	{
		UnReadTip = GameUtils.FindGameObjectInChildrenByName ( this.gameObject,"UnReadTip" );
		Utility.Hide ( UnReadTip );
		
		
		// Link clicks inside the rendered markup, such as role names and voice bubbles, go to
		// ChatManager's shared handler.
		chatText.OnURLClickAction += ChatManager.RichTextClickHandler;
		
		//发送聊天
		UIButton chatBtn = GameUtils.GetComponentInChildrenByName<UIButton>(this.gameObject,"ChatBtn");
		if(chatBtn != null)
		{
			EventDelegate.Add(chatBtn.onClick, new EventDelegate.Callback(ChatBtnClick));
		}
		
		//录音
		UIButton RecordBtn = GameUtils.GetComponentInChildrenByName<UIButton>(this.gameObject,"StartRecord");
		if(RecordBtn != null)
		{
			// Press starts recording and release stops and sends, unless the finger dragged off
			// the button first. The proxy can veto either edge through CurrentStateCanSendRecord.
			UIEventListener.Get(RecordBtn.gameObject).onPress += (go, state)=>{

				if(!_proxy.CurrentStateCanSendRecord(state))
					return;	
				if(state)
				{
					CancleRecordSend = false;
					StartRecord();					
					
				}
				else  if ( ! CancleRecordSend )
				{
					StopRecord();
					_proxy.SendChatRecord ( );

				}
			};
			// Dragging out stops the recording at once and marks it cancelled, so the later
			// release skips StopRecord and SendChatRecord. The next press clears the flag.
			UIEventListener.Get(RecordBtn.gameObject).onDragOut += (go)=>{
				StopRecord();
				CancleRecordSend = true;
			};
		}
		
	}
	

	void CustomDataRenderHandler(string data, string type, GameObject go)
	{
		// type holds the numeric ChatLinkType as text; int.Parse throws on anything else.
		ChatLinkType chatType = (ChatLinkType)int.Parse(type);
		switch(chatType)
		{
		case ChatLinkType.Record:
			// Record data is split on underscores and its second field is shown with the localized
			// Second suffix. For example, parts a and 7 show 7 followed by that string.
			if(data.Contains("_"))
			{
				var strs = data.Split('_');
				UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Label");
				if(label != null)
				{
					label.text = strs[1] +Singleton<StringTableReader>.instance.GetItem("Second");
				}
			}
			break;
		case ChatLinkType.RoleInfo:

			break;
		}
	}
	
	bool CancleRecordSend = false;
	
	void HornBtnClick(GameObject go)
	{
		_proxy.OpenChatPanel();
	}
	
	/// <summary>
	/// Opens the chat filter dialog asynchronously.
	/// </summary>
	public void ShowFileterPanel( )
	{
	
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChatFilterPanel);
	}
	
	void ChatBtnClick()
	{
		_proxy.OpenChatPanel();
	}
	
	/// <summary>
	/// Set by HornChatChange and consumed by Update, which starts one skin coroutine per change.
	/// </summary>
	bool hornChatChanged = false;
	ChatVO hornChatVo = null;
	
	public void StartRecord()
	{
		_microProxy.StartRecord();	
		
	}
	
	public void StopRecord()
	{
		_microProxy.StopRecord();
		
		
	}
	
	/// <summary>
	/// Placeholders: {0} background sprite, {1} channel label, {2} sender markup, {3} text color,
	/// {4} message body. The system template has no sender slot and uses a fixed color.
	/// </summary>
	private static readonly string messageTemp = "[p][c=bg:{0},halign:center,valign:mid]{1}[/c]{2}：[t=color:{3}]{4}[/t][/p]";
	private static readonly string SystemMessageTemp = "[p][c=bg:{0},halign:center,valign:mid]{1}[/c]：[t=color:ffea00]{2}[/t][/p]";
	
	/// <summary>
	/// In the voice row, {3} becomes the Record link url so that a click on the bubble reaches the
	/// link handler, and {4} is the caption.
	/// </summary>
	private static readonly string RecordTemp = "[p][c=bg:{0},halign:center,valign:mid]{1}[/c]{2}：[c=bg:small_record_bg,size:120*35,url:{3},padding:10*1][img=record_icon,size:20*26][/img][t=fsize:20,color:836431]  {4}[/t][/c][/p]";
	
	/// <summary>
	/// Layout results are keyed by ChatVO and shared by all instances. Clear leaves this cache
	/// intact, so a chat added again reuses its earlier layout.
	/// </summary>
	static Dictionary<ChatVO, RichTextFormat.TextContentInfo> chatMessageCache = new Dictionary<ChatVO, RichTextFormat.TextContentInfo>();
	
	/// <summary>
	/// Question chats carry link code built from the question data instead of the plain message.
	/// </summary>
	private static string GetRealChatMessage( ChatVO chat )
	{
		if(chat is QuestionChatVO)
		{
			return QuestionRichTextSymbolData.GetChatURLCode ( chat as QuestionChatVO );
		}
		return chat.message;
	}
	
	public static string GetChatRoleNameUrl ( ChatVO chat , string color = "")
	{
		return string.Format(
			"{0}{1}",
			GetVipImageCode( chat.VipLevel) ,
			GetRoleNameCode ( chat , false, color)
			);
		
	}
	
	public static string GetChatDestRoleNameUrl(ChatVO chat , string color = "")
	{
		return string.Format(
			"{0}{1}",
			GetVipImageCode( chat.DestVipLevel) ,
			GetRoleNameCode ( chat , true, color)
			);
	}

    /// <summary>
    /// Names from another zone are shown as plain colored text with no link. A zoneId of -1, 0 or
    /// the player's own zone gives an underlined link from GetRoleUrl. For example, zoneId 3 while
    /// mZoneId is 1 gives a plain name. An empty color leaves the style slot blank.
    /// </summary>
    public static string GetRoleNameCode(ChatVO chat, bool desc = false, string color = "")
    {
        string urlColor = string.IsNullOrEmpty(color) ? string.Empty : string.Format("color:{0}", color);
        if (chat.zoneId != -1 && chat.zoneId != SingletonMonoBehaviour<RoleManager>.instance.mZoneId && chat.zoneId != 0)
        {
            return string.Format("[t={1}]{0}[/t]", desc ? chat.DestRoleName : chat.RoleName, urlColor);
        }
        return string.Format("[t=u,{2},url:{0}]{1}[/t]", GetRoleUrl(chat, desc), desc ? chat.DestRoleName : chat.RoleName, urlColor);
    }

	public static string GetRoleUrl ( ChatVO chat, bool desc = false)
	{
		// The link payload is the RoleInfo enum value, an asterisk, then the sender id, or the
		// target id when desc is true.
		return (int)ChatLinkType.RoleInfo + "*" + ( desc ? chat.DestId : chat.RoleId );
	}

	/// <summary>
	/// Checks isSystem, isPrivate, isGuild and isSpeaker in that order to pick the channel label,
	/// background sprite and color; anything else is the current channel in white. Voice chats are
	/// then re-rendered with the record template. That keeps the channel and color chosen above but
	/// always uses the current background.
	/// </summary>
	public static string GetChatStr(ChatVO chat)
	{
		string temp = string.Empty;
		
		string r = "ffffff";
		
		string channel = Singleton<StringTableReader>.instance.GetItem("Current");
		string message = string.Empty;
		if(chat.isSystem)
		{
			channel = Singleton<StringTableReader>.instance.GetItem("System");
			temp = string.Format(SystemMessageTemp, "system_bg", channel, GetRealChatMessage( chat ));
			r = "FF5B5B";
		}
		else if(chat.isPrivate)
		{
			channel = Singleton<StringTableReader>.instance.GetItem("Private");
			r = "C387FF";
			// Sent private lines name the target and received ones name the sender, both through
			// localized templates.
			if(chat.isSelf)
			{
				message = Singleton<StringTableReader>.instance.GetItem("PrivateChatMe", GetChatDestRoleNameUrl(chat, string.Empty));
				message = string.Format("[t=color:{0}]{1}[/t]", r, message);
			}
			else
			{
				message = Singleton<StringTableReader>.instance.GetItem("PrivateChat", GetChatRoleNameUrl(chat, string.Empty));
				message = string.Format("[t=color:{0}]{1}[/t]", r, message);
			}
			
			temp = string.Format(messageTemp, "private_bg", channel, message, r, GetRealChatMessage( chat ));
		}
		else if(chat.isGuild)
		{
			r = "00DDE1";
			channel = Singleton<StringTableReader>.instance.GetItem("Guild");
			message = GetChatRoleNameUrl(chat, r);
			temp = string.Format(messageTemp, "guild_bg", channel, message, r, GetRealChatMessage( chat ));
		}
        else if (chat.isSpeaker)
        {
            // Each speaker variant sets its own label, color and sprite. An unmatched speaker
            // keeps the small horn sprite and white.
            string bg = "small_horn_tiltle";
            if (chat.isSmallSpeaker)
            {
                channel = Singleton<StringTableReader>.instance.GetItem("SmallHorn");
                r = "FF59A5";

                message = GetChatRoleNameUrl(chat, r);
            }
            else if (chat.isBigSpeaker)
            {
                channel = Singleton<StringTableReader>.instance.GetItem("BigHorn");
                bg = "big_horn_title_bg";
                r = "84FAF6";

                message = GetChatRoleNameUrl(chat, r);
            }            
            else if (chat.isLoverBigSpeaker)
            {
                bg = "big_horn_title_bg";
                channel = Singleton<StringTableReader>.instance.GetItem("BigLoverHorn");
                r = "84FAF6";
                string chatMessage = Singleton<StringTableReader>.instance.GetItem("LoverHornChat", GetChatRoleNameUrl(chat, string.Empty), GetChatDestRoleNameUrl(chat, string.Empty));
                message = string.Format("[t=color:{0}]{1}[/t]", r, chatMessage);
            }
            else if (chat.isLoverSmallSpeaker)
            {
                channel = Singleton<StringTableReader>.instance.GetItem("SmallLoverHorn");
                r = "FF59A5";
                string chatMessage = Singleton<StringTableReader>.instance.GetItem("LoverHornChat", GetChatRoleNameUrl(chat, string.Empty), GetChatDestRoleNameUrl(chat, string.Empty));
                message = string.Format("[t=color:{0}]{1}[/t]", r, chatMessage);
            }
            else if (chat.isUSpeaker)
            {
                channel = Singleton<StringTableReader>.instance.GetItem("UHorn");
                bg = "zone_chat_title_bg";
                r = "FFD02C";
                message = GetChatRoleNameUrl(chat, r);
            }
            else
            {
                channel = Singleton<StringTableReader>.instance.GetItem("Horn");
                message = GetChatRoleNameUrl(chat, r);
            }
            temp = string.Format(messageTemp, bg, channel, message, r, GetRealChatMessage(chat));
        }
		else
		{
			channel = Singleton<StringTableReader>.instance.GetItem("Current");
			
			// Built inline rather than through GetRoleNameCode, so names on the current channel
			// are always links regardless of zone.
			message = string.Format("{3}[t=color:{0},u,url:{1}]{2}[/t]", r,(int) ChatLinkType.RoleInfo + "*"+ chat.RoleId, chat.RoleName, GetVipImageCode( chat.VipLevel) );
			temp = string.Format(messageTemp, "current_bg", channel, message, r, GetRealChatMessage( chat ));
		}
		
		// This check runs after the channel branches and overrides their template.
		if(chat is RecordChatVO )
		{
			var record = chat as RecordChatVO;
			message = GetChatRoleNameUrl(chat, r);
			temp = string.Format(RecordTemp, "current_bg", channel, message, (int)ChatLinkType.Record + "*" + record.ChatId,  GetRealChatMessage( chat ));
		}
		return temp;
	}
	
	public static string GetVipImageCode( int level )
	{
		// Zero or negative levels show no badge; level 3 gives an img tag for sprite VIP3.
		if(level <= 0)
			return string.Empty;
		return string.Format("[img=VIP{0}][/img]", level);
	}
	
	private void ApplyChat(ChatVO chat, bool back)
	{
		bool isScrollToTop = false;
			// The scroll state is sampled before the new line changes the content. If it held, an
			// appended line scrolls the view back to the top afterwards.
			isScrollToTop = chatText.IsScrollToTopAndBottom(true);
		RichTextFormat.TextContentInfo info = null;
		if(chatMessageCache.ContainsKey(chat))
		{
			info = chatMessageCache[chat];
		}
		if(info != null)
		{
			chatText.ApplyContentInfo(info, back);
		}
		else
		{
			// On a cache miss the chat is formatted, laid out and stored for later reuse.
			info = chatText.ApplyString(GetChatStr(chat), back);
			Util.TryAddValue( chatMessageCache , chat , info );
		}
		
			if(!back && isScrollToTop)
				chatText.ScrollToTop(true);
	}

	public void AddChat(ChatVO chat)
    {
		// Example: if the first shown chat has timestamp 100, a chat stamped 90 is inserted at
		// index 0 and laid out at the back. One stamped 110, or 100, is appended. With no chat
		// shown the new one is appended. Nothing happens when chatText is unassigned, not even the
		// horn update.
		var lastChat = showChatVOs.Count > 0 ? showChatVOs[0] : null;
        if (chatText != null)
        {
            if (chat.showInHorn)
                HornChatChange(chat);

            if (null != lastChat && chat.timestamp < lastChat.timestamp)
            {
                showChatVOs.Insert(0, chat);
                ApplyChat(chat, true);
            }
            else
            {
                showChatVOs.Add(chat);
                ApplyChat(chat, false);
            }
        }
    }
	
	void HornChatChange(ChatVO chat)
	{
		// Only these four horn types replace the horn box. Adding the same object again does not
		// trigger another skin load.
		if(chat.chatType == RALSAVO.ChatType.RedHorn || chat.chatType == RALSAVO.ChatType.CardHorn 
			|| chat.chatType == RALSAVO.ChatType.BlueHorn || chat.chatType == RALSAVO.ChatType.FeedBackHorn)
		{
			if(hornChatVo != chat)
			{
				hornChatVo = chat;
				hornChatChanged = true;
			}
		}
	}
	
	/// <summary>
	/// 更改横跑聊天所使用的皮肤
	/// </summary>
	/// <returns>The horn chat skin.</returns>
	IEnumerator ChangeHornChatSkin() {
		// hornChatVo is set here because only HornChatChange raises the flag that starts this
		// coroutine.
		string currentHornSkin = ChatManager.GetChatSkinName(hornChatVo.hornCardItemId, hornChatVo.SkinId);
		
		
		string path = "UI/hornskin/" + currentHornSkin;
		HornBoxSkin hornBox = null;
		if(hornSkin == currentHornSkin)
		{
			hornBox = hornSkinPos.GetComponentInChildren<HornBoxSkin>();			
		}
		else
		{
			// A different skin clears the old prefab and loads the new one by name. If loading
			// yields nothing, it falls back to the default skin.
			hornBox = hornSkinPos.GetComponentInChildren<HornBoxSkin>();
			Util.ClearChild(hornSkinPos.transform);
			
			RefData<GameObject> getData = new RefData<GameObject>();
			
			
			yield return StartCoroutine(Singleton<ResourceManager>.instance.LoadGameObject(path , currentHornSkin, getData ));
			
			GameObject temp =null;
			
			if(getData.data != null)
			{
				temp =getData.data ;
			}
			else
			{
				currentHornSkin = "ChatHornBoxS_default";
				path = "UI/hornskin/" + currentHornSkin;
				yield return StartCoroutine(Singleton<ResourceManager>.instance.LoadGameObject(path , currentHornSkin, getData));
				if(getData.data != null)
				{
					temp =getData.data ;
				}
			}

			if(temp != null)
			{
				
				GameObject hornBoxGo = NGUITools.AddChild(hornSkinPos, temp);
				hornBox = hornBoxGo.GetComponent<HornBoxSkin>();
			}
		}
		
		if(hornBox != null)
		{	
			// hornSkin changes only when a HornBoxSkin component was found, so after a failed load
			// the next change tries again.
			hornSkin = currentHornSkin;			
			hornBox.SetChat(hornChatVo);
			
		}
	}

	private ChatProxy _proxy;
	
	void Update()
	{

		// The flag is reset right after the coroutine starts. Several horn chats in one frame
		// start a single load, for the last of them.
		if(hornChatChanged)
		{
			//在更改横跑的皮肤时才调协程，这样可以节约资源，避免每次更新聊天信息都要调协程
			StartCoroutine(ChangeHornChatSkin());
			hornChatChanged = false;
		}

		//自己写种滚动效果，避免使用ScrollView的SpringPanel，占用资源
		if(animing)
		{
			
			//与Springpanel调用DoUpdate方法效果一样，但DoUpdate是internal方法，这里无法访问
			if(scroll.panel.onClipMove != null)
				scroll.panel.onClipMove(scroll.panel);
			
		}
			// Clear only raises the flag; the scroll to the top happens here on the following
			// frame.
			if(cleared)
			{
				chatText.ScrollToTop( true );
				cleared = false;
			}
		
	}
	
	public void Clear()
	{
		if(chatText != null)
		{
			showChatVOs.Clear();
			chatStr = string.Empty;
			chatText.Clear();
			cleared = true;
		}
	}
	
	public void SetType(ChatTabType type)
	{
		
	}
	
	public void SetUnReadMessage ( int count ) {
		
	}
	
	//获取单个界面的最大聊天数量
	public int GetMax()
	{
		return  MaxChatContent;
	}
	MicroPhoneProxy _microProxy;
}
