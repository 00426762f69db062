/*
 * Coordinates a Lua-scripted mission with asset preloading. Between BeginPreLoad and EndPreLoad,
 * the resource manager records requested assets, whose names become pending while the mission
 * loading screen is shown, and each download event removes one. Do stores an action, and Update
 * runs it once, closing the loading screen, after nothing is pending. Play, Stop and the game
 * callbacks forward straight to Lua functions of the mission script.
 */
using SLua;
using UnityEngine;
using System.Collections.Generic;
using System;
using alvatro;

[CustomLuaClass]
public class Mission : MonoBehaviour
{
    public LuaComponet lua;

    void Awake()
    {
        Singleton<ResourceManager>.instance.AssetDownloadComplete += AssetLoadCompleted;
    }

    public void AssetLoadCompleted(string name)
    {
        if (pendingAssets.Contains(name))
        {
            pendingAssets.Remove(name);
        }
    }

    bool wantPlay = false;

    public bool WantPlay
    {
        get
        {
            return wantPlay;
        }
    }

    bool isPlaying = false;

    public bool IsPlaying
    {
        get
        {
            return isPlaying;
        }
    }


    /// <summary>
    /// The pending list is cleared first so names from a previous preload do not block the next
    /// one.
    /// </summary>
    public void BeginPreLoad()
    {
        pendingAssets.Clear();
        Singleton<ResourceManager>.instance.BeginRecord();
    }

    public void EndPreLoad()
    {
        Singleton<ResourceManager>.instance.EndRecord();
        List<string> completelyDownloads = Singleton<ResourceManager>.instance.GetRecords(false);
        pendingAssets.AddRange(completelyDownloads);

        SingletonBehaviour<UIManager>.instance.ShowLoading(LoadingType.MissionLoad);
    }

    System.Action playAction = null;
    /// <summary>
    /// The action does not run here; Update runs it on a later frame once pendingAssets is empty,
    /// and calling Do again before then replaces it.
    /// </summary>
    public void Do(System.Action act)
    {
        wantPlay = true;
        isPlaying = false;
        playAction = act;
    }

    List<string> pendingAssets = new List<string>();

    void OnDestroy()
    {
        if (SingletonBehaviour<UIManager>.instance != null)
        {
            SingletonBehaviour<UIManager>.instance.CloseLoading(LoadingType.MissionLoad);
        }
        if (Singleton<ResourceManager>.instance != null)
        {
            Singleton<ResourceManager>.instance.AssetDownloadComplete -= AssetLoadCompleted;
        }
    }

    void Update()
    {
        // isPlaying turns true and wantPlay false even when no action is set, so a null action
        // still ends the wait.
        if (wantPlay && !isPlaying && pendingAssets.Count == 0)
        {
            if (playAction != null)
            {
                SingletonBehaviour<UIManager>.instance.CloseLoading(LoadingType.MissionLoad);
                DebugerLog.Log("Mission.Update: playAction");
                playAction();
            }

            isPlaying = true;
            wantPlay = false;
        }
    }

    public void Play()
    {
        CallLua("Play");
    }

    public void Stop()
    {
        CallLua("Stop");
    }

    public void OnGameStateChanged(GameState oldState, GameState newState)
    {
        CallLua("OnGameStateChanged", oldState, newState);
    }

    public void OnAvatarMatchOK(int result)
    {
        CallLua("OnAvatarMatchOK", result);
    }

    /// <summary>
    /// Maps to the Lua function OnMissionPass, whose name differs from this method's.
    /// </summary>
    public void Pass(bool bPass)
    {
        CallLua("OnMissionPass", bPass);
    }

    public object CallLua(string name, params object[] args)
    {
        if (lua == null)
        {
            return null;
        }

        return lua.CallSelfLuaFunction(name, args);
    }
}
