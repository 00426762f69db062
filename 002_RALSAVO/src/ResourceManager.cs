/*
 * Loads Unity asset bundles in two ways and keeps the loaded objects by name. The asynchronous
 * path queues names with LoadAsync, and StartLoad runs OnLoad. OnLoad hands up to
 * MaxLoadingThreadNumber items to OnLoadAssetData, which downloads each bundle's dependencies and
 * the bundle itself over WWW and stores every asset in `assets`. The synchronous path,
 * LoadForFile<T>, opens bundles from local custom-asset files and keeps them in
 * FileAssetBundleCache until ClearCache unloads them. Dependency lookups use `mainfest`, which
 * Load or LoadAssetMainfest fills from the server, and `customMainfest`, which
 * LoadCunstomAssetMainfest fills from disk; both should be loaded before assets are requested.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using alvatro;

/// <summary>
/// A singleton that also serves as an init step: the InitDataLoaderInterface members below report
/// one unit of work, the server manifest load.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>,
InitDataLoaderInterface
{
    public ResourceManager()
    {
    }

    /// <summary>
    /// Null until LoadAssetMainfest succeeds; most callers then treat every bundle as having no
    /// dependencies.
    /// </summary>
    private AssetBundleManifest mainfest;
    private AssetBundleManifest customMainfest;
    /// <summary>
    /// Stays empty until LoadCunstomAssetMainfest runs, so LoadForFile&lt;T&gt; returns null for
    /// every path before then.
    /// </summary>
    private string[] allCustomAssets = new string[] { };

    /// <summary>
    /// Caps how many OnLoadAssetData coroutines OnLoad keeps in flight at once; these are
    /// coroutines, not threads.
    /// </summary>
    public static int MaxLoadingThreadNumber = 1;
    public static int MinLoadingThreadNumber = 1;
    /// <summary>
    /// Presence of a key here is what IsLoaded tests, so a stored name is never queued again.
    /// </summary>
    private Dictionary<string, Object[]> assets = new Dictionary<string, Object[]>();
    /// <summary>
    /// In-flight downloads keyed by dependency bundle name or requested asset name; entries are
    /// removed when a download ends, and IsLoading and GetLoadingProgress read them.
    /// </summary>
    private Dictionary<string, WWW> loadings = new Dictionary<string, WWW>();

    /// <summary>
    /// Accepts 1 through 20 inclusive: 0 or 21 throws, while 20 is stored.
    /// </summary>
    public static void SetMaxThread(int maxThread)
    {
        if (maxThread < 1)
        {
            throw new System.Exception("maxThread 必须大于1");
        }
        if (maxThread > 20)
        {
            throw new System.Exception("maxThread 必须小于20");
        }

        MaxLoadingThreadNumber = maxThread;
    }

    List<AssetsData> loadingQueue = new List<AssetsData>();
    List<AssetsData> highLoadingQueue = new List<AssetsData>();
    /// <summary>
    /// Indexes both queues by name; a key here means the item is queued but OnLoad has not yet
    /// started it.
    /// </summary>
    Dictionary<string, AssetsData> loadingQueueDic = new Dictionary<string, AssetsData>();
    public event System.Action<string> AssetDownloadComplete;
    public event System.Action<string> AssetOrDependenciesDownloadComplete;
    public event System.Action<string> AssetDownloadFailed;
    bool NeedRecord = false;
    Dictionary<string, AssetBundle> FileAssetBundleCache = new Dictionary<string, AssetBundle>();
    List<string> Records = new List<string>();
    /// <summary>
    /// Unlike Records, this list holds no duplicates and also gets each queued bundle's manifest
    /// dependencies.
    /// </summary>
    List<string> RealRecords = new List<string>();
    /// <summary>
    /// Returns the live list, so a later BeginRecord clears what the caller holds.
    /// </summary>
    public List<string> GetRecords(bool real = false)
    {
        if (real)
            return RealRecords;
        return Records;
    }

    public void BeginRecord()
    {
        NeedRecord = true;
        Records.Clear();
        RealRecords.Clear();
    }

    void AddRecord(string name)
    {

        if (NeedRecord == true)
            Records.Add(name);
    }

    void AddRealRecord(string name)
    {
        if (NeedRecord == true && !RealRecords.Contains(name))
            RealRecords.Add(name);
    }

    public void EndRecord()
    {
        NeedRecord = false;
    }

    /// <summary>
    /// Returns the first stored object, or null when the name is unknown or its array is empty.
    /// </summary>
    public Object GetAsset(string name)
    {
        Object[] datas = null;
        if (!assets.TryGetValue(name, out datas))
        {
            return null;
        }

        if (datas != null && datas.Length > 0)
        {
            return datas[0];
        }

        return null;
    }

    /// <summary>
    /// 添加到对象池
    /// </summary>
    public Object AddAssetInCache(string name, Object obj)
    {
        // Builds a new array from the existing objects plus obj, leaving the old array unchanged;
        // two stored objects plus one gives three.
        Object[] datas = null;
        List<Object> objlist = new List<Object>();

        if (assets.TryGetValue(name, out datas))
        {
            objlist.AddRange(datas);
        }
        objlist.Add(obj);
        Util.TryAddValue(assets, name, objlist.ToArray());
        return obj;
    }

    public Object[] GetAssets(string name)
    {
        Object[] datas = null;
        if (!assets.TryGetValue(name, out datas))
        {
            return null;
        }

        return datas;
    }

    public Object Load(string name)
    {
        return Resources.Load(name);
    }

    public T Load<T>(string path) where T : Object
    {
        return Resources.Load<T>(path);
    }

    /// <summary>
    /// Resolves path to a bundle name, which must be listed in the custom manifest. It opens each
    /// dependency and then the bundle from local files, caches them, and loads the named asset, or
    /// the first asset when name is null.
    /// </summary>
    public T LoadForFile<T>(string path, string name) where T : Object
    {
        string fileName = PathSetting.ConvertToAssetBundleName(path);
        if (System.Array.IndexOf(allCustomAssets, fileName) == -1)
        {
            return null;
        }
        // Dependencies are opened before the bundle so that Unity can resolve the bundle's
        // references to them.
        var alldeps = customMainfest.GetAllDependencies(fileName);
        if (alldeps.Length > 0)
        {
            for (int i = 0; i < alldeps.Length; i++)
            {
                var curName = alldeps[i];
                var curPath = ConvertToLocalPath(alldeps[i]);
                // A cached null counts as missing, so that bundle is opened again.
                if (!FileAssetBundleCache.ContainsKey(curName) || FileAssetBundleCache[curName] == null)
                {
                    if (!File.Exists(curPath))
                        DebugerLog.LogError("NotFoundFile:" + curPath);
                    else
                    {
                        Util.TryAddValue(FileAssetBundleCache, curName, AssetBundle.CreateFromFile(curPath));
                        DebugerLog.Log("CreateFromFile:" + curPath);
                    }
                }
            }
        }
        var curResPath = ConvertToLocalPath(fileName);
        if (!FileAssetBundleCache.ContainsKey(fileName) || FileAssetBundleCache[fileName] == null)
        {
            if (!File.Exists(curResPath))
                DebugerLog.Log("NotFoundFile:" + curResPath);
            else
                Util.TryAddValue(FileAssetBundleCache, fileName, AssetBundle.CreateFromFile(curResPath));
            DebugerLog.Log("CreateFromFile:" + curResPath);
        }
        AssetBundle bundle = null;
        if (FileAssetBundleCache.ContainsKey(fileName))
            bundle = FileAssetBundleCache[fileName];
        // A missing file leaves no bundle, so the method returns null.
        if (bundle == null)
        {
            DebugerLog.LogError("NotFound " + curResPath);
            return null;
        }
        if (name != null)
        {
            return bundle.LoadAsset<T>(name);
        }
        else
        {
            // An empty bundle falls through and returns null.
            string[] allAssets = bundle.GetAllAssetNames();
            if (allAssets.Length > 0)
            {
                return bundle.LoadAsset<T>(allAssets[0]);
            }
        }
        return null;
    }

    /// <summary>
    /// For each path, collects its bundle name and its dependencies from both manifests,
    /// deduplicated in first-seen order; a manifest that is not loaded contributes nothing.
    /// </summary>
    public List<string> GetAllDependencies(List<string> paths)
    {
        List<string> allDependencies = new List<string>();
        foreach (var curPath in paths)
        {
            var preName = PathSetting.ConvertToAssetBundleName(curPath);
            allDependencies.Add(preName);

            var alldeps = mainfest != null ? mainfest.GetAllDependencies(preName) : new string[0];
            if (alldeps != null || alldeps.Length > 0)
            {
                for (int i = 0; i < alldeps.Length; i++)
                {
                    if (!allDependencies.Contains(alldeps[i]))
                    {
                        allDependencies.Add(alldeps[i]);
                    }
                }
            }
            alldeps = customMainfest != null ? customMainfest.GetAllDependencies(preName) : new string[0];

            if (alldeps != null || alldeps.Length > 0)
            {
                for (int i = 0; i < alldeps.Length; i++)
                {
                    if (!allDependencies.Contains(alldeps[i]))
                    {
                        allDependencies.Add(alldeps[i]);
                    }
                }
            }
        }
        return allDependencies;
    }

    /// <summary>
    /// Keeps the listed paths' bundles and all their dependencies; common bundles are also kept
    /// because `all` is false.
    /// </summary>
    public void ClearCache(List<string> excpetList)
    {
        List<string> allDependencies = GetAllDependencies(excpetList);
        ClearCache(false, allDependencies);
    }

    /// <summary>
    /// Unloads bundles in FileAssetBundleCache with Unload(false), so objects already loaded from
    /// them stay alive. It skips dependencies of downloads in progress, skips common files unless
    /// all is true, and skips keys in excpetList. For example, with all false, "fzzt.ab" is kept
    /// and any other key not in the list is removed.
    /// </summary>
    public void ClearCache(bool all = false, List<string> excpetList = null)//清除缓存
    {
        var allDependLast = GetAllDependenciesOnLoading();
        List<string> keys = new List<string>();
        // Works from a copy of the keys because removing from the dictionary while enumerating it
        // would throw.
        keys.AddRange(this.FileAssetBundleCache.Keys);
        foreach (var key in keys)
        {
            if (allDependLast.Contains(key))
                continue;
            bool del = false;
            if (all || !IsCommonFile(key))
            {
                if (excpetList != null)
                {
                    if (!excpetList.Contains(key))
                    {
                        del = true;
                    }
                }
                else
                {
                    del = true;
                }
            }
            if (del)
            {
                AssetBundle b = FileAssetBundleCache[key];
                if (b != null)
                    b.Unload(false);
                FileAssetBundleCache.Remove(key);
            }
        }
    }

    /// <summary>
    /// Uses `mainfest` without a null check, so it needs the server manifest loaded whenever
    /// `loadings` is non-empty.
    /// </summary>
    public List<string> GetAllDependenciesOnLoading()
    {
        List<string> allDependencies = new List<string>();
        foreach (var curPair in loadings)
        {
            var name = PathSetting.ConvertToAssetBundleName(curPair.Key);
            var alldeps = mainfest.GetAllDependencies(name);
            if (alldeps != null || alldeps.Length > 0)
            {
                for (int i = 0; i < alldeps.Length; i++)
                {
                    if (!allDependencies.Contains(alldeps[i]))
                    {
                        allDependencies.Add(alldeps[i]);
                    }
                }
            }
        }
        return allDependencies;
    }

    /// <summary>
    /// Matched by substring, so any path containing one of these names counts as common: such
    /// bundles stay cached after OnLoadAssetData, and ClearCache unloads them only when `all` is
    /// true.
    /// </summary>
    static string[] commonAssetNames = new string[] { "toonramp2.ab", "btoon_body.ab", "btoon_face.ab", "gtoon_body.ab", "gtoon_face.ab", "commonatlas.ab", "common2atlas.ab", "chatexpressatlas.ab", "fzzt.ab", "topmenu.ab" };
    bool IsCommonFile(string filePath)
    {
        foreach (string name in commonAssetNames)
        {
            if (filePath.Contains(name))
                return true;
        }
        return false;
    }

    public GameObject LoadForFile(string path)
    {
        return LoadForFile(path, (string)null);
    }

    public GameObject LoadForFile(string path, string name)
    {
        return LoadForFile<GameObject>(path, name);
    }

    /// <summary>
    /// Coroutine-shaped but synchronous: it finishes in the same step. The path is relative to
    /// "assets/customassets/", and the result is null when nothing is found.
    /// </summary>
    public IEnumerator LoadGameObject(string path, string name, RefData<GameObject> getData)
    {
        var url = "assets/customassets/" + path;
        getData.data = LoadForFile(url, name);
        yield break;
    }
    public IEnumerator LoadObject(string path, string name, RefData<Object> refData)
    {
        var url = "assets/customassets/" + path;
        refData.data = LoadForFile<Object>(url, name);
        yield break;
    }

    /// <summary>
    /// Counts only items still waiting; downloads already started are not included.
    /// </summary>
    public int LoadingQueueLenght
    {
        get
        {
            return loadingQueue.Count + highLoadingQueue.Count;
        }
    }

    /// <summary>
    /// Returns at once if the name is already loaded. SetHighPriority still finds the entry because
    /// OnLoad yields before dequeuing anything. Only a failure of the main bundle ends the wait
    /// early, since dependency failures raise no event.
    /// </summary>
    public IEnumerator WaitForLoadAsync(string name, bool autoStart = true, bool highPriority = false)
    {
        // A failed download is not cached, so IsLoaded stays false: its failure ends the wait too.
        bool failed = false;
        System.Action<string> onFailed = (failedName) => { if (failedName == name) failed = true; };
        AssetDownloadFailed += onFailed;
        LoadAsync(name, autoStart);
        if (highPriority)
        {
            SetHighPriority(name);
        }
        while (!this.IsLoaded(name) && !failed)
            yield return null;
        AssetDownloadFailed -= onFailed;
    }

    public void LoadAsync(string name, bool autoStart = true)
    {
        // Requests the base Object type, so assets of any type are loaded.
        this.LoadAsync(name, typeof(Object), autoStart);
    }

    public void LoadAsyncHighPriority(string name)
    {
        LoadAsync(name, true);
        SetHighPriority(name);
    }

    /// <summary>
    /// Moves an item only while it waits in loadingQueue; items that have started or are not queued
    /// are ignored.
    /// </summary>
    public void SetHighPriority(string name)
    {
        if (loadingQueueDic.ContainsKey(name))
        {
            AssetsData data = loadingQueueDic[name];
            if (loadingQueue.Contains(data))
            {
                loadingQueue.Remove(data);
                if (!highLoadingQueue.Contains(data))
                    highLoadingQueue.Add(data);
            }
        }
    }

    /// <summary>
    /// Skips names that are already stored, already downloading under that key, or already queued.
    /// With autoLoad false, the item waits until StartLoad is called.
    /// </summary>
    public void LoadAsync(string name, System.Type type, bool autoLoad = true)
    {
        if (this.IsLoaded(name))
        {
            return;
        }

        if (this.IsLoading(name))
        {
            return;
        }

        if (loadingQueueDic.ContainsKey(name))
        {
            return;
        }

        this.AddToLoadingQueue(name, type);

        if (autoLoad == true)
        {
            StartLoad();
        }
    }

    private void AddToLoadingQueue(string name, System.Type type)
    {
        // The download URL comes from the bundle name, and the manifest dependencies go only to
        // the records.
        string bunleName = PathSetting.ConvertToAssetBundleName(name);
        string path = PathSetting.ConvertToFtpPath(bunleName);
        AssetsData data = new AssetsData();
        data.name = name;
        data.url = path;
        data.version = 1;
        data.type = type;
        this.loadingQueue.Add(data);
        // Would throw on a duplicate name; LoadAsync checks loadingQueueDic first.
        this.loadingQueueDic.Add(data.name, data);
        if (mainfest != null)
        {
            string[] alldeps = mainfest.GetAllDependencies(bunleName);

            foreach (string s in alldeps)
            {
                AddRealRecord(s);
            }
        }

        AddRealRecord(name);

        AddRecord(name);
    }

    private Task loadTask;

    /// <summary>
    /// Keeps a single OnLoad loop: it creates one if none exists, unpauses a paused one, leaves a
    /// running one alone and replaces one that has finished.
    /// </summary>
    public void StartLoad()
    {
        if (loadTask == null)
            loadTask = new Task(OnLoad(), true);
        else
        {
            if (loadTask.Paused)
                loadTask.Unpause();
            else
            {
                if (loadTask.Running)
                {
                }
                else
                {
                    loadTask = new Task(OnLoad(), true);
                }
            }
        }
    }

    /// <summary>
    /// Drops waiting items and stops the OnLoad loop; downloads already handed to LoadAssetData and
    /// the `loadings` entries are left as they are.
    /// </summary>
    public void Clear()
    {
        this.loadingQueue.Clear();
        this.highLoadingQueue.Clear();
        this.loadingQueueDic.Clear();
        if (loadTask != null)
        {
            loadTask.Stop();
            loadTask = null;
        }
    }

    /// <summary>
    /// Each item gets its own Task. Completion is reported only through data.Leaded, which OnLoad
    /// polls.
    /// </summary>
    void LoadAssetData(AssetsData data)
    {
        Task loadTask = new Task(OnLoadAssetData(data), true);
    }

    /// <summary>
    /// Loads each missing dependency: custom-asset dependencies come from local files, and the rest
    /// are downloaded and held in assetBundles keyed by URL. It then downloads the bundle, loads
    /// every asset, and unloads the non-common dependencies afterwards.
    /// </summary>
    IEnumerator OnLoadAssetData(AssetsData data)
    {
        string name = PathSetting.ConvertToAssetBundleName(data.name);
        string[] alldps = mainfest != null ? mainfest.GetAllDependencies(name) : new string[0];

        Dictionary<string, AssetBundle> assetBundles = null;
        if (alldps.Length > 0)
        {
            assetBundles = new Dictionary<string, AssetBundle>();
            for (int i = 0; i < alldps.Length; i++)
            {
                string currentName = alldps[i];
                string currentPath = PathSetting.ConvertToFtpPath(alldps[i]);
                if (!FileAssetBundleCache.ContainsKey(currentName) || FileAssetBundleCache[currentName] == null)
                {
                    if (currentName.StartsWith("assets/customassets/"))
                    {
                        LoadForFile(currentName);
                        DispatchAssetOrDependenciesDownloadCompleteAction(currentName);
                        continue;
                    }
                    WWW www;
                    if (loadings.ContainsKey(currentName))//是否已下载未下完
                        www = loadings[currentName];
                    else
                    {
                        www = new WWW(currentPath);//下载bundle
                        loadings.Add(currentName, www);
                    }

                    yield return www;
                    // Whichever waiting coroutine resumes first removes the entry; the check lets
                    // the other skip the removal.
                    if (loadings.ContainsKey(currentName))
                        loadings.Remove(currentName);

                    // A dependency failure is only logged: the main bundle still downloads, and
                    // AssetDownloadFailed is not raised.
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        OnLoadFailed(currentPath + ":" + www.error);
                    }
                    else
                    {
                        Util.TryAddValue(assetBundles, currentPath, www.assetBundle);
                        if (IsCommonFile(currentName))//缓存为普通依赖
                            Util.TryAddValue(FileAssetBundleCache, currentName, www.assetBundle);
                    }
                }
                // Fires for each dependency, including cached ones and failed downloads.
                DispatchAssetOrDependenciesDownloadCompleteAction(currentName);
            }
        }

        WWW loading = new WWW(data.url);
        // Add requires that the name not already be downloading; LoadAsync checks IsLoading before
        // queuing.
        loadings.Add(data.name, loading);
        yield return loading;
        if (!string.IsNullOrEmpty(loading.error))
        {
            // Nothing is stored for a failed name, so IsLoaded stays false; Leaded is still set
            // below so OnLoad retires the item.
            if (this.AssetDownloadFailed != null)
            {
                this.AssetDownloadFailed(data.name);
            }
            OnLoadFailed(data.url + ":" + loading.error);
        }
        else
        {
            // Loads the assets one at a time in GetAllAssetNames order, so GetAsset later returns
            // the first one listed. Unload(false) then frees the bundle but keeps these objects.
            string[] assetNames = loading.assetBundle.GetAllAssetNames();
            Object[] objs = new Object[assetNames.Length];
            int i = 0;
            foreach (string assName in assetNames)
            {
                AssetBundleRequest request = loading.assetBundle.LoadAssetAsync(assName, data.type);
                yield return request;
                objs[i++] = request.asset;
            }
            assets.Add(data.name, objs);
            loading.assetBundle.Unload(false);
        }
        loadings.Remove(data.name);
        if (assetBundles != null)
            foreach (var pair in assetBundles)
            {
                // Keys are URLs, but the substring match still finds the common names inside them;
                // those bundles stay open in FileAssetBundleCache.
                if (!IsCommonFile(pair.Key))//普通依不取消
                {
                    if (pair.Value != null)
                        pair.Value.Unload(false);
                }
            }
        // Set on success and failure alike.
        data.Leaded = true;
        loading = null;
    }

    void DispatchAssetDownLoadComplateAction(string name)
    {
        if (AssetDownloadComplete != null)
        {
            AssetDownloadComplete(name);
        }
    }

    void DispatchAssetOrDependenciesDownloadCompleteAction(string name)
    {
        if (AssetOrDependenciesDownloadComplete != null)
        {
            AssetOrDependenciesDownloadComplete(name);
        }
    }

    /// <summary>
    /// Each frame it fills free slots, taking from the high-priority queue first, then retires
    /// finished items and fires both completion events. For example, with Max 1, queue [a,b] and
    /// high [c], c runs first and a starts once c finishes.
    /// </summary>
    IEnumerator OnLoad()
    {
        yield return null;

        List<AssetsData> loadedDatas = new List<AssetsData>();
        while (true)
        {
            yield return null;
            while (loadedDatas.Count < MaxLoadingThreadNumber && this.loadingQueueDic.Count > 0)
            {
                AssetsData data = null;
                if (highLoadingQueue.Count > 0)
                {
                    data = highLoadingQueue[0];
                }
                else if (loadingQueue.Count > 0)
                {
                    data = loadingQueue[0];
                }
                if (data == null) break;

                loadingQueueDic.Remove(data.name);
                if (highLoadingQueue.Contains(data))
                    highLoadingQueue.Remove(data);
                if (loadingQueue.Contains(data))
                    loadingQueue.Remove(data);

                // The item has already left both queues, so a name that is stored or already
                // running is simply dropped.
                if (IsLoaded(data.name) || loadedDatas.Exists(x => x.name == data.name))
                    continue;
                loadedDatas.Add(data);
                LoadAssetData(data);
            }

            // Walks backwards so that removing an entry does not shift items still to be visited.
            int i = loadedDatas.Count - 1;
            while (i >= 0)
            {
                AssetsData d = loadedDatas[i];
                if (d.Leaded == true)
                {
                    loadedDatas.Remove(d);
                    // Also fires for failed items, because Leaded is set either way; listeners can
                    // check IsLoaded.
                    DispatchAssetDownLoadComplateAction(d.name);
                    DispatchAssetOrDependenciesDownloadCompleteAction(d.name);
                }
                i--;
            }
            // The loop ends once nothing is queued or running, and a later StartLoad starts a new
            // one.
            if (this.loadingQueueDic.Count <= 0 && loadedDatas.Count <= 0)
                break;
        }
    }

    /// <summary>
    /// Averages WWW progress across active downloads: two at 0.5 and 1.0 give 0.75. It returns 0
    /// when none are active, and queued items do not count.
    /// </summary>
    public float GetLoadingProgress()
    {
        float total = 0;
        foreach (var pair in loadings)
        {
            total += pair.Value.progress;
        }
        if (this.loadings.Count > 0)
            return total / this.loadings.Count;
        return 0.0f;
    }

    public bool IsLoading()
    {
        return this.loadings.Count > 0 || this.loadingQueueDic.Count > 0;
    }

    /// <summary>
    /// Checks only active downloads, not queued names.
    /// </summary>
    public bool IsLoading(string name)
    {
        return this.loadings.ContainsKey(name);
    }

    public WWW GetLoading(string name)
    {
        WWW loading = null;

        this.loadings.TryGetValue(name, out loading);

        return loading;
    }

    public bool IsLoaded(string name)
    {
        return this.assets.ContainsKey(name);
    }

    public bool IsLoaded()
    {
        return this.loadingQueueDic.Count == 0 && this.loadings.Count == 0;
    }

    /// <summary>
    /// Destroys only the first stored object, with asset destruction allowed, then drops the
    /// entries.
    /// </summary>
    public void DestroyAsset(string name)
    {
        Object asset = this.GetAsset(name);
        if (asset != null)
        {
            Object.DestroyImmediate(asset, true);
            asset = null;
        }
        this.RemoveAsset(name);
    }

    public void RemoveAsset(string name, bool removeAllDependencies = true)
    {
        if (removeAllDependencies)
        {
            this.RemoveAllDependencies(name);
        }
        else
        {
            this.assets.Remove(name);
        }
    }

    /// <summary>
    /// Removes `assets` entries under each dependency's URL form and under the name itself; no
    /// bundles are unloaded. It needs `mainfest` loaded.
    /// </summary>
    public void RemoveAllDependencies(string name)
    {
        string preName = PathSetting.ConvertToAssetBundleName(name);
        var alldeps = mainfest.GetAllDependencies(preName);

        if (alldeps != null && alldeps.Length > 0)
        {
            for (int i = 0; i < alldeps.Length; i++)
            {
                string curName = PathSetting.ConvertToFtpPath(alldeps[i]);
                RemoveAsset(curName, false);
            }
        }

        this.RemoveAsset(name, false);
    }

    void OnLoadFailed(string file)
    {
        // Failures are logged only in debug builds.
        if (Debug.isDebugBuild)
            DebugerLog.LogError("LoadFailed:" + file, Debug.isDebugBuild ? DebugerLog.ErrorLevel.Stack : DebugerLog.ErrorLevel.None);
    }

    public static string ConvertToLocalPath(string name)
    {
        return Util.CustomAssetDataPath + "customassets/" + name;
    }


    //加载 mainfest 主描述文件
    public IEnumerator LoadAssetMainfest()
    {
        // Downloads the platform's manifest bundle and keeps its AssetBundleManifest. On error,
        // `mainfest` stays null, but _current still advances so the init step completes.
        string mainfestUrl = PathSetting.ConvertToFtpPath(getMastfestName());
        // The manifest is downloaded from the server each time.
        var www = new WWW(mainfestUrl);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            DebugerLog.Log(www.error);
        }
        else
        {
            var mab = www.assetBundle;
            mainfest = mab.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
            mab.Unload(false);
        }
        ++_current;
    }

    //加载 mainfest 主描述文件
    public void LoadCunstomAssetMainfest()//同步
    {
        // Synchronous; if the file is missing, customMainfest stays null and allCustomAssets stays
        // empty.
        if (UnityEngine.Debug.isDebugBuild)
            UnityEngine.Debug.Log("LoadCunstomAssetMainfest");

        if (!File.Exists(Util.CustomAssetDataPath + "customassets/customassets"))
        {
            return;
        }
        var mab = AssetBundle.CreateFromFile(Util.CustomAssetDataPath + "customassets/customassets");
        customMainfest = mab.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
        mab.Unload(false);
        allCustomAssets = customMainfest.GetAllAssetBundles();
    }

    string getMastfestName()
    {
        // macOS editor and player share the iOS manifest, and any platform not listed, Windows or
        // Linux included, uses "Windows32".
        string s = string.Empty;
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                s = "Android";
                break;
            case RuntimePlatform.IPhonePlayer:
                s = "IOS";
                break;
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
                s = "IOS";
                break;
            case RuntimePlatform.WindowsWebPlayer:
                s = "WebPlayer";
                break;
            default:
                s = "Windows32";
                break;
        }

        return s;
    }

    #region InitDataLoaderInterface Members

    public void PreInit()
    {
    }

    public void Load()
    {
        // Starts the manifest download; GetCurrent moves from 0 to 1, matching GetAllCount, when
        // it ends.
        Task task = new Task(this.LoadAssetMainfest(), true);
    }

    private int _current = 0;
    public int GetCurrent()
    {
        return this._current;
    }

    public int GetAllCount()
    {
        return 1;
    }
    #endregion

    /// <summary>
    /// One queued request; OnLoadAssetData sets Leaded when it finishes, whether or not it
    /// succeeded.
    /// </summary>
    public class AssetsData
    {
        public string name;
        public System.Type type;
        public string url;
        public int version;
        public bool Leaded;
    }
}
