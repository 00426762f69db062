// The start: does Unity's part and no more. It makes the config tables from Assets/ResXML as the
// editor would (TableBuilder), lays out the launch scene's root objects with their inspector values
// (UIManager with its NGUI root and the two splash children, LanguageManager), registers scene 1 for
// UIManager's Application.LoadLevel(1) (GameManager with its ManagerPrefab and LuaManagerPrefab),
// and runs the player loop until the game quits or Ctrl+C. The user's clicks and typing are not
// simulated. Settings are the engine and SDK stand-ins' (UNITY_DATA_PATH, UNITY_PERSISTENT_DATA_PATH,
// UNITY_DEBUG_BUILD, SDK_URL, PUBLISHER_PORT, SDK_GUEST_ACCOUNT).
using System;
using UnityEngine;

public static class Player
{
    public static int Main(string[] args)
    {
        TableBuilder.BuildAll();
        Debug.Log("player: tables made in " + Util.DataPath + "Table");

        PlayerLoop.RegisterScene(0, "Launch", LayOutLaunchScene);
        PlayerLoop.RegisterScene(1, "Main", LayOutMainScene);
        PlayerLoop.LayOut(LayOutLaunchScene);
        Debug.Log("player: launch scene laid out");

        Console.CancelKeyPress += (s, e) => { e.Cancel = true; Application.Quit(); };
        PlayerLoop.Run();
        return 0;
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

        GameObject microphone = new GameObject("MicroPhoneRecordManager");
        microphone.transform.SetParent(managers.transform, false);
        microphone.AddComponent<AudioSource>();
        microphone.AddComponent<libSpeex.SpeexRecord>();
        microphone.AddComponent<MicroPhoneRecordManager>();
        return managers;
    }
}
