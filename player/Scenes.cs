// The start's part of Unity's assets: the two scenes' root objects with their inspector values, and
// the panels' prefabs (the art is not in the tree). The player program and the start test both use it.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    // Registers scene 0 and 1 and the panel prefabs, then lays out the launch scene.
    public static void Start()
    {
        PlayerLoop.RegisterScene(0, "Launch", LayOutLaunchScene);
        PlayerLoop.RegisterScene(1, "Main", LayOutMainScene);
        RegisterPanels();
        RegisterVersionList();
        PlayerLoop.LayOut(LayOutLaunchScene);
        Debug.Log("player: launch scene laid out");
    }

    // Scene 0: the NGUI root with the splash children, the UI manager and the language manager.
    public static void LayOutLaunchScene()
    {
        GameObject root2d = new GameObject("UI Root");
        root2d.AddComponent<UIRoot>();
        new GameObject("InternalSplash").transform.SetParent(root2d.transform, false);
        new GameObject("InternalSplash_tw").transform.SetParent(root2d.transform, false);

        UIManager ui = new GameObject("UIManager").AddComponent<UIManager>();
        ui.root2d = root2d;

        new GameObject("LanguageManager").AddComponent<LanguageManager>();
    }

    // Scene 1: the game manager, with the managers' template and the Lua managers' template.
    public static void LayOutMainScene()
    {
        GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
        game.ManagerPrefab = PlayerLoop.BuildPrefab(BuildManagers);
        game.LuaManagerPrefab = PlayerLoop.BuildPrefab(() => new GameObject("LuaManager"));
        game.ShowLogoMovie = false;
        Debug.Log("player: scene 1 laid out");
    }

    // The managers nothing else creates; GameManager.Start instantiates them as "Managers".
    // NetworkManager comes first: NetMessageManager.Awake reads its instance.
    static GameObject BuildManagers()
    {
        GameObject managers = new GameObject("Managers");
        managers.AddComponent<NetworkManager>();
        managers.AddComponent<NetMessageManager>();
        managers.AddComponent<AudioManager>();
        managers.AddComponent<CameraManager>();
        managers.AddComponent<EntityManager>();
        managers.AddComponent<PoolAdmin>();
        managers.AddComponent<UILockMngView>();

        GameObject microphone = Child(managers, "MicroPhoneRecordManager");
        microphone.AddComponent<AudioSource>();
        microphone.AddComponent<libSpeex.SpeexRecord>();
        microphone.AddComponent<MicroPhoneRecordManager>();
        return managers;
    }

    // The version list that the build puts in StreamingAssets/version/version.ab: version 1.0.0.0,
    // one whole package ("package"), whose files are the asset bundles' manifest bundle, left in
    // StreamingAssets, and the custom assets' manifest bundle, copied to the data folder first (no
    // asset bundles are built, so both list none).
    static void RegisterVersionList()
    {
        PlayerLoop.RegisterPrefab("version.ab/version", () =>
        {
            VersionData version = new GameObject("version").AddComponent<VersionData>();
            version.versionInfo.FromString("1.0.0.0");
            version.packageType = PackageType.Whole;
            version.packageBaseName = "package";
            version.release = true;
            version.allVersionFiles.Add(new VersionFileData { file = Util.PlatformName, fileLocalType = FileLocationType.StreamingAssets });
            version.allVersionFiles.Add(new VersionFileData { file = "customassets/customassets", priority = -1, fileLocalType = FileLocationType.Persistent });
            // The waiting-room scene the test tables name, installed with the package (none is built).
            version.allVersionFiles.Add(new VersionFileData { file = "scene/scene101.ab", fileLocalType = FileLocationType.StreamingAssets });
            return version.gameObject;
        });
    }

    // Each UIPath prefab is an object holding its panel (the panel class of its name, else a plain
    // BasePanel), with a child for each of the panel's public widget fields, bound as in the
    // inspector. ChanelList, SignInPanel, CreateRoomPanel, HallPanel, RankPanel's player row and
    // the settings panel (GameSetNew), which look widgets up by path, get those children; so do the
    // toast template of MessagePanel (its label and the purchase effect's "sprite"), CreateGuildPanel's
    // inputs and the CDKey page's CdkGift (their "Label"), and AvatarStylePanel's try-on count
    // ("style/grade/save/count").
    static void RegisterPanels()
    {
        foreach (FieldInfo field in typeof(UIPath).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            string path = field.GetValue(null) as string;
            if (path == null) continue;
            Type type = typeof(BasePanel).Assembly.GetType(Path.GetFileName(path));
            if (type == null || !typeof(BasePanel).IsAssignableFrom(type)) type = typeof(BasePanel);
            PlayerLoop.RegisterPrefab("Perfabs/" + path, () => BuildPanel(type));
        }
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.CdkGift_prefabName, () => BuildPanel(typeof(CdkGift)));
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.SignInPanel, BuildSignInPanel);
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.ChanelList_prefabName, () =>
        {
            GameObject go = new GameObject("ChanelList");
            foreach (string list in new[] { "serverlist", "rolelist", "gamelist" })
            {
                Child(go, "ChanelList/" + list + "/Scroll View").AddComponent<UIScrollView>();
                Child(go, "ChanelList/" + list + "/Scroll View/Grid");
                GameObject item = Child(go, "ChanelList/" + list + "/Scroll View/item");
                foreach (string label in new[] { "Label", "btnlist/Label", "name", "lv", "vip", "chanel" })
                    Child(item, label).AddComponent<UILabel>();
                Child(item, "Sprite").AddComponent<UISprite>();
                Child(item, "icon").AddComponent<UITexture>();
                Child(item, "btn");
                item.SetActive(false);
            }
            Child(go, "ChanelList/lastpanel/lastchanel").AddComponent<UILabel>();
            Child(go, "ChanelList/lastpanel/btnlast");
            Child(go, "ChanelList/lastpanel/Sprite").AddComponent<UISprite>();
            Child(go, "ChanelList/btnrecommend");
            go.AddComponent<ChanelList>();
            return go;
        });
        // The create-room panel: its scene list draws each scene on a copy of the list's first
        // child, a texture with a name label and a not-downloaded mask.
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.CreateRoomPanel, () =>
        {
            GameObject go = BuildPanel(typeof(CreateRoomPanel));
            GameObject item = Child(go, "list/item");
            item.AddComponent<UITexture>();
            Child(item, "Label").AddComponent<UILabel>();
            Child(item, "localNoneMask");
            return go;
        });
        // The hall: the mode filter's five entries, the room wrap with one row (an item and its
        // reflection, each with the room's labels), the 3D avatar view, the find, quick-start and
        // page widgets.
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.HallPanel, () =>
        {
            GameObject go = BuildPanel(typeof(HallPanel));
            HallPanel hall = go.GetComponent<HallPanel>();
            hall.filterDropDownList.ItemParent = Child(go, "filterDropDownList/Items").transform;
            for (int i = 0; i < 5; i++)
                Child(go, "filterDropDownList/Items/" + i + "/Label").AddComponent<UILabel>();
            Child(go, "RoomGrid").AddComponent<UIWrapContentEx>();
            foreach (string slot in new[] { "Object", "Reflect" })
                foreach (string label in new[] { "RoomNum", "RoomName", "PlayerCount" })
                    Child(go, "RoomGrid/Room_0/" + slot + "/Info/" + label).AddComponent<UILabel>();
            Child(go, "AvatarShow").AddComponent<UIShow3D>();
            Child(go, "FindRoom");
            Child(go, "QuickStart");
            Child(go, "RoomPage").AddComponent<UILabel>();
            return go;
        });
        // The rank panel: its player row template with the parts RankPanelItem finds by path.
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.RankPanel, () =>
        {
            GameObject go = BuildPanel(typeof(RankPanel));
            GameObject row = go.GetComponent<RankPanel>().m_RolePrefab;
            row.AddComponent<UISprite>();
            foreach (string label in new[] { "RankNum", "RoleName", "RankValue", "Zone", "UpState/RankChangeNum" })
                Child(row, label).AddComponent<UILabel>();
            foreach (string sprite in new[] { "RankIcon", "balance", "UpState", "sex" })
                Child(row, sprite).AddComponent<UISprite>();
            Child(row, "photoBg/Texture").AddComponent<UITexture>();
            row.SetActive(false);
            return go;
        });
        // The settings panel (its prefab's name is not its class's): its close button by path
        // and no header textures.
        PlayerLoop.RegisterPrefab("Perfabs/" + UIPath.GameSetNewPanel, () =>
        {
            GameObject go = BuildPanel(typeof(GameSetNewPanel), panel => Child(panel, "bg/btnclose"));
            go.GetComponent<GameSetNewPanel>().texture = new UITexture[0];
            return go;
        });
    }

    // SignInPanel finds its chests and progress bar by path and its day items' parts by name.
    static GameObject BuildSignInPanel()
    {
        GameObject go = BuildPanel(typeof(SignInPanel));
        SignInPanel panel = go.GetComponent<SignInPanel>();
        foreach (string label in new[] { "title", "count", "vip/text", "vip/vip" })
            Child(panel.m_SignsPrefab, label).AddComponent<UILabel>();
        foreach (string sprite in new[] { "mask", "sign", "sign_bu", "vip" })
            Child(panel.m_SignsPrefab, sprite).AddComponent<UISprite>();
        Child(panel.m_SignsPrefab, "bg").AddComponent<UIButton>();
        Child(panel.m_SignsPrefab, "icon").AddComponent<UITexture>();
        Child(panel.m_SignsPrefab, "fx");
        panel.m_SignsPrefab.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            GameObject treasure = Child(go, "root2/treasures/treasure_" + i);
            treasure.AddComponent<UIButton>();
            treasure.AddComponent<TweenRotation>();
            Child(treasure, "NeedTxt").AddComponent<UILabel>();
            Child(treasure, "gou");
        }
        Child(go, "root2/ProgressBar").AddComponent<UISlider>();
        return go;
    }

    static GameObject BuildPanel(Type type)
    {
        if (type == typeof(MessagePanel))
            return BuildPanel(type, go =>
            {
                Child(go, "RenderTemp/Label").AddComponent<UILabel>();
                Child(go, "SuccessBuyPrefab/sprite").AddComponent<UITexture>();
            });
        if (type == typeof(MessageBoxPanel))
            return BuildPanel(type, go =>
            {
                Child(go, "Title").AddComponent<UILabel>();
                Child(go, "Content").AddComponent<UILabel>();
                foreach (string button in new[] { "OKBtn", "CancleBtn", "CloseBtn" })
                {
                    Child(go, button).AddComponent<UIButton>();
                    Child(go, button + "/Label").AddComponent<UILabel>();
                }
            });
        if (type == typeof(DialogPanel))
            return BuildPanel(type, go =>
            {
                foreach (string button in new[] { "goButtonNext", "goButtonTwoOK", "goButtonTwoCancel", "goButtonOneOK" })
                    Child(go, button).AddComponent<UIButton>();
            });
        if (type == typeof(AvatarStylePanel))
            return BuildPanel(type, go => Child(go, "style/grade/save/count").AddComponent<UILabel>());
        if (type == typeof(CdkGift))
            return BuildPanel(type, go => Child(go, "m_Declaration/Label").AddComponent<UILabel>());
        if (type == typeof(CreateGuildPanel))
            return BuildPanel(type, go =>
            {
                Child(go, "m_NameInput/Label").AddComponent<UILabel>();
                Child(go, "m_Declaration/Label").AddComponent<UILabel>();
            });
        return BuildPanel(type, go => { });
    }

    static GameObject BuildPanel(Type type, Action<GameObject> layOut)
    {
        GameObject go = new GameObject(type.Name);
        layOut(go);
        Component panel = go.AddComponent(type);
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(panel, Child(go, field.Name));
            else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                field.SetValue(panel, field.FieldType == typeof(Transform) ? Child(go, field.Name).transform
                    : Child(go, field.Name).AddComponent(field.FieldType));
        }
        return go;
    }

    // The child at a slash-separated path under parent, made where it is missing.
    public static GameObject Child(GameObject parent, string path)
    {
        Transform t = parent.transform;
        foreach (string name in path.Split('/'))
        {
            Transform next = t.Find(name);
            if (next == null)
            {
                next = new GameObject(name).transform;
                next.SetParent(t, false);
            }
            t = next;
        }
        return t.gameObject;
    }
}
