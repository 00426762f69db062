// The start's part of Unity's assets: the prefabs of the log-in screen, the channels, the hall, the
// rooms (normal, leisure and wedding, their settings, head texts and invite lists) and the palace, and
// the leisure room's placeholder scene (a part of Scenes).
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
        // The create-room panel: its tabs (the normal room, on, and the leisure room); its scene
        // list draws each scene on a copy of the list's first child, a texture with a name label and
        // a not-downloaded mask; the create button; the mask around it, which closes it.
        LayOut<CreateRoomPanel>(go =>
        {
            Add<UIToggle>(go, "tabGroup/NormalTab").startsActive = true;
            Add<UIToggle>(go, "tabGroup/LeisureTab");
            GameObject item = Child(go, "list/item");
            item.AddComponent<UITexture>();
            Add<UILabel>(item, "Label");
            Child(item, "localNoneMask");
            OnClick(go, "root/Buttom/YesBtn", go.GetComponent<CreateRoomPanel>(), "CreateRoomBtnHandler");
            OnClick(go, "Mask", go.GetComponent<CreateRoomPanel>(), "MaskClose");
        });
        // The hall: the mode filter's five entries, the room wrap with six rows (an item and its
        // reflection, each with the room's labels and its lock and playing marks), the 3D avatar
        // view, the find, quick-start and page widgets, and the buttons bound to its handlers.
        LayOut<HallPanel>(go =>
        {
            HallPanel hall = go.GetComponent<HallPanel>();
            hall.filterDropDownList.ItemParent = Child(go, "filterDropDownList/Items").transform;
            for (int i = 0; i < 5; i++)
                Add<UILabel>(go, "filterDropDownList/Items/" + i + "/Label");
            Add<UIWrapContentEx>(go, "RoomGrid");
            for (int row = 0; row < 6; row++)
                foreach (string slot in new[] { "Object", "Reflect" })
                {
                    string info = "RoomGrid/Room_" + row + "/" + slot + "/Info/";
                    Add<UILabel>(go, info + "RoomNum", info + "RoomName", info + "PlayerCount");
                    Child(go, info + "Lock");
                    Child(go, info + "Playing");
                }
            Add<UIShow3D>(go, "AvatarShow");
            Child(go, "FindRoom");
            Child(go, "QuickStart");
            Add<UILabel>(go, "RoomPage");
            OnClick(go, "HallBox/BtnBox/anchors/CreateRoomBtn", hall, "createRoomBtnHandler");
            OnClick(go, "HallBox/BtnBox/anchors/MessageBtn", hall, "messageBtnHandler");
            OnClick(go, "HallBox/BtnBox/anchors/ShopBtn", hall, "shopBtnHandler");
            OnClick(go, "BackBtn", hall, "BackHandler");
        });
        // The channel list: the fresh and free tabs in the tab group's grid, six channel rows (name,
        // fill bar with its sprite, state with its normal, crowded and full colours, the selected
        // mark).
        LayOut<ChangeChannelPanel>(go =>
        {
            ChangeChannelPanel panel = go.GetComponent<ChangeChannelPanel>();
            panel.toggleGroup.gameObject.AddComponent<UIGrid>();
            Place(go, "FreshToggle", "toggleGroup/FreshToggle");
            Place(go, "FreeToggle", "toggleGroup/FreeToggle");
            for (int i = 0; i < 6; i++)
            {
                GameObject row = Child(panel.channelWrap.gameObject, "Channel" + i);
                Add<UILabel>(row, "NameLabel");
                Add<UIProgressBar>(row, "ProgressBar");
                Add<UISprite>(row, "ProgressBar/Sprite");
                Add<UILabel>(row, "StateLabel").gameObject.AddComponent<ColorStorage>().color32s = new Color32[] { Color.green, Color.yellow, Color.red };
                Child(row, "selected");
            }
            OnClick(go, "CloseBtn", panel, "Close");
        });
        // The zone-kind screen: its four buttons and the last zone's label.
        LayOut<ChangeChanel>(go =>
        {
            Child(go, "ChangeChanel/selectchanel");
            Child(go, "ChangeChanel/btnlive");
            Child(go, "ChangeChanel/btnonline");
            Add<UILabel>(go, "ChangeChanel/longin/Label");
        });
        // The normal room: its player and observer rows, the ready button's label, the chat box
        // (ChatBoxControl, as the wedding room's: the lines' rich text and its background, the chat
        // button; the room's chat goes by the chat panel it opens), the close button.
        LayOut<WaitingRoomPanel>(go =>
        {
            WaitingRoomPanel room = go.GetComponent<WaitingRoomPanel>();
            RoomRows(room.playerWrap.gameObject, 6);
            RoomRows(room.obersverWrap.gameObject, 4);
            Add<UILabel>(go, "ReadyBtn/Label");
            ChatBoxControl chat = Add<ChatBoxControl>(go, "ChatBox");
            Bind(chat);
            chat.chatText.bg = Add<UISprite>(chat.chatText.gameObject, "bg");
            Add<UIButton>(chat.gameObject, "ChatBtn");
            OnClick(go, "CloseBtn", room, "Close");
        });
        // The room's game settings: a tab for each kind, a list of each with its row template, the
        // confirm button where the create-room guide points.
        LayOut<WaitringRoomChangePanel>(go =>
        {
            foreach (ChangeRoomType type in System.Enum.GetValues(typeof(ChangeRoomType)))
                Add<UIToggle>(go, "tabGroup/" + type);
            foreach (string list in new[] { "musicList", "sceneList", "playTypeList", "modeList" })
                Add<UILabel>(go, list + "/item/Label");
            Place(go, "ComfirmBtn", "root/btnAnchors/ButtomBtn/ComfirmBtn");
            OnClick(go, "CloseBtn", go.GetComponent<WaitringRoomChangePanel>(), "Close");
        });
        LayOut<ModifyRoomInfoPanel>(go => OnClick(go, "CloseBtn", go.GetComponent<ModifyRoomInfoPanel>(), "Close"));
        // The leisure room: its player rows and its close button.
        LayOut<LeisureWaitingRoomPanel>(go =>
        {
            RoomRows(go.GetComponent<LeisureWaitingRoomPanel>().playerWrap.gameObject, 4);
            OnClick(go, "CloseBtn", go.GetComponent<LeisureWaitingRoomPanel>(), "Close");
        });
        // The wedding room: the couple's and guests' four rows (each shown or blank, with its invite
        // button), the observers' rows, the gift list's rows and the place a giver's gifts show, the
        // giver's gift rows, the music box, the chat box (ChatBoxControl: the lines' rich text and
        // its background, the horn's place, the chat and filter buttons), the start button's label
        // and the close button.
        LayOut<WeddingWaitingRoomPanel>(go =>
        {
            WeddingWaitingRoomPanel room = go.GetComponent<WeddingWaitingRoomPanel>();
            RoomRows(room.playerWrap.gameObject, 4);
            for (int i = 0; i < 4; i++)
            {
                Child(room.playerWrap.gameObject, "Row" + i + "/showDisplay");
                Child(room.playerWrap.gameObject, "Row" + i + "/blankDisplay");
                Add<UILabel>(room.playerWrap.gameObject, "Row" + i + "/AddBtn/Label");
                Add<UIButton>(room.playerWrap.gameObject, "Row" + i + "/AddBtn");
                Add<UILabel>(room.giftWrap.gameObject, "Row" + i + "/NameLabel", "Row" + i + "/cashLabel");
                Add<UITexture>(room.giftWrap.gameObject, "Row" + i + "/PhotoIcon");
                Child(room.giftWrap.gameObject, "Row" + i + "/detailBtn");
                Add<UILabel>(room.roleGiftList.gameObject, "Row" + i + "/ItemName", "Row" + i + "/ItemCount");
                Add<UITexture>(room.roleGiftList.gameObject, "Row" + i + "/ItemIcon");
                Add<UISprite>(room.roleGiftList.gameObject, "Row" + i + "/bg");
            }
            Child(room.giftWrap.gameObject, "detailPos");
            RoomRows(room.obersverWrap.gameObject, 4);
            MusicBox(go, "MusicBox");
            ChatBoxControl chat = Add<ChatBoxControl>(go, "ChatBox");
            Bind(chat);
            chat.chatText.bg = Add<UISprite>(chat.chatText.gameObject, "bg");
            Add<UIButton>(chat.gameObject, "ChatBtn");
            OnClick(chat.gameObject, "FilterBtn", chat, "ShowFileterPanel");
            Add<UILabel>(go, "StartBtn/Label");
            OnClick(go, "CloseBtn", room, "Close");
        });
        // The ceremony's quick messages: their row template.
        LayOut<WeddingPanel>(go => Add<UILabel>(go, "QuickBarrageList/item/Label"));
        // The wedding records (the lover page's records button): the close button.
        LayOut<MyWeddingRecordPanel>(go => OnClick(go, "CloseBtn", go.GetComponent<MyWeddingRecordPanel>(), "Close"));
        // The invite list and the help request's list: the player row template (tick, answer,
        // level, name, gender, photo, state) copied into the grid that the list wraps, their buttons;
        // the invite list's tabs.
        LayOut<InviteFriends>(go =>
        {
            InviteList(go, "m_activesList");
            Add<SimpleToggle>(go, "panel/tab");
            Child(go, "panel/tab/freeplayer");
            Child(go, "panel/tab/myfriend");
            Child(go, "panel/tab/mydance");
            Child(go, "panel/tab/mylover");
            Child(go, "panel/bg/btnSelect");
            Child(go, "panel/bg/btnRand");
        });
        LayOut<InviteForAsk>(go =>
        {
            InviteList(go, "m_activesList");
            Add<UIButton>(go, "btnCanel");
        });
        // The palace's close button.
        LayOut<PalacePanel>(go => OnClick(go, "CloseBtn", go.GetComponent<PalacePanel>(), "Close"));
        // The rooms' item panel, from a tapped dancer's action button: a tab a RoomItemGroupType
        // (each with its selected mark), six cards (the template: icon, rarity, name, count, the
        // download and selected marks, two price slots) in their list.
        LayOut<ActionCardPanel>(go =>
        {
            ActionCardPanel panel = go.GetComponent<ActionCardPanel>();
            panel.m_TopTypes = new GameObject[(int)RoomItemGroupType.Total];
            for (int i = 0; i < panel.m_TopTypes.Length; i++)
                Child(panel.m_TopTypes[i] = Child(go, "tabs/" + (RoomItemGroupType)i), "select");
            panel.m_PoolsCount = 6;
            Add<UITexture>(panel.m_CardPrefab, "icon");
            Add<UISprite>(panel.m_CardPrefab, "rarity", "desc1", "desc2");
            Add<UILabel>(panel.m_CardPrefab, "name", "count", "desc1/Label", "desc2/Label");
            Child(panel.m_CardPrefab, "download");
            Child(panel.m_CardPrefab, "select");
            panel.m_CardPrefab.SetActive(false);
        });
        // The rooms' head texts: the shared row, with the player's state in its host (or couple),
        // ready and other colours, and the guild's name.
        LayOut<RoomHeadTextPanel>(RoomHeadText);
        LayOut<WeddingRoomHeadTextPanel>(RoomHeadText);
        RegisterLeisureScene();
    }

    static void InviteList(GameObject go, string list)
    {
        GameObject item = Child(go, "panel/Scroll View/item");
        Add<UIToggle>(item, "cb");
        Add<UILabel>(item, "ask", "level", "name", "state");
        Add<UISprite>(item, "sex");
        Add<UITexture>(item, "Texture");
        Place(go, list, "panel/Scroll View/Grid");
        Add<UIButton>(go, "panel/bg/btnStart");
        Child(go, "panel/bg/btnclose");
    }

    static void RoomHeadText(GameObject go)
    {
        s_layOuts[typeof(HeadTextPanel)](go);
        GameObject row = go.GetComponent<HeadTextPanel>().HeadTextTemp;
        Add<UILabel>(row, "StateLabel").gameObject.AddComponent<ColorStorage>().colors = new[] { Color.yellow, Color.green, Color.white };
        Add<UILabel>(row, "GuildLabel");
    }

    // The leisure room's scene (scene 201 of the scene table), in its bundle (shipped empty: the
    // stand-in's bundle holds this prefab): a blank placeholder whose A* grid the players walk on,
    // with a seat (Seat1, a box a tap picks, tagged as LeisureRoom3DProxy finds seats) of one place:
    // the spot walked to before it and where the sitter sits.
    static void RegisterLeisureScene()
    {
        s_packageFiles.Add(new VersionFileData { file = "scene/scene201.ab", fileLocalType = FileLocationType.StreamingAssets });
        PlayerLoop.RegisterPrefab("scene201.ab/scene201", () =>
        {
            GameObject root = new GameObject("scene201");
            Add<AstarPath>(root, "AStar");
            SeatData seat = Add<SeatData>(root, "Seat1");
            seat.tag = LeisureRoom3DProxy.WalkableTag;
            seat.transform.localPosition = new Vector3(3f, 0.25f, -6f);
            seat.gameObject.AddComponent<BoxCollider>().size = new Vector3(1f, 0.5f, 1f);
            seat.Locations = new[] { new SeatData.Location { Path = Child(seat.gameObject, "Path").transform, Dummy = Child(seat.gameObject, "Dummy").transform } };
            seat.Locations[0].Path.localPosition = new Vector3(0f, -0.25f, -1f);
            return root;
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
