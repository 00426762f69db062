// The start's part of Unity's assets: the prefabs of the log-in screen, the channels, the hall and
// the rooms (a part of Scenes).
using UnityEngine;

public static partial class Scenes
{
    static void RegisterRoomPanels()
    {
        // The zone list: its three lists, each with a row template of the labels, sprite, icon and
        // button that ChanelList fills, the last zone and the recommended button.
        LayOut<ChanelList>(go =>
        {
            foreach (string list in new[] { "serverlist", "rolelist", "gamelist" })
            {
                Add<UIScrollView>(go, "ChanelList/" + list + "/Scroll View");
                Child(go, "ChanelList/" + list + "/Scroll View/Grid");
                GameObject item = Child(go, "ChanelList/" + list + "/Scroll View/item");
                Add<UILabel>(item, "Label", "btnlist/Label", "name", "lv", "vip", "chanel");
                Add<UISprite>(item, "Sprite");
                Add<UITexture>(item, "icon");
                Child(item, "btn");
                item.SetActive(false);
            }
            Add<UILabel>(go, "ChanelList/lastpanel/lastchanel");
            Child(go, "ChanelList/lastpanel/btnlast");
            Add<UISprite>(go, "ChanelList/lastpanel/Sprite");
            Child(go, "ChanelList/btnrecommend");
        });
        // The create-room panel: its scene list draws each scene on a copy of the list's first
        // child, a texture with a name label and a not-downloaded mask.
        LayOut<CreateRoomPanel>(go =>
        {
            GameObject item = Child(go, "list/item");
            item.AddComponent<UITexture>();
            Add<UILabel>(item, "Label");
            Child(item, "localNoneMask");
            OnClick(go, "root/Buttom/YesBtn", go.GetComponent<CreateRoomPanel>(), "CreateRoomBtnHandler");
        });
        // The hall: the mode filter's five entries, the room wrap with one row (an item and its
        // reflection, each with the room's labels), the 3D avatar view, the find, quick-start and
        // page widgets.
        LayOut<HallPanel>(go =>
        {
            HallPanel hall = go.GetComponent<HallPanel>();
            hall.filterDropDownList.ItemParent = Child(go, "filterDropDownList/Items").transform;
            for (int i = 0; i < 5; i++)
                Add<UILabel>(go, "filterDropDownList/Items/" + i + "/Label");
            Add<UIWrapContentEx>(go, "RoomGrid");
            foreach (string slot in new[] { "Object", "Reflect" })
                foreach (string label in new[] { "RoomNum", "RoomName", "PlayerCount" })
                    Add<UILabel>(go, "RoomGrid/Room_0/" + slot + "/Info/" + label);
            Add<UIShow3D>(go, "AvatarShow");
            Child(go, "FindRoom");
            Child(go, "QuickStart");
            Add<UILabel>(go, "RoomPage");
        });
        // The normal room: its player and observer rows, the ready button's label, the close button.
        LayOut<WaitingRoomPanel>(go =>
        {
            WaitingRoomPanel room = go.GetComponent<WaitingRoomPanel>();
            RoomRows(room.playerWrap.gameObject, 6);
            RoomRows(room.obersverWrap.gameObject, 4);
            Add<UILabel>(go, "ReadyBtn/Label");
            OnClick(go, "CloseBtn", room, "Close");
        });
    }

    // A room's player rows: name, level, photo, the state with its host, ready and busy colours,
    // the kick button and the team's background.
    static void RoomRows(GameObject wrap, int count)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject row = Child(wrap, "Row" + i);
            Add<UILabel>(row, "NameLabel", "LevelLabel");
            Add<UITexture>(row, "PhotoIcon");
            Add<UILabel>(row, "StateLabel").gameObject.AddComponent<ColorStorage>().colors = new[] { Color.yellow, Color.green, Color.white };
            Add<UIButton>(row, "KickPlayerBtn");
            Add<UISprite>(row, "teamBg");
        }
    }
}
