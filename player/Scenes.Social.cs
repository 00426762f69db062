// The start's part of Unity's assets: the prefabs of chat, friends, bottles, fate lots, mail, the
// guild and the lover (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterSocialPanels()
    {
        // The full-screen chat: its input (text, send, record and keyboard boxes, the emoticon
        // picker's template and place), the send channel's drop-down (current, big horn, small
        // horn, ultimate horn, guild; its icon), the tabs in ShowChatType's order, the message
        // list's scroll view, the private roles' wrap with its row (photo, unread mark and count,
        // selected mark, delete button, the wobble), the scroll-to-bottom button in its box, the close
        // button.
        LayOut<FullScreenChatPanel>(go =>
        {
            FullScreenChatPanel panel = go.GetComponent<FullScreenChatPanel>();
            LayOutChatInput(panel.chatInput);
            panel.dropDownList.ItemParent = Child(panel.dropDownList.gameObject, "Items").transform;
            foreach (string channel in new[] { "Current", "BigHorn", "SmallHorn", "UltimateHorn", "Guild" })
                Add<UILabel>(panel.dropDownList.gameObject, "Items/" + channel + "/Label").text = channel;
            Child(panel.dropDownList.gameObject, "icon");
            Bind(panel.dropDownList);
            foreach (string tab in new[] { "AllBtn", "HornBtn", "CurrentBtn", "GuildBtn", "PrivateBtn", "SystemBtn" })
                Add<UIToggle>(panel.toggleGroup.gameObject, tab).startsActive = tab == "AllBtn";
            panel.TextScorllView.gameObject.AddComponent<UIPanel>();
            panel.richText.transform.SetParent(panel.TextScorllView.transform, false);
            panel.privateChatRoleWrap.transform.SetParent(Add<UIScrollView>(go, "PrivateBox/Scroll View").transform, false);
            foreach (GameObject row in Rows(panel.privateChatRoleWrap.gameObject, 5, 100, 0))
            {
                row.AddComponent<TweenRotation>();
                Add<UITexture>(row, "PhotoTexture");
                Add<UILabel>(row, "unRead/UnReadCount");
                Child(row, "selected");
                Child(row, "deleteBtn");
            }
            panel.scrollBottomBtn.transform.SetParent(Child(go, "scrollBottom").transform, false);
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // The create-guild panel: its inputs' labels.
        LayOut<CreateGuildPanel>(go => Add<UILabel>(go, "m_NameInput/Label", "m_Declaration/Label"));
    }

    // count rows "0", "1", ... under list, dx and dy apart.
    static GameObject[] Rows(GameObject list, int count, float dx, float dy)
    {
        GameObject[] rows = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            rows[i] = Child(list, i.ToString());
            rows[i].transform.localPosition = new Vector3(i * dx, -i * dy, 0);
        }
        return rows;
    }

    // A chat input's widgets, and its emoticon picker's hidden template (no emoticons: the art is
    // not in the tree).
    static void LayOutChatInput(ChatUIInput input)
    {
        Bind(input);
        input.textInput.label = Add<UILabel>(input.textInput.gameObject, "Label");
        ChatExpressPanel express = input.expressPanelTemp.AddComponent<ChatExpressPanel>();
        Bind(express);
        express.data.AllCustomNames = new string[0];
        input.expressPanelTemp.SetActive(false);
    }
}
