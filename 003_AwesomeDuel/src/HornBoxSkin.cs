using UnityEngine;

/// <summary>A horn (loudspeaker) message box in one of the horn skins: shows a chat's sender and text, or a plain text.</summary>
public class HornBoxSkin : MonoBehaviour
{
    public UILabel nameLabel;
    public UIRichTextAdvanced content;

    public void SetChat(ChatVO chat)
    {
        if (chat == null) return;
        if (nameLabel != null) nameLabel.text = chat.RoleName;
        SetChat(chat.message);
    }

    public void SetChat(string text)
    {
        if (content != null) content.text = text;
    }
}
