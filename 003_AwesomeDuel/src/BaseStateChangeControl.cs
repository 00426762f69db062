/*
 * Drives the loading phase of one game state. A control collects asset paths, then runs a
 * coroutine on the GameManager that counts server role-data entries and recorded asset loads
 * against preLoadingCount. It reports progress to the LoadingManager and, once every counted item
 * has finished, shows the state's objects and queued sub-states. Subclasses supply PreLoadAssets,
 * ShowGameObjects and CollectNeedAssets. The expected order is PendingEnter, then Enter (or
 * PreEnter and later Enter), and Quit when another state replaces it; Cancle can interrupt the
 * flow at any point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using alvatro;

/// <summary>
/// One asynchronous server-data load that BaseFlowEnter polls; once loaded becomes true it counts
/// as one finished item toward preLoadingCount.
/// </summary>
public class LoadData
{
    public IEnumerator coroutie;
    public string message;
    public bool loaded;
    public LoadDataType type;

    /// <summary>
    /// Sets only the enumerator and message; loaded starts false and type keeps its default value.
    /// </summary>
    public LoadData(IEnumerator e, string m)
    {
        coroutie = e;
        message = m;
    }
}

/// <summary>
/// 游戏状态改变的控制
/// </summary>
public class BaseStateChangeControl
{
	public BaseStateChangeControl(GameState mState, GameState mLastState)
	{
        state = mState;
        lastState = mLastState;
    }

    private GameState lastState;
    /// <summary>
    /// 前一个游戏进程
    /// </summary>
    public GameState LastState
    {
        get { return lastState; }
    }

    private GameState state;
    /// <summary>
    /// 游戏进行
    /// </summary>
    public GameState State
    {
        get { return state; }
    }
	
    /// <summary>
    /// Set by ClearAsset so that repeated calls do the clearing once; Quit resets it for the next
    /// entry.
    /// </summary>
    protected bool assetCleared = false;

    /// <summary>
    /// preLoadingCount is the number of items the flow waits for (server entries plus recorded
    /// assets), and currentLoadingCount is how many have finished; progress is their ratio.
    /// </summary>
    protected int preLoadingCount = 0;
    protected int currentLoadingCount = 0;
	
    /// <summary>
    /// pendingAssets shrinks as load callbacks arrive, so each recorded path is counted at most
    /// once; totalAssets keeps the full recorded set.
    /// </summary>
    private List<string> pendingAssets = new List<string>();
    private List<string> totalAssets = new List<string>();

	/// <summary>
	/// True between PreEnter and the following Enter; while set, the flow hides the loading panel
	/// and leaves the final LoadedCompleted call to Enter.
	/// </summary>
	protected bool _preEnter = false;
	protected List<GameSubState> subStateList = new List<GameSubState>();
	
    /// <summary>
    /// Becomes true only after the objects are shown; EnterComplete waits on this or on _cancle.
    /// </summary>
    protected bool _InState = false;
	protected bool _cancle = false;
	
    private Coroutine flowCoroutine;

    /// <summary>
    /// 需要加载的资源
    /// </summary>
    protected List<string> mNeedLoadUIAssets = new List<string>();
    /// <summary>
    /// GameManager fills this with the next state's paths before calling Quit, so ClearAsset keeps
    /// those assets in the ResourceManager cache.
    /// </summary>
    public List<string> nextStateNeedAssets = new List<string>();

    public bool IsCancle
    {
        get
        {
            return _cancle;
        }
    }


    /// <summary>
    /// Clears queued sub-states and rebuilds mNeedLoadUIAssets; GameManager calls this before the
    /// previous control's Quit so that NeedLoadAssets already has data.
    /// </summary>
    public virtual void PendingEnter()
    {
        subStateList.Clear();
        CollectNeedAssets();
    }

    /// <summary>
    /// Prefixes each collected name, so a name such as "ui/a" becomes "assets/customassets/ui/a";
    /// returns an empty list when nothing was collected.
    /// </summary>
    public List<string> NeedLoadAssets()
    {
        List<string> ret = new List<string>();
        foreach (string panel in mNeedLoadUIAssets)
        {
            string uiPath = "assets/customassets/" + panel;
            ret.Add(uiPath);
        }

        return ret;
    }

    /// <summary>
    /// The base version only empties the list, so overrides that call it first start from an empty
    /// list.
    /// </summary>
    protected virtual void CollectNeedAssets() { mNeedLoadUIAssets.Clear(); }

    /// <summary>
    /// 取消
    /// </summary>
    public virtual void Cancle()
    {
        // Zeroing both counters, stopping the flow coroutine and unhooking the completion callback
        // keep later asset completions from advancing this control; _cancle releases
        // EnterComplete.
        currentLoadingCount = 0;
        preLoadingCount = 0;
        _InState = false;
        _cancle = true;
        if(flowCoroutine != null)
        {
            SingletonBehaviour<GameManager>.instance.StopCoroutine(flowCoroutine);
            flowCoroutine = null;
        }
        Singleton<ResourceManager>.instance.AssetDownloadComplete -= AssetLoadCompleted;
        Singleton<ResourceManager>.instance.AssetOrDependenciesDownloadComplete -= AssetLoadCompleted;
    }

    /// <summary>
    /// Starts loading in the background without the loading panel; the later Enter sees _preEnter
    /// and only finishes the entry.
    /// </summary>
    public void PreEnter()
    {
        _preEnter = true;
        _cancle = false;
        flowCoroutine = SingletonBehaviour<GameManager>.instance.StartCoroutine(BaseFlowEnter());
    }

    /// <summary>
    /// 进入(大厅状态预先读取和正常状态读取均使用此方法)
    /// 预先读取完成后必须直接调用LoadedCompleted函数
    /// </summary>
    public virtual void Enter()
    {
        // After PreEnter the flow is already running or finished, so Enter only calls
        // LoadedCompleted. If loading is still short, that call shows the panel, and clearing
        // _preEnter lets the running flow call LoadedCompleted again when it ends.
        if (_preEnter == true)
        {
            _preEnter = false;
            LoadedCompleted();
        }
        else
        {
            _cancle = false;
            flowCoroutine = SingletonBehaviour<GameManager>.instance.StartCoroutine(BaseFlowEnter());
        }
    }

    /// <summary>
    /// If counts are still short, for example 3 of 5, it shows progress 0.6 with the loading panel
    /// and returns, and the flow calls it again when all five arrive. Otherwise it shows the
    /// objects, or only closes the panel if cancelled.
    /// </summary>
    private void LoadedCompleted()
    {
        if (currentLoadingCount < preLoadingCount)
        {
            AssetLoadProgress();
            ShowLoadingPanel();
        }
        else
        {
            if (_cancle == true)
            {
                CloseLoadingPanel();
            }
            else
            {
                ShowGameObjects();
                // Set before the panel closes and sub-states open, so EnterComplete resumes on its
                // next frame.
                _InState = true;
                CloseLoadingPanel();
                ShowSubStateGameObjects();
            }
        }     
    }

    /// <summary>
    /// 切换到新的状态
    /// </summary>
    protected IEnumerator BaseFlowEnter()
    {
        // Stays null when not logged in, so only recorded assets are waited for.
        List<LoadData> temps = null;
        //如果已经登录则从服务器重新读取角色数据
        if (SingletonMonoBehaviour<RoleManager>.instance.isLogin)
        {
            // 异步获得玩家数据（从服务器获取玩家数据，需要预先加载，包括地图的数据）
            temps = SingletonMonoBehaviour<RoleManager>.instance.StartLoadRoleDataFromServer();
            // Each returned server-data entry counts as one item.
            preLoadingCount += temps.Count;
        }

        ResourceManager.SetMaxThread(ResourceManager.MaxLoadingThreadNumber);
        // Hooked for the duration of the flow; it is removed after the wait loops, or by Cancle.
        Singleton<ResourceManager>.instance.AssetOrDependenciesDownloadComplete += AssetLoadCompleted;
        //预先加载场景资源
        Singleton<ResourceManager>.instance.BeginRecord();
        PreLoadAssets();
        Singleton<ResourceManager>.instance.EndRecord();
        pendingAssets.Clear();
        totalAssets.Clear();
        pendingAssets.AddRange(Singleton<ResourceManager>.instance.GetRecords());
        totalAssets.AddRange(Singleton<ResourceManager>.instance.GetRecords());
        // For example, 2 server entries plus 3 recorded assets gives preLoadingCount 5.
        preLoadingCount += totalAssets.Count;

        // 如果还有资源等更新
        if (preLoadingCount > 0)
        {
            AssetLoadProgress();
            // In pre-enter mode progress is still reported, but the panel stays hidden.
            if (_preEnter == false)
            {
                ShowLoadingPanel();
            }
        }

        if (temps != null)
        {
            // temp不为空，说明数据还没回来，那么就去取，直到拿回任务结果
            while (temps.Count > 0)
            {
                // Polled once per frame; iterating backwards lets finished entries be removed from
                // temps inside the loop.
                yield return new WaitForEndOfFrame();
                for (int i = temps.Count - 1; i >= 0; i--)
                {
                    LoadData data = temps[i];
                    if (data.loaded == true)
                    {
                        currentLoadingCount++;
                        AssetLoadProgress();
                        temps.Remove(data);
                    }
                }
            }
        }

        // Asset completions raise currentLoadingCount through AssetLoadCompleted; with nothing to
        // load both counts are 0 and this passes at once.
        while (currentLoadingCount < preLoadingCount)
        {
            yield return null;
        }

        // 保持最后的百分比显示
        if (preLoadingCount > 0)
        {
            AssetLoadProgress();
            yield return null;
        }
        
        Singleton<ResourceManager>.instance.AssetOrDependenciesDownloadComplete -= AssetLoadCompleted;

        // When pre-entered, finishing is left to Enter.
        if (_preEnter == false)
        {
            LoadedCompleted();
        }

        // Drops the loader back to its minimum thread count once loading is over.
        ResourceManager.SetMaxThread(ResourceManager.MinLoadingThreadNumber);

    }

    /// <summary>
    /// Yields every frame until the state is shown or cancelled; GameManager waits on this before
    /// committing the new state.
    /// </summary>
    public IEnumerator EnterComplete()
    {
        while (_InState == false && _cancle == false)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Paths not recorded for this state, or already counted, are ignored, so duplicate callbacks
    /// cannot push the count past preLoadingCount.
    /// </summary>
    protected void AssetLoadCompleted(string path)
    {
        DebugerLog.Log(path + "   loaded");
        if (pendingAssets.Contains(path))
        {
            pendingAssets.Remove(path);
            currentLoadingCount++;
            AssetLoadProgress();
        }
    }
	
	/// <summary>
	/// Resets the counters, destroys all panels, restores the main camera, clears assets except
	/// nextStateNeedAssets, and hides entities; assetCleared is reset last so the next entry can
	/// clear again.
	/// </summary>
	public virtual void Quit()
    {
        currentLoadingCount = 0;
        preLoadingCount = 0;

        SingletonBehaviour<UIManager>.instance.DestroyAllPanel(true);
        SingletonBehaviour<CameraManager>.instance.EnableMainCamera(true);
        ClearAsset();
        SingletonBehaviour<EntityManager>.instance.HideEntity();
        _InState = false;
        assetCleared = false;
    }
	
	/// <summary>
	/// Guarded so that an early call from GameManager.PreEnterState and the later Quit clear
	/// resources only once.
	/// </summary>
	public virtual void ClearAsset()
    {
        if (assetCleared == true) return;
        SingletonMonoBehaviour<AvatarLoader>.instance.Clear();
        SingletonMonoBehaviour<TextureLoader>.instance.Clear();
        SingletonMonoBehaviour<AnimationManager>.instance.Clear();
        SingletonMonoBehaviour<EffectManager>.instance.Clear();        
        Singleton<ResourceManager>.instance.ClearCache(nextStateNeedAssets);
        Util.ClearMemory();
        assetCleared = true;
    }

    /// <summary>
    /// Clamps the counts so the division is always defined: 0 of 0 reports 0, and 2 of 4 reports
    /// 0.5.
    /// </summary>
    protected virtual void AssetLoadProgress()
    {
        float cur = currentLoadingCount;
        float pre = preLoadingCount;

        if (cur <= 0f)
        {
            cur = 0f;
        }

        if (pre <= 0f)
        {
            pre = 1f;
        }
        float value = cur / pre;
        Singleton<LoadingManager>.instance.SetProgress(value);
    }

    protected virtual void ShowGameObjects()
    {
        SingletonBehaviour<UIManager>.instance.ClearPreLoadPanel();
    }

    /// <summary>
    /// Reopens each sub-state queued in subStateList, then empties the list; values without a case
    /// are skipped.
    /// </summary>
    protected virtual void ShowSubStateGameObjects()
    {
        foreach (GameSubState subState in subStateList)
        {
            switch (subState)
            {
                case GameSubState.Mission:
                    Singleton<MissionProxy>.instance.RestoreMission();
                    break;
                case GameSubState.Store:
                    Singleton<StoreProxy>.instance.PendingShowNormalStorePanel();
                    break;
                case GameSubState.Hall:
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.HallPanel);
                    break;
                case GameSubState.AmusementCenter:
                    SingletonMonoBehaviour<AmusementCenterManager>.instance.Restore();//打开游戏中心
                    break;

            case GameSubState.WeddingHall:
                SingletonMonoBehaviour<FriendManager>.instance.OpenWeddingHall();
                break;
            }
        }
        subStateList.Clear();
    }
    protected virtual void PreLoadAssets()
    {
    }

    /// <summary>
    /// Tip messages start and stop together with the loading panel.
    /// </summary>
    public virtual void ShowLoadingPanel()
    {
        Singleton<LoadingManager>.instance.StartTipsMessage();
        SingletonBehaviour<UIManager>.instance.ShowLoading(LoadingType.Default);
     }

    public virtual void CloseLoadingPanel()
    {

        Singleton<LoadingManager>.instance.StopTipsMessage();
        SingletonBehaviour<UIManager>.instance.CloseLoading();
    }
}
