/*
 * Drives a dance by forwarding calls to a Lua script on the same GameObject. The static instance
 * property creates a GameObject with this component on first access; Awake then records the
 * singleton and attaches a LuaComponet pointed at game/dance if none exists. LuaFile must be set
 * before Init so the Lua side receives the full script path; AddActors, Play and Stop then forward
 * to the Lua functions of the same names. The query methods turn Lua tables back into C# arrays,
 * and two protected methods run the registered callback lists.
 */
using alvatro;
using UnityEngine;
using System;
using System.Collections.Generic;
using SLua;

public class DanceManager : MonoBehaviour
{

    static DanceManager _instance;
    bool _isPlaying;
    LuaComponet lua;

    /// <summary>
    /// Creates a GameObject with this component on first access; AddComponent runs Awake, which
    /// already assigns _instance.
    /// </summary>
    public static DanceManager instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject ins = new GameObject();
                _instance = ins.AddComponent<DanceManager>();
                ins.name = "DanceManager";
            }
            return _instance;
        }
    }
    void Awake()
    {
        // A second instance only logs an error and stays alive; _instance keeps pointing at the
        // first one.
        if (_instance == null)
            _instance = this;
        else
            DebugerLog.LogError("DanceManager mast be Singleton");

        lua = GetComponent<LuaComponet>();
        // An existing LuaComponet is kept as it is; only a newly added one gets its path set.
        if (lua == null)
        {
            lua = gameObject.AddComponent<LuaComponet>();
            lua.SetLuaPath("game/dance");
        }
    }
    /// <summary>
    /// Callbacks run by StartGameActionCallLua through WeakAction.Execute; the web subclass fires
    /// them on GamePlay events.
    /// </summary>
    public List<System.Action> StartGameAction = new List<System.Action>();
    protected void StartGameActionCallLua()
    {
        WeakAction.Execute(StartGameAction);
    }
    /// <summary>
    /// Callbacks run by AnnounceMusicInfoActionFromLua; the web subclass fires them on
    /// AnnounceMusic events.
    /// </summary>
    public List<System.Action> AnnounceMusicInfoAction = new List<System.Action>();
    protected void AnnounceMusicInfoActionFromLua()
    {
        WeakAction.Execute(AnnounceMusicInfoAction);
    }
    /// <summary>
    /// Returns null when there is no Lua component or the Lua result is not a table; each table
    /// value goes through Convert.ToInt32, in the table's enumeration order.
    /// </summary>
    public virtual int[] GetAllAnimIds()
    {
        object result = CallLua("GetAllAnimIds");
        if (result == null) return null;
        LuaTable ids = result as LuaTable;
        if (ids == null) return null;
        List<int> anims = new List<int>();
        foreach (LuaTable.TablePair pair in ids)
        {
            anims.Add(Convert.ToInt32(pair.value));
        }
        return anims.ToArray();
    }
    /// <summary>
    /// Same conversion as GetAllAnimIds, applied to the face animation list.
    /// </summary>
    public virtual int[] GetAllFaceAnimIds()
    {
        object result = CallLua("GetAllFaceAnimIds");
        if (result == null)
            return null;
        LuaTable ids = result as LuaTable;
        if (ids == null)
            return null;
        List<int> anims = new List<int>();
        foreach (LuaTable.TablePair pair in ids)
        {
            anims.Add(Convert.ToInt32(pair.value));
        }
        return anims.ToArray();
    }
    public virtual string[] GetAllCameraNames()
    {
        object result = CallLua("GetAllCameraNames");
        if (result == null) return null;
        LuaTable names = result as LuaTable;
        if (names == null) return null;
        List<string> ns = new List<string>();
        foreach (LuaTable.TablePair pair in names)
        {
            ns.Add(Convert.ToString(pair.value));
        }
        return ns.ToArray();
    }
    /// <summary>
    /// Every Lua wrapper goes through here, so each one gets null back when no LuaComponet is set.
    /// </summary>
    private object CallLua(string name, params object[] args)
    {
        if (lua == null) return null;
        return lua.CallSelfLuaFunction(name, args);
    }
    /// <summary>
    /// 通用初始化函数
    /// </summary>
    public virtual void Init()
    {
        // Example: LuaFile "x" gives "game/dance/x", which is the only argument passed to the Lua
        // Init.
        string name = string.Format("game/dance/{0}",LuaFile);
        DebugerLog.Log("CallLua: " + name);
        CallLua("Init",name);
    }
    public virtual void AddActors(GameObject[] actors)
    {
        // Each actor is sent through AddActor, then the whole array is sent again; GameObject[]
        // converts to object[], so the array becomes the params array itself and Lua receives the
        // actors as separate arguments.
        if (actors == null) return;
        foreach (GameObject actor in actors)
        {
            AddActor(actor);
        }
        CallLua("AddActors", actors);
    }
	public virtual void AddActor(GameObject actor)
	{
		CallLua("AddActor", actor);
	}
    void OnDestroy()
    {
    }
    void OnDisable()
    {
    }
    void OnEnable()
    {
    }
    public virtual void Play()
    {
        _isPlaying = true;
        CallLua("Play");
    }
    public float musicOffset;
    public virtual void Stop()
    {
        // Lua Stop is called only after Play, but the Lua garbage collection runs on every Stop.
        if (_isPlaying == true)
        {
            _isPlaying = false;
            CallLua("Stop");
        }
        SingletonMonoBehaviour<LuaManager>.instance.GC();
    }
    /// <summary>
    /// Script name relative to game/dance, read by Init.
    /// </summary>
    [HideInInspector]
    public string LuaFile = string.Empty;
}
