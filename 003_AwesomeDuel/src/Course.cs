/*
 * Loads and plays a Lua-scripted course, holding playback until every asset requested during the
 * Lua Init has downloaded. Init records the resource requests made during that call, keeps their
 * names as pending and shows the mission loading screen, and each download event removes one name
 * as it finishes. Update then closes the loading screen and calls the Lua Play once, when Play has
 * been requested and nothing is pending.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SLua;
using alvatro;

public class Course : MonoBehaviour
{
    LuaComponet lua;

	void Awake()
	{
		// Subscribed in Awake and removed in OnDestroy, so completions are tracked for the
		// object's whole life.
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
    bool isPlaying = false;

    List<string> pendingAssets = new List<string>();

    void Update()
    {
        if (wantPlay && !isPlaying && pendingAssets.Count == 0)
        {
            SingletonBehaviour<UIManager>.instance.CloseLoading(LoadingType.MissionLoad);

            CallLua("Play");
            isPlaying = true;
            wantPlay = false;
        }
    }

    void OnDestroy()
    {
        if (SingletonBehaviour<UIManager>.instance != null)
        {
            SingletonBehaviour<UIManager>.instance.CloseLoading(LoadingType.MissionLoad);
        }

        Singleton<ResourceManager>.instance.AssetDownloadComplete -= AssetLoadCompleted;
    }

    public void Init()
    {
        lua = gameObject.GetComponent<LuaComponet>();

        if (lua == null)
        {
            return;
        }

        pendingAssets.Clear();

        Singleton<ResourceManager>.instance.BeginRecord();
        lua.CallSelfLuaFunction("Init");
        Singleton<ResourceManager>.instance.EndRecord();
        List<string> completelyDownloads = Singleton<ResourceManager>.instance.GetRecords(false);
        pendingAssets.AddRange(completelyDownloads);

        SingletonBehaviour<UIManager>.instance.ShowLoading(LoadingType.MissionLoad);
    }

    public void Play()
    {
        wantPlay = true;

        // A course already playing is stopped first, and Update starts it again once no assets are
        // pending.
        if (isPlaying)
        {
            CallLua("Stop");
        }

        isPlaying = false;
    }

    public void Stop()
    {
        wantPlay = false;

		CallLua("Stop");

        isPlaying = false;
    }

    object CallLua(string name, params object[] args)
    {
        if (lua == null)
        {
            return null;
        }

        return lua.CallSelfLuaFunction(name, args);
    }
}
