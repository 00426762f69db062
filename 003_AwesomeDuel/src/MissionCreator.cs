using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates the story missions of the mission levels: one object per level with a Mission and its
/// Lua script (game/mission/ plus the level's template name, or the level id), and passes the
/// game's events (state changes, level passed, avatar match) on to the running missions.
/// </summary>
public class MissionCreator : SingletonMonoBehaviour<MissionCreator>
{
    private Dictionary<int, Mission> mMissions = new Dictionary<int, Mission>();

    /// <summary>
    /// The assets the script's Init asks for are loaded before the mission plays (autoPlay plays
    /// it as soon as they are in).
    /// </summary>
    public GameObject CreateMission(int stage, int level, string templetName, bool autoPlay)
    {
        DestroyMission(level);

        GameObject go = new GameObject("Mission" + level);
        go.transform.parent = transform;
        LuaComponet lua = go.AddComponent<LuaComponet>();
        lua.SetLuaPath("game/mission/" + (string.IsNullOrEmpty(templetName) ? level.ToString() : templetName));
        lua.SetProperty("stage", stage);
        lua.SetProperty("level", level);
        Mission mission = go.AddComponent<Mission>();
        mission.lua = lua;
        mMissions.Add(level, mission);

        mission.BeginPreLoad();
        mission.CallLua("Init");
        mission.EndPreLoad();
        if (autoPlay)
        {
            mission.Do(mission.Play);
        }
        return go;
    }

    public bool HasMission()
    {
        return mMissions.Count > 0;
    }

    /// <summary>
    /// True while a mission plays or waits to play.
    /// </summary>
    public bool IsOn()
    {
        foreach (Mission mission in mMissions.Values)
        {
            if (mission != null && (mission.IsPlaying || mission.WantPlay))
            {
                return true;
            }
        }
        return false;
    }

    public void DestroyMission(int level)
    {
        Mission mission;
        if (mMissions.TryGetValue(level, out mission))
        {
            mMissions.Remove(level);
            if (mission != null)
            {
                mission.Stop();
                Destroy(mission.gameObject);
            }
        }
    }

    public void ClearMission()
    {
        foreach (int level in new List<int>(mMissions.Keys))
        {
            DestroyMission(level);
        }
    }

    public void OnMissionPass(bool bPass)
    {
        foreach (Mission mission in new List<Mission>(mMissions.Values))
        {
            mission.Pass(bPass);
        }
    }

    public void OnGameStateChanged(GameState oldState, GameState newState)
    {
        foreach (Mission mission in new List<Mission>(mMissions.Values))
        {
            mission.OnGameStateChanged(oldState, newState);
        }
    }

    public void OnAvatarMatchOK(int result)
    {
        foreach (Mission mission in new List<Mission>(mMissions.Values))
        {
            mission.OnAvatarMatchOK(result);
        }
    }
}
