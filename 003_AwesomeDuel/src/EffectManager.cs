/*
 * Plays effects by numeric ID and loads their prefabs on demand. A play request whose data is not
 * cached reserves its index, asks ResourceManager for the asset by path and queues the request.
 * The completion handler stores the loaded object under the ID and replays the queued requests
 * whose index and supplied user or target are still alive; the failure handler drops them. Played
 * instances sit under one root object and are tracked by index in effectList until RemoveEffect,
 * StopEffect or OnEffectEnd destroys them. Clear drops instances, pending work and cached data
 * together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using alvatro;

public class EffectManager : SingletonMonoBehaviour<EffectManager>{

    /// <summary>
    /// Snapshot of one deferred play request; the two IsValid flags record whether user and target
    /// were supplied, so only supplied objects are later checked for destruction.
    /// </summary>
    public class EffectInfo
    {
        public int id;
        public int index;
        public GameObject user;
        public GameObject target;
        public bool userIsValid;
        public bool targetIsValid;
        public int layer;
        public string script;
        public GameObject[] targets;
    }

    /// <summary>
    /// Index for effects that are played but never tracked in effectList; ProduceIndex never
    /// returns it.
    /// </summary>
    public static readonly int InvalidIndex = -1;
    public static readonly int InvalidId = -1;

    /// <summary>
    /// Last index handed out by ProduceIndex; it starts at 0, so the first index is 1.
    /// </summary>
    int nCount;
    /// <summary>
    /// Parent of every instantiated effect, created in Awake.
    /// </summary>
    GameObject mRoot;
	//等待加载队列 key资源名称 value 传入的ID
	Dictionary<string, int> pendingLoadList = new Dictionary<string, int>();
    //等待播放队列 key 资源名称
    Dictionary<string, List<EffectInfo>> pendingPlayList = new Dictionary<string, List<EffectInfo>>();

    /// <summary>
    /// Loaded effect assets keyed by effect ID; filled by AssetLoadCompleted and read by
    /// GeEffectData.
    /// </summary>
    Dictionary<int, UnityEngine.Object> effectDataList = new Dictionary<int, UnityEngine.Object>();
    /// <summary>
    /// Live effects keyed by index; a null value marks an index whose asset is still loading.
    /// WaitForPlayEffect polls this dictionary to learn when an effect is gone.
    /// </summary>
    Dictionary<int, GameObject> effectList = new Dictionary<int, GameObject>();

    public void AssetLoadCompleted(string name)
    {
		// Completion events for assets this manager did not request are ignored.
		if (!pendingLoadList.ContainsKey(name)){ return; }
		
		UnityEngine.Object data = ResourceManager.instance.GetAsset(name);
		if (data != null)
        {
			effectDataList[pendingLoadList[name]] = data;
			// The asset is now held in effectDataList, so ResourceManager's copy is released.
			ResourceManager.instance.RemoveAsset(name, true);
            
            if(pendingPlayList.ContainsKey(name))
            {
                List<EffectInfo> infoList = pendingPlayList[name];
                foreach (EffectInfo info in infoList)
                {
                    // A request whose index was stopped while loading has lost its placeholder in
                    // effectList, so it is skipped here.
                    if(info.index != InvalidIndex && effectList.ContainsKey(info.index) == false)
                    {
                        continue;
                    }
                    bool isValid = true;
                    // A supplied user or target destroyed since the request compares equal to
                    // null, so the replay is dropped and its placeholder removed.
                    if(info.userIsValid)
                    {
                        isValid = info.user != null;
                    }
                    if(isValid && info.targetIsValid)
                    {
                        isValid = info.target != null;
                    }
                    if(isValid)
                    {
                        // The data is cached now, so this PlayEffect call instantiates instead of
                        // queueing again.
                        PlayEffect(info.id, info.index, info.user, info.target, info.layer, info.script, info.targets);
                    }
                    else
                    {
                        StopEffect(info.index);
                    }
                }
                pendingPlayList.Remove(name);
            }
        }
        else
        {
            // A null asset counts as a failed download; this must run before the Remove below,
            // because AssetDownloadFailed returns early for names that are no longer pending.
            AssetDownloadFailed(name);
        }

		pendingLoadList.Remove(name);
	}

	public void AssetDownloadFailed(string name)
	{
		if (!pendingLoadList.ContainsKey(name))
		{
			return;
		}

        //既然下载失败 那么也不能播放了 删除绑定的PendingPlay
        if(pendingPlayList.ContainsKey(name) == true)
        {
            List<EffectInfo> infoList = pendingPlayList[name];
            foreach (EffectInfo info in infoList)
            {
                // Removing each placeholder index also ends any WaitForPlayEffect coroutine
                // waiting on it.
                RemoveEffect(info.index);
            }
            pendingPlayList.Remove(name);
        }

		pendingLoadList.Remove(name);
	}
    /// <summary>
    /// Returns the cached asset for an ID, or null when it has not been loaded.
    /// </summary>
    public UnityEngine.Object GeEffectData(int nID)
    {
        if (effectDataList.ContainsKey(nID))
        {
            return effectDataList[nID];
        }

        return null;
    }

    public string GetEffectDataPath(int nID)
    {
        // The path is PathSetting.EffectPath followed by the name in the effect table row for the
        // ID.
        EffectReader.TInfo info = Singleton<EffectReader>.instance.GetItem(new EffectReader.TKey(nID));
        if(info == null)
        {
            DebugerLog.LogError("GetEffectDataPath: can't found effect(" + nID +")");
            return null;
        }
		return PathSetting.EffectPath + info.name;
    }


    //特效预加载
    public void PreLoadEffect(int nId)
    {
        string path = GetEffectDataPath(nId);

        if (path == null)
        {
            Debug.LogError("Dont found EffectId:" + nId);
            return;
        }

        LoadEffect(nId, path);
    }

    /// <summary>
    /// Each path is requested once: while it is pending, later calls are ignored, so the ID stored
    /// for it is the first one requested.
    /// </summary>
    public void LoadEffect(int nID, string path)
    {
		if (!pendingLoadList.ContainsKey(path))
		{
			ResourceManager.instance.LoadAsyncHighPriority(path);
			pendingLoadList.Add(path, nID);
		}
    }

    /// <summary>
    /// Queues a play request under the asset path; several requests can wait on one path and are
    /// replayed in the order added.
    /// </summary>
    public void AddPendingPlay(int nID, int nIndex, string path, GameObject user, GameObject target = null, int layer = 0, string script = null, GameObject[] targets = null)
    {
        EffectInfo info = new EffectInfo();
        info.id = nID;
        info.index = nIndex;
        info.user = user;
        info.userIsValid = (user != null);
        info.target = target;
        info.targetIsValid = (target != null);
        info.layer = layer;
        info.script = script;
        info.targets = targets;
        if (pendingPlayList.ContainsKey(path) == false)
        {
            pendingPlayList.Add(path, new List<EffectInfo>());
        }
        pendingPlayList[path].Add(info);
    }

    /// <summary>
    /// 创建特效。
    /// </summary>
    /// <param name="layer">
    /// 只针对不参与游戏内层级关系的特效有效。
    /// 比如PK场景中的AMOVIE特效，该类电影特效根本就是美术给定好的预置物(PSE_表名字)，和PK的前10名名字布告板，
    /// 本身并没有发送到PK场景中，所以支持设置层级关系，因为层级和世界位置至少有一个产生关系。
    /// </param>
	public int PlayEffect(int nID, GameObject user, GameObject target = null, int layer = 0, string script = null, GameObject[] targets = null)
    {
        // A fresh index is allocated before playing, so the caller can stop the effect even while
        // its asset is still loading.
        int Index = ProduceIndex();
        PlayEffect(nID, Index, user, target, layer, script, targets);
        return Index;
    }

    /// <summary>
    /// 播放特效。
    /// </summary>
    /// <param name="layer">
    /// 只针对不参与游戏内层级关系的特效有效。
    /// 比如PK场景中的AMOVIE特效，该类电影特效根本就是美术给定好的预置物(PSE_表名字)，和PK的前10名名字布告板，
    /// 本身并没有发送到PK场景中，所以支持设置层级关系，因为层级和世界位置至少有一个产生关系。
    /// </param>
    public void PlayEffectWithoutIndex(int nID, GameObject user, GameObject target = null, int layer = 0, string script = null, GameObject[] targets = null)
    {
        // Uses InvalidIndex, so the instance is never added to effectList and cannot be stopped by
        // index.
        PlayEffect(nID, InvalidIndex, user, target, layer, script, targets);
    }

    /// <summary>
    /// 特效播放完成才会返回
    /// </summary>
    /// <param name="refdata">用来返回index</param>
    public IEnumerator WaitForPlayEffect(int nID, GameObject user, GameObject target, string script, RefData<int> refdata = null, int layer = 0, GameObject[] targets = null)
    {
        int index = PlayEffect(nID, user, target, layer, script, targets);
        // The index is handed out first; the loop below then yields one frame at a time until the
        // index leaves effectList, through OnEffectEnd, StopEffect or a failed load, or at once
        // when no entry was ever added, such as for an unknown ID.
        if (refdata != null) refdata.data = index;
        while (effectList.ContainsKey(index)) yield return null;
    }

    protected void PlayEffect(int nID, int nIndex, GameObject user, GameObject target, int layer, string script, GameObject[] targets)
    {
        UnityEngine.Object data = GeEffectData(nID);
        
        if (data == null)
        {
            string path = GetEffectDataPath(nID);

            if (path == null)
            {
                Debug.LogError("Dont found EffectId:" + nID);
                return;
            }

            // Reserves nIndex with a null entry so the request counts as live; stopping it before
            // the load finishes removes the entry, and the replay is then skipped.
            Util.TryAddValue<int, GameObject>(effectList, nIndex, null);

            LoadEffect(nID, path);

            AddPendingPlay(nID, nIndex, path, user, target, layer, script, targets);

            return;
        }

        // Assets that are not GameObjects, and prefabs without an Effect component, are not
        // played.
        GameObject pre = data as GameObject;
        if(pre == null)
        {
            return;
        }
        Effect effect = pre.GetComponent<Effect>();
        if(effect == null)
        {
            return;
        }
        
        // Setup works on the instantiated copy, so its own Effect component is fetched again below
        // before it is configured.
        GameObject effectGo = UnityEngine.GameObject.Instantiate(pre) as GameObject;
		
		AddRoot(effectGo);

        CSTransform.SetLayer(effectGo.transform, layer, true);
        

		effect = effectGo.GetComponent<Effect>();
		effect.SetIndex(nIndex);
		effect.SetUser(user);
        effect.SetTarget(target);
        effect.SetTargets(targets);
        effect.DoScript(script);    //先DoScript添加声音，再添加addasset
		effect.AddAssets();

		// Untracked InvalidIndex effects stay out of effectList.
		if (nIndex != InvalidIndex) Util.TryAddValue<int, GameObject>(effectList, nIndex, effectGo);
    }

    protected override void Awake()
    {
		base.Awake();
        // Hooks this manager to ResourceManager's download events; loads started through
        // LoadEffect finish only through these two handlers.
        mRoot = new GameObject("Effect Root");

		ResourceManager.instance.AssetDownloadComplete += AssetLoadCompleted;
		ResourceManager.instance.AssetDownloadFailed += AssetDownloadFailed;
    }
	
	void AddRoot(GameObject go)
	{
		Utility.Attach(mRoot, go);
	}

	/// <summary>
	/// Example: with nCount at int.MaxValue - 2, the increment reaches int.MaxValue - 1 and resets
	/// to 0, which is returned; indices therefore stay between 0 and int.MaxValue - 2 and never
	/// equal InvalidIndex.
	/// </summary>
	int ProduceIndex()
    {
        nCount++;
        if (nCount >= int.MaxValue - 1)
        {
            nCount = 0;
        }

        return nCount;
    }

    /// <summary>
    /// Called when an effect finishes; uses the deferred Destroy rather than DestroyImmediate.
    /// </summary>
    public void OnEffectEnd(int nIndex)
    {
        if (UnityEngine.Debug.isDebugBuild) { UnityEngine.Debug.Log("Effect End: " + nIndex); }

        this.RemoveEffect(nIndex, false);
    }

    /// <summary>
    /// Unknown indices are ignored, and a null placeholder is simply removed; Immediate chooses
    /// DestroyImmediate over Destroy, which is deferred until later in the frame.
    /// </summary>
    public void RemoveEffect(int nIndex, bool Immediate = true)
    {
        if (effectList.ContainsKey(nIndex) == false)
        {
            return;
        }

        GameObject go = effectList[nIndex];
		if (go != null)
        {
            if(Immediate)
            {
                UnityEngine.GameObject.DestroyImmediate(go);
            }
            else
            {
			    UnityEngine.GameObject.Destroy(go);
            }
        }
		effectList.Remove(nIndex);
    }

    /// <summary>
    /// Afterwards, completion events for assets that were still pending are ignored, because
    /// pendingLoadList is empty.
    /// </summary>
    public void Clear()
    {
        ClearEffect();
		
		pendingLoadList.Clear();
		pendingPlayList.Clear();
		effectDataList.Clear();
    }

    void ClearEffect()
    {
        // The keys are copied first because StopEffect removes entries from effectList, which
        // cannot change while it is being enumerated.
        List<int> des = new List<int>();
        foreach(KeyValuePair<int, GameObject> data in effectList)
        {
            des.Add(data.Key);
        }

        foreach (int data in des)
        {
            StopEffect(data);
        }
    }

    public void StopEffect(int nIndex)
    {
        this.RemoveEffect(nIndex);
    }
}
