// The start's part of Unity's assets: the world map (a part of Scenes). Its panel (the role's
// name, level, VIP and power, a button per menu with its tips badge, the welfare box, the chat
// line, the left menu), the right menu that the Menu button opens, and the map's 3D scene: a blank
// placeholder of WorldMapView with a camera, the pan borders and a building per BuildingType, each
// with its BuildingID, click tween and box collider on the "WorldMap" layer, which a tap picks.
using System;
using UnityEngine;

public static partial class Scenes
{
    // The world map's scene in the scene table (Assets/ResXML/CHT/scene.xml, type 0).
    const string WorldMapSceneBundle = "scene/scene3.ab";

    static void RegisterWorldMap()
    {
        LayOut<WorldMapPanel>(go =>
        {
            WorldMapPanel panel = go.GetComponent<WorldMapPanel>();
            // The menu: the Menu button in its own place, the others in the grid, the welfare ones
            // moved by the panel into the welfare button's box.
            panel.menuObj = Place(go, "menuObj", "UI/Btns1/panel");
            panel.menuGrid = Place(go, "menuGrid", "UI/Btns1/panel/grid").transform;
            panel.menuGrid.gameObject.AddComponent<UIGrid>();
            panel.welfareGrid = Place(go, "welfareGrid", "UI/Btns1/panel/box/boxPanel/grid").transform;
            panel.welfareGrid.gameObject.AddComponent<UIGrid>();
            panel.welfareToggle = Place(go, "welfareToggle", "UI/Btns1/panel/grid/WelfareBtn").GetComponent<UIToggle>();
            foreach (WorldMapManager.MenuType type in WorldMapManager.AllMenus)
            {
                string button = type == WorldMapManager.MenuType.Menu ? "UI/Btns1/panel/MenuBtn" : "UI/Btns1/panel/grid/" + type + "Btn";
                Add<UIButton>(go, button);
                Add<UILabel>(go, button + "/tips/TipsLabel");
            }
            // The chat line and its button.
            panel.ChatTextBox = Place(go, "ChatTextBox", "UI/ChatBox/TextBox");
            panel.chatText = Place(go, "chatText", "UI/ChatBox/TextBox/chatText").GetComponent<UIRichTextAdvanced>();
            panel.chatText.bg = Add<UISprite>(go, "UI/ChatBox/TextBox/chatText/bg");
            Add<UIButton>(go, "UI/ChatBox/ChatBtn");
            // The role: its photo and name open the own profile, its VIP the VIP panel.
            OnClick(go, "UI/RoleInfo", panel, "ShowMyInfo");
            Add<UITexture>(go, "UI/RoleInfo/PhotoIcon");
            Add<UILabel>(go, "UI/RoleInfo/RoleName", "UI/RoleInfo/RoleLevel", "UI/RoleInfo/powerLabel");
            OnClick(go, "UI/RoleInfo/VipBtn", panel, "OpenVip");
            Add<UILabel>(go, "UI/RoleInfo/VipBtn/VipLevel");
            LeftMenuComp(Child(go, "UI/LeftMenuComp"));
        });
        // The right menu, which the Menu button opens: the role's own menu entries and a close button.
        PanelClass<LeftMenuPanel>(UIPath.RightMenuPanel);
        LayOut<LeftMenuPanel>(go =>
        {
            OnClick(go, "root/CloseBtn", go.GetComponent<LeftMenuPanel>(), "Close");
            MenuBtnProxy proxy = go.AddComponent<MenuBtnProxy>();
            OnClick(go, "root/box1/List/Item/MyInfoBtn", proxy, "OpenMyInfo");
            OnClick(go, "root/box1/List/Item/Friend", proxy, "OpenFriend");
            OnClick(go, "root/box1/List/Item/Guild", proxy, "OpenGuild");
            OnClick(go, "root/box1/List/Item1/Bag", proxy, "OpenBag");
            OnClick(go, "root/box1/List/Item1/Store", proxy, "OpenStore");
            OnClick(go, "root/box1/List/Item1/StyleBag", proxy, "OpenStyleBag");
            OnClick(go, "root/box1/List/Item1/StyleStore", proxy, "OpenStyleStore");
            OnClick(go, "root/box1/List/Item2/Setting", proxy, "OpenSetting");
            OnClick(go, "root/box1/List/Item2/Photo", proxy, "TakePhoto");
        });
        RegisterWorldMapScene();
    }

    // The left menu that the world map and other panels hold under parent: friends and tasks, with
    // its own MenuBtnProxy behind its buttons, its panel and the music box in its place.
    public static GameObject LeftMenuComp(GameObject parent)
    {
        GameObject comp = Child(parent, "LeftMenuComp");
        comp.AddComponent<UIPanel>();
        MenuBtnProxy proxy = comp.AddComponent<MenuBtnProxy>();
        OnClick(comp, "FriendBtn", proxy, "OpenFriend");
        OnClick(comp, "TaskBtn", proxy, "OpenTask");
        MusicBox(comp, "MusicBoxPos/MusicBox");
        return comp;
    }

    // The music box at path under parent: the song's name, the previous, next and play buttons.
    static void MusicBox(GameObject parent, string path)
    {
        Bind(Add<MusicBoxPanel>(parent, path));
    }

    // The bound child named child of parent, moved and renamed to path.
    static GameObject Place(GameObject parent, string child, string path)
    {
        GameObject go = Child(parent, child);
        int slash = path.LastIndexOf('/');
        go.name = path.Substring(slash + 1);
        go.transform.SetParent(slash < 0 ? parent.transform : Child(parent, path.Substring(0, slash)).transform, false);
        return go;
    }

    // The map's scene, in its bundle (shipped empty: no bundle is built; the stand-in's bundle holds
    // this prefab). The camera looks down on the ground from the south; the buildings stand in a
    // row of four, 6 units apart, each a 4-unit box whose model (its Bone, where the guides point)
    // plays the click tween.
    static void RegisterWorldMapScene()
    {
        PlayerLoop.RegisterPrefab(System.IO.Path.GetFileName(WorldMapSceneBundle) + "/worldmap", () =>
        {
            GameObject root = new GameObject("worldmap");
            WorldMapView view = root.AddComponent<WorldMapView>();
            view.ViewCamera = Add<Camera>(root, "Camera");
            view.ViewCamera.transform.position = new Vector3(0f, 20f, -25f);
            view.ViewCamera.transform.rotation = Quaternion.Euler(40f, 0f, 0f);
            view.WorldMapScene = Child(root, "Map");
            view.m_WeddingConstruct = Child(view.WorldMapScene, "WeddingConstruct");
            view.m_LeftBorder = Border(view.WorldMapScene, "LeftBorder", new Vector3(-15f, 0f, 0f));
            view.m_RightBorder = Border(view.WorldMapScene, "RightBorder", new Vector3(15f, 0f, 0f));
            // The map moves sideways only: its near and far limits (the upper and lower bounds of
            // its depth) are its own, so the rows of buildings keep clear of each other.
            view.m_FarBorder = Border(view.WorldMapScene, "FarBorder", Vector3.zero);
            view.m_NearBorder = Border(view.WorldMapScene, "NearBorder", Vector3.zero);
            int layer = LayerMask.NameToLayer("WorldMap");
            int i = 0;
            foreach (WorldMapView.BuildingType type in Enum.GetValues(typeof(WorldMapView.BuildingType)))
            {
                if (type == WorldMapView.BuildingType.None) continue;
                GameObject building = Child(view.WorldMapScene, type.ToString());
                building.layer = layer;
                building.transform.localPosition = new Vector3((i % 4) * 6f - 9f, 2f, (i / 4) * 6f - 6f);
                i++;
                building.AddComponent<BoxCollider>().size = new Vector3(4f, 4f, 4f);
                TweenScale click = Child(building, "Bone").AddComponent<TweenScale>();
                click.from = Vector3.one;
                click.to = new Vector3(1.1f, 1.1f, 1.1f);
                click.duration = 0.1f;
                click.enabled = false;
                BuildingID id = building.AddComponent<BuildingID>();
                id.ID = type;
                id.Bone = click.gameObject;
                id.BulidnName = Child(building, "Name");
            }
            return root;
        });
    }

    static GameObject Border(GameObject map, string name, Vector3 position)
    {
        GameObject border = Child(map, name);
        border.transform.localPosition = position;
        return border;
    }
}
