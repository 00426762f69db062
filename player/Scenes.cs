// The start's part of Unity's assets: the two scenes' root objects with their inspector values, and
// the panels' prefabs (the art is not in the tree). The player program and the start test both use it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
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
        game.LuaManagerPrefab = PlayerLoop.BuildPrefab(BuildLuaManagers);
        game.ShowLogoMovie = false;
        Debug.Log("player: scene 1 laid out");
    }

    // The Lua managers' template: a Lua object on the start script (its table: Update, and a function
    // per message name that GetMessageNameById gives a push) that the server's pushes reach.
    static GameObject BuildLuaManagers()
    {
        GameObject lua = new GameObject("LuaManager");
        lua.AddComponent<LuaComponet>().LuaPath = LuaManager.StartScript;
        lua.AddComponent<NetWorkComp>();
        return lua;
    }

    // The managers nothing else creates; GameManager.Start instantiates them as "Managers".
    // NetworkManager comes first: NetMessageManager.Awake reads its instance.
    static GameObject BuildManagers()
    {
        GameObject managers = new GameObject("Managers");
        managers.AddComponent<NetworkManager>();
        managers.AddComponent<NetMessageManager>();
        managers.AddComponent<AudioManager>();
        // The main camera (CameraManager's): it renders the scenes' layers but the default one and the
        // UI's models, as the rooms' taps expect (Room3DProxy, LeisureRoom3DProxy); it looks at the
        // rooms' floor from behind.
        Camera camera = Child(managers, "MainCamera").AddComponent<Camera>();
        camera.cullingMask = ~(1 << 0 | 1 << UILayer.ModelLayer);
        camera.transform.position = new Vector3(0f, 3f, -16f);
        camera.transform.rotation = Quaternion.Euler(10f, 0f, 0f);
        managers.AddComponent<CameraManager>().CameraGo = camera.gameObject;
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
            // The world map's scene (Scenes.WorldMap.cs), shipped empty: its prefab is the stand-in bundle's.
            version.allVersionFiles.Add(new VersionFileData { file = WorldMapSceneBundle, fileLocalType = FileLocationType.StreamingAssets });
            version.allVersionFiles.AddRange(s_packageFiles);
            return version.gameObject;
        });
    }

    // The placeholder bundles the package installs beside those (the area parts add them).
    static readonly List<VersionFileData> s_packageFiles = new List<VersionFileData>();
    // The custom-assets bundle (its path under customassets, lower case; shipped empty under
    // StreamingAssets/Android/customassets and copied to the data folder with the package) holds
    // asset, made by build.
    static void CustomAsset(string bundle, string asset, Func<UnityEngine.Object> build)
    {
        s_packageFiles.Add(new VersionFileData { file = "customassets/" + bundle, fileLocalType = FileLocationType.Persistent });
        PlayerLoop.RegisterAsset(Path.GetFileName(bundle) + "/" + asset, build);
    }

    // Where a prefab's file name is not the name of the class its code gets from it.
    static readonly Dictionary<string, Type> s_panelClasses = new Dictionary<string, Type>();
    // What each panel's prefab holds beyond its bound widget fields, by panel class (Scenes.*.cs).
    static readonly Dictionary<Type, Action<GameObject>> s_layOuts = new Dictionary<Type, Action<GameObject>>();

    // The panel paths the code opens beside UIPath's.
    static readonly string[] s_literalPanelPaths =
    {
        UIPath.CdkGift_prefabName, "UI/OSUViewer", "UI/AuNewBelroraPanel", "UI/gameMode/SuviveGamePlayPanel",
        "UI/guide/Guide1Panel", Note4KeyManager.ms_PanelName,
    };

    // Every panel path the code opens: UIPath's and the literals.
    public static List<string> PanelPaths()
    {
        List<string> paths = new List<string>();
        foreach (FieldInfo field in typeof(UIPath).GetFields(BindingFlags.Public | BindingFlags.Static))
            if (field.GetValue(null) is string path && !paths.Contains(path)) paths.Add(path);
        foreach (string path in s_literalPanelPaths)
            if (!paths.Contains(path)) paths.Add(path);
        return paths;
    }

    // Each panel path's prefab is an object holding its panel (the class its code gets from it: the
    // class of the path's file name unless the area parts name another, else a plain BasePanel),
    // with a child for each public widget field of the panel, bound as in the inspector. A panel whose code plays its forwardClip has one.
    // The area parts (Scenes.*.cs) lay out what each panel's code looks up by path, its rows and
    // the inspector's other bindings.
    static void RegisterPanels()
    {
        foreach (string path in PanelPaths())
            PlayerLoop.RegisterPrefab("Perfabs/" + path, () => BuildPanel(PanelClass(path)));
        RegisterWorldMap();
        RegisterSharedPanels();
        RegisterRoomPanels();
        RegisterPlayPanels();
        RegisterSocialPanels();
        RegisterEconomyPanels();
        RegisterProgressPanels();
        // The custom assets' manifest lists the custom-assets bundles the package installs.
        PlayerLoop.RegisterAsset("customassets/AssetBundleManifest", () => new AssetBundleManifest(
            s_packageFiles.FindAll(f => f.file.StartsWith("customassets/assets/")).ConvertAll(f => f.file.Substring("customassets/".Length)).ToArray()));
    }

    static Type PanelClass(string path)
    {
        if (s_panelClasses.TryGetValue(path, out Type type)) return type;
        type = typeof(BasePanel).Assembly.GetType(Path.GetFileName(path));
        return type != null && typeof(BasePanel).IsAssignableFrom(type) ? type : typeof(BasePanel);
    }

    // The prefab at path holds T, though its file is named otherwise.
    static void PanelClass<T>(string path) where T : BasePanel
    {
        s_panelClasses[path] = typeof(T);
    }

    // What T's prefab holds beyond its bound widget fields; layOut runs after they are bound.
    static void LayOut<T>(Action<GameObject> layOut) where T : Component
    {
        s_layOuts[typeof(T)] = layOut;
    }

    static GameObject BuildPanel(Type type)
    {
        GameObject go = new GameObject(type.Name);
        Component panel = go.AddComponent(type);
        Bind(panel);
        if (panel is BasePanel basePanel && type.GetMethod("ForwardAnimation", BindingFlags.Instance | BindingFlags.NonPublic).DeclaringType != typeof(BasePanel))
        {
            basePanel.forwardClip = new AnimationClip { name = type.Name + "Open", length = 0.3f };
            go.AddComponent<Animation>().AddClip(basePanel.forwardClip, basePanel.forwardClip.name);
        }
        for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
            if (s_layOuts.TryGetValue(t, out Action<GameObject> layOut))
            {
                layOut(go);
                break;
            }
        return go;
    }

    // Binds each unset public GameObject and component field of component to a child of its object
    // named like the field, holding that component (a sub-component's own fields, where its panel's
    // layout asks for them).
    static void Bind(Component component)
    {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(component) != null) continue;
            if (field.FieldType == typeof(GameObject))
                field.SetValue(component, Child(component.gameObject, field.Name));
            else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                field.SetValue(component, Add(component.gameObject, field.Name, field.FieldType));
        }
    }

    // The component of type on the child at path, added where it is missing.
    static Component Add(GameObject parent, string path, Type type)
    {
        GameObject go = Child(parent, path);
        if (type == typeof(Transform)) return go.transform;
        return go.GetComponent(type) ?? go.AddComponent(type);
    }

    static T Add<T>(GameObject parent, string path) where T : Component
    {
        return (T)Add(parent, path, typeof(T));
    }

    // A T on each child at paths.
    static void Add<T>(GameObject parent, params string[] paths) where T : Component
    {
        foreach (string path in paths) Add(parent, path, typeof(T));
    }

    // The button at path under parent runs target's method on click, as bound in the inspector.
    static UIButton OnClick(GameObject parent, string path, MonoBehaviour target, string method)
    {
        UIButton button = Add<UIButton>(parent, path);
        button.onClick.Add(new EventDelegate(target, method));
        return button;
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
