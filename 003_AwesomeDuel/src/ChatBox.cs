/*
 * Fills one chat-list row from a ChatVO. Child widgets are looked up by name on the first
 * SetChatvo call, then the message, name, time, channel badge and avatar are set. When the rich
 * text finishes rendering, the background and row anchors update and the parent UITable
 * repositions so row heights fit. Clicking the photo opens bottle-friend info in the friend panel
 * when the row belongs to the current bottle friend, otherwise a simple player info view.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;

public class ChatBox : MonoBehaviour
{
	UITable table;
	public ChatVO chat;
	UILabel TimeLabel;
	UILabel messageLabe;
	UILabel RoleName;
    UISprite GroupIcon;
    UILabel  GroupLabel;
	UITexture IconTexture;
	UIWidget bg;
	UIWidget thisWidget;

	/// <summary>
	/// Guards Init so the lookups and the RenderComplete subscription happen once per instance,
	/// even when SetChatvo is called again to reuse the row.
	/// </summary>
	private bool inited;

	void Start()
	{
        GameObject photoBg = GameUtils.FindGameObjectInChildrenByName(gameObject, "photoBg");
        if (photoBg != null) {
            UIEventListener.Get(photoBg).onClick += PhotoCLickHandler;
        }
	}

    private void PhotoCLickHandler(GameObject go) {
        var friendPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<FriendPanel>(UIPath.FriendPanel, false);
        // Goes to the friend panel only when it exists and its current chat partner is a
        // BottleFriendVO with the same RoleId as this message.
        if (friendPanel){
            var bottleFriendVo = friendPanel.CurrentChatFriendVO as BottleFriendVO;
            if (bottleFriendVo != null && bottleFriendVo.RoleId == this.chat.RoleId){
                friendPanel.ShowBottleFriendInfo(bottleFriendVo);
                return;
            }
        }
        RoleManager.instance.ShowSimplePlayerInfo(chat.RoleId, RALSAVO.SourceChannel.Chat);
    }



	/// <summary>
	/// Any named child may be missing; SetChatvo null-checks each field before use.
	/// </summary>
	void Init()
	{
		table = NGUITools.FindInParents<UITable>(gameObject);
		bg = GameUtils.GetComponentInChildrenByName<UIWidget>(gameObject, "bg");
        TimeLabel = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "TimeLabel");
        messageLabe = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "MessageLabel");
        RoleName = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "RoleName");
        GroupIcon = GameUtils.GetComponentInChildrenByName<UISprite>(gameObject, "GroupIcon");

		GameObject photoBg = GameUtils.FindGameObjectInChildrenByName(gameObject, "photoBg");
		if(photoBg != null)
		{
			IconTexture = GameUtils.GetComponentInChildrenByName<UITexture>(photoBg, "Texture");
		}

        if(GroupIcon != null)
        {
            GroupLabel = GameUtils.GetComponentInChildrenByName<UILabel>(GroupIcon, "Label");
        }

		if(messageLabe != null)
		{
			UIRichText rt = messageLabe.GetComponent<UIRichText>();
			if(rt != null)
			{
				rt.RenderComplete += RichTextRenderHandler;
			}
		}

        thisWidget = GetComponent<UIWidget>();
	}

	void RichTextRenderHandler()
	{
		// Runs only when bg exists; thisWidget is then updated as well so the row follows its
		// background size.
		if(bg != null)
		{
			bg.UpdateAnchors();
			thisWidget.UpdateAnchors();
			if(table != null)
			{
				table.Reposition();
			}
		}
	}

	public virtual void SetChatvo(ChatVO _chat)
	{
		if(!inited){
			Init();
			inited = true;
		}

		chat = _chat;

		if(messageLabe != null)
		{
			UIRichText rt = messageLabe.GetComponent<UIRichText>();
			// The lazy pattern strips every bracketed segment, e.g. "[ff0000]hi[-]" becomes "hi",
			// before display.
			string str = Regex.Replace(chat.message, @"\[.*?\]", string.Empty);
			if(rt != null){
				rt.ShowStr(str);
			} else{
				messageLabe.text = str;
			}
		}

        if (RoleName != null) {
            // A private message sent by the player combines the sender and target names; every
            // other case shows only the sender.
            if (chat.isPrivate) {

                if (chat.isSelf) {
                    RoleName.text = string.Format("{0}对{1}说", chat.RoleName, chat.DestRoleName);
                } else {
                    RoleName.text = chat.RoleName;
                }
            }else {
                RoleName.text = chat.RoleName;
            }
        }
	    
		if(TimeLabel != null){
			TimeLabel.text = chat.time.ToString();
		}

        // The first flag that is set wins, in the order system, private, current, big speaker,
        // guild. If none is set, the icon and label keep whatever a previous message left on this
        // row.
        if (GroupIcon != null) {
            if (chat.isSystem) {
                GroupIcon.spriteName = "system_bg";
                if (GroupLabel != null) {
                    GroupLabel.text = LanguageManager.Get("System");
                }
            }else if(chat.isPrivate){
                GroupIcon.spriteName = "private_bg";
                if (GroupLabel != null) {
                    GroupLabel.text = LanguageManager.Get("Private");
                }
            }else if(chat.isCurrent){
                GroupIcon.spriteName = "current_bg";
                if (GroupLabel != null) {
                    GroupLabel.text = LanguageManager.Get("Current");
                }
            }else if(chat.isBigSpeaker){
                GroupIcon.spriteName = "laba_bg";
                if (GroupLabel != null) {
                    GroupLabel.text = LanguageManager.Get("Horn");
                }
            }else if(chat.isGuild){
                GroupIcon.spriteName = "guild_bg";
                if (GroupLabel != null) {
                    GroupLabel.text = LanguageManager.Get("Guild");
                }
            }
        }

		if(IconTexture != null){
			// System messages use a fixed photo path; all others load the avatar by RoleId.
			if(chat.isSystem){
				NGUIUtil.SetUITexturePath(IconTexture, "Icon/photo/0");
			} else{
				NGUIUtil.SetRolePhotoIcon(IconTexture, chat.RoleId);
			}
		}
	}
	
	void OnDestroy()
	{
		chat = null;
	}

}
