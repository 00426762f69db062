/*
 * Sorts scene table rows into per-type id lists, maps scene ids to bundle paths, icons, names and
 * sort order, and loads, instantiates and removes game, hidden, show-time and story scenes. Each
 * loadable kind follows the same sequence. A BGLoad method takes the prefab from the
 * ResourceManager cache, or starts an async load and records a pending path and id.
 * AssetDownloadComplete, subscribed in Awake, keeps a finished asset only if the requested id
 * still matches. The Add method then instantiates it under that kind's persistent root, and all
 * roots sit under one shared root. Show and hide methods toggle those roots, keeping the game and
 * hidden roots mutually exclusive through mGameSceneVisible.
 */
using alvatro;
using UnityEngine;
using System.Collections.Generic;

//³¡¾°¹ÜÀíÆ÷
public class RalsavoSceneManager : SingletonMonoBehaviour<RalsavoSceneManager>
{
    /// <summary>
    /// Values match the integer type column of scene table rows, and LoadSceneData compares against
    /// them to sort ids into lists; Common has no list of its own.
    /// </summary>
    public enum SceneType : int
    {
        Common          = 0,
        Game            = 1,    // ÓÎÏ·½çÃæ
        WaittingRoom    = 2,    // µÈ´ý³¡¾°
        ShowTime        = 3,    // ±íÑÝ³¡¾°
        Hidden          = 4,    // Òþ²Ø³¡¾°
        Leisure         = 5,    // ÐÝ¼ä³¡¾°
    }

    /// <summary>
    /// Returned by RandomScene for a null or empty list, and used as the "nothing requested or
    /// pending" marker in the current and pending id fields.
    /// </summary>
    public static readonly int Invalid_Scene_ID     = -1;
    public static readonly int Default_WaittingRoom_Scene = 201;
    /// <summary>
    /// Shared parent created lazily by AddToRoot; the three per-kind roots and any story scene
    /// added without a caller root hang under it, so ShowRoot and HideRoot affect all of them.
    /// </summary>
    private GameObject goRoot;
    /// <summary>
    /// Bundle paths this manager has requested asynchronously; when a completion for one of them
    /// arrives, the asset is removed from the ResourceManager right after being read into a field.
    /// </summary>
    public List<string> mLoadSceneList = new List<string>();

    /// <summary>
    /// Entry 0 is the placeholder id 0 added by LoadSceneData, which the lookup methods treat as
    /// the random choice.
    /// </summary>
    public List<int> GameSceneList { get { return mGameSceneList; } }
    private List<int> mGameSceneList = new List<int>();

    public List<int> WaittingRoomSceneList { get { return mWaittingRoomSceneList; } }
    private List<int> mWaittingRoomSceneList = new List<int>();

    public List<int> LeisureRoomSceneList { get{ return mLeisureRoomSceneList; } }
    private List<int> mLeisureRoomSceneList = new List<int>();

    public List<int> ShowTimeSceneList { get{ return mShowTimeSceneList; } }
    private List<int> mShowTimeSceneList = new List<int>();
    
    public List<int> HiddenSceneList { get { return mHiddenSceneList; } }
    private List<int> mHiddenSceneList = new List<int>();

    /// <summary>
    /// ¼ÓÔØ³¡¾°ÅäÖÃÐÅÏ¢
    /// </summary>
    private void LoadSceneData()
    {
        // The waiting, game, show-time and hidden lists are emptied before refilling from the
        // table.
        mWaittingRoomSceneList.Clear();
        mGameSceneList.Clear();
        // Id 0 is not looked up in the table; GetSceneOrder, GetSceneIcon and GetSceneName
        // special-case it as the random entry, and it stays first in the game list.
        mGameSceneList.Add(0); // Ëæ»úÓÎÏ·³¡¾°
        mShowTimeSceneList.Clear();
        mHiddenSceneList.Clear();
        // The else-if chain puts each row into at most one list; rows whose type matches none of
        // the cases, such as Common, are skipped.
        foreach (var item in Singleton<SceneReader>.instance.datas)
        {
            if( item.Value.type == (int)SceneType.WaittingRoom )    // µÈ´ý³¡¾°
            {
                mWaittingRoomSceneList.Add(item.Value.key.id);
            }
            else if ( item.Value.type == (int)SceneType.Game )      // ÓÎÏ·½çÃæ
            {
                mGameSceneList.Add(item.Value.key.id);
            }
            else if (item.Value.type == (int)SceneType.ShowTime)    // ±íÑÝ³¡¾°
            {
                mShowTimeSceneList.Add(item.Value.key.id);
            }
            else if (item.Value.type == (int)SceneType.Hidden)    // Òþ²Ø³¡¾°
            {
                mHiddenSceneList.Add(item.Value.key.id);
            }
            else if (item.Value.type == (int)SceneType.Leisure)    // ÐÝ¼ä³¡¾°
            {
                mLeisureRoomSceneList.Add(item.Value.key.id);
            }
        }
    }

    /// <summary>
    /// Sort key for scene ids: 0 gives 0, a known id gives its configured order, an unknown id
    /// gives int.MaxValue so it sorts last, e.g. {unknown, 0} orders as 0 then unknown.
    /// </summary>
    public int GetSceneOrder(int SceneId)
    {
        if (SceneId == 0)
        {
            return 0;
        }

        SceneReader.TInfo tInfo = Singleton<SceneReader>.instance.GetItem(new SceneReader.TKey(SceneId));
        if(tInfo != null)
        {
            return tInfo.order;
        }

        return int.MaxValue;
    }

    /// <summary>
    /// An id without a table row logs an error and falls back to "scene7", so GetAssetBundlePath
    /// still builds a full path.
    /// </summary>
    public string GetSceneFile(int SceneID)
    {
        SceneReader.TInfo tInfo = Singleton<SceneReader>.instance.GetItem(new SceneReader.TKey(SceneID));
        if (tInfo != null)
        {
            return tInfo.path;
        }

        DebugerLog.LogError("dont found SceneId:" + SceneID);

        return "scene7";
    }

    /// <summary>
    /// Id 0 maps to a fixed icon path, known ids to "Icon/scene/" plus the row's icon, unknown ids
    /// to an empty string.
    /// </summary>
    public string GetSceneIcon(int SceneID)
    {
        if (SceneID == 0)
        {
            return "Icon/scene/-0001";
        }

        SceneReader.TInfo tInfo = Singleton<SceneReader>.instance.GetItem(new SceneReader.TKey(SceneID));
        if( tInfo != null )
        {
            return string.Format("Icon/scene/{0}", tInfo.icon);
        }
        return string.Empty;
    }

    /// <summary>
    /// Id 0 yields the localized "Random" text; unknown ids yield an empty string.
    /// </summary>
    public string GetSceneName(int SceneID)
    {
        if (SceneID == 0)
        {
            return LanguageManager.Get("Random");
        }

        SceneReader.TInfo tInfo = Singleton<SceneReader>.instance.GetItem(new SceneReader.TKey(SceneID));

        if (tInfo != null )
        { 
            return tInfo.name;
        }

        return string.Empty;
    }

    /// <summary>
    /// The integer overload of Random.Range excludes its upper bound, so idx already lies in
    /// 0..Count-1; the range check only falls back to index 0.
    /// </summary>
    public int RandomScene(List<int> sceneList)
    {
        if(sceneList == null || sceneList.Count == 0)
        {
            return Invalid_Scene_ID;
        }
        int idx = Random.Range(0, sceneList.Count);
        if( idx < 0 || idx  >= sceneList.Count )
        {
            idx = 0;
        }
        return sceneList[idx];
    }
    
    /// <summary>
    /// This path is also the key for GetAsset, LoadAsync, the pending fields and mLoadSceneList, so
    /// the completion handler matches by it.
    /// </summary>
    public string GetAssetBundlePath(int SceneID)
    {
        return PathSetting.ScenePath + GetSceneFile(SceneID);
    }

    /// <summary>
    /// For each kind: pending* holds the path awaiting an async load, asset* the loaded prefab
    /// waiting for its Add method, goSceneRoot_* the persistent parent made in Awake, goScene_* the
    /// current instance.
    /// </summary>
    private string pendingGameScene;
    private GameObject assetGameScene;
    private GameObject goSceneRoot_Game;
    private GameObject goScene_Game;

    private string pendingHiddenScene;
    private GameObject assetHiddenScene;
    private GameObject goSceneRoot_Hidden;
    private GameObject goScene_Hidden;

    private string pendingShowTimeScene;
    private GameObject assetShowTimeScene;
    private GameObject goSceneRoot_ShowTime;
    private GameObject goScene_ShowTime;

    /// <summary>
    /// Story scenes track no id, root or instance; LoadStoryScene hands the instance to its caller.
    /// </summary>
    private string pendingStoryScene;
    private GameObject assetStoryScene;

    /// <summary>
    /// Matches completions by path. A game, hidden or show-time asset is kept only if the current
    /// id still equals the pending id; e.g. BGLoadGameScene(5) starts a load, then a cached
    /// BGLoadGameScene(7) sets the prefab for 7, and when 5 arrives 7 != 5, so prefab 7 is not
    /// overwritten. Pending fields are reset either way.
    /// </summary>
    private void AssetDownloadComplete(string name)
    {
        if (name == pendingGameScene)
        {
            Debug.Log("SceneLoaded:" + name);
            if (mGameSceneID == pendingGameSceneID)
            {
                assetGameScene = Singleton<ResourceManager>.instance.GetAsset(name) as GameObject;
            }
            pendingGameSceneID = Invalid_Scene_ID;
            pendingGameScene = null;
        }
        if (name == pendingHiddenScene)
        {
            if (mHiddenSceneID == pendingHiddenSceneID)
            {
                assetHiddenScene = Singleton<ResourceManager>.instance.GetAsset(name) as GameObject;
            }
            pendingHiddenSceneID = Invalid_Scene_ID;
            pendingHiddenScene = null;
        }
        if (name == pendingShowTimeScene)
        {
            if (mShowTimeSceneID == pendingShowTimeSceneID)
            {
                assetShowTimeScene = Singleton<ResourceManager>.instance.GetAsset(name) as GameObject;
            }
            pendingShowTimeSceneID = Invalid_Scene_ID;
            pendingShowTimeScene = null;
        }
        // Story completions have no id check; a matching path always stores the asset.
        if (name == pendingStoryScene)
        {
            assetStoryScene = Singleton<ResourceManager>.instance.GetAsset(name) as GameObject;
        }

        // Runs after the assignments above, so the field already holds the asset when the
        // ResourceManager entry is removed.
        if (mLoadSceneList.Contains(name))
        {
            Singleton<ResourceManager>.instance.RemoveAsset(name, true);
        }
    }

    /// <summary>
    /// Requested visibility of goRoot, which AddToRoot re-applies when attaching.
    /// </summary>
    private bool mVisible = true;
    public void ShowRoot()
    {
        mVisible = true;
        Utility.Show(goRoot, true);
    }
    public void HideRoot()
    {
        mVisible = false;
        Utility.Hide(goRoot);
    }

    /// <summary>
    /// Creates goRoot on first use; if the root was hidden, HideRoot runs again before the new
    /// child is attached.
    /// </summary>
    public void AddToRoot(GameObject scene)
    {
        if (goRoot == null)
        {
            goRoot = new GameObject("Scene Root");
        }

        if (!mVisible)
        {
            HideRoot();
        }

        Utility.Attach(goRoot, scene);
    }


    /// <summary>
    /// Returns the persistent root, not the instance; GetGameSceneComponet reads from the instance
    /// and returns null when none exists.
    /// </summary>
    public GameObject GetGameScene()
    {
        return goSceneRoot_Game;
    }

    public T GetGameSceneComponet<T>() where T : MonoBehaviour
    {
        if (goScene_Game == null)
        {
            return null;
        }
        return goScene_Game.GetComponent<T>();
    }

    /// <summary>
    /// mGameSceneID is the id most recently requested, pendingGameSceneID the id whose async load
    /// is outstanding; AssetDownloadComplete compares the two.
    /// </summary>
    private int mGameSceneID        = Invalid_Scene_ID;
    private int pendingGameSceneID  = Invalid_Scene_ID;
    /// <summary>
    /// Only prepares the prefab: on a cache hit it is ready at once, otherwise after the completion
    /// event. AddGameScene must be called afterwards to instantiate it.
    /// </summary>
    public void BGLoadGameScene(int nSceneID)
    {
        Debug.Log("LoadScene:" + nSceneID);
        mGameSceneID = nSceneID;

        string Path = GetAssetBundlePath(nSceneID);
        assetGameScene = Singleton<ResourceManager>.instance.GetAsset(Path) as GameObject;
        if (assetGameScene == null)
        {
            Singleton<ResourceManager>.instance.LoadAsync(Path, true);

            pendingGameSceneID = nSceneID;
            pendingGameScene = Path;

            if (!mLoadSceneList.Contains(Path))
            {
                mLoadSceneList.Add(Path);
            }
        }
    }

    /// <summary>
    /// Returns with nothing changed if no prefab is ready, leaving the old scene in place;
    /// otherwise it replaces the old instance and ensures a SceneController, whose OnEnable applies
    /// lightmaps and camera effects.
    /// </summary>
    public void AddGameScene()
    {
        Debug.Log("AddGameScene");

        if (assetGameScene == null)
        {
            return;
        }
        RemoveGameSceneObject();

        goScene_Game = Instantiate(assetGameScene) as GameObject;

        if (goScene_Game != null)
        {
            Utility.Attach(goSceneRoot_Game, goScene_Game);
            SceneController sc = goScene_Game.GetComponent<SceneController>();
            if (sc == null)
            {
                goScene_Game.AddComponent<SceneController>();
            }
        }
        // With the prefab cleared, a second AddGameScene without a new BGLoadGameScene does
        // nothing.
        assetGameScene = null;

        //´÷´óÁíÒÔ¿ÉÄÜÂý£¬
        //ÔÚµÈ´ý½çÃæ½ÐÉÏn¸ö¿ÉÐÐ¿ÕÏÐ½ÚÊÙ
        //¿Í»§¶ËÊ×´Î´ÓµÈ´ý½çÃæ½ø¹âÃç¾Í»áÂýÒ»ÊÖ£¬
        //¿´µ½µÄ±³¾°³¡¾°»á½ÏÊÔ
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Detaches every child of the root first, unparenting anything else placed there, then
    /// destroys the tracked instance.
    /// </summary>
    protected void RemoveGameSceneObject()
    {
        if (goSceneRoot_Game != null)
        {
            goSceneRoot_Game.transform.DetachChildren();
        }

        if (goScene_Game != null)
        {
            Destroy(goScene_Game);
            goScene_Game = null;
        }
    }

    /// <summary>
    /// Leaves mGameSceneID unchanged, unlike RemoveHiddenScene and RemoveShowTimeScene.
    /// </summary>
    public void RemoveGameScene()
    {
        RemoveGameSceneObject();
    }

    public GameObject GetHiddenScene()
    {
        return goSceneRoot_Hidden;
    }

    private int mHiddenSceneID          = Invalid_Scene_ID;
    private int pendingHiddenSceneID    = Invalid_Scene_ID;

    /// <summary>
    /// Picks a random id from HiddenSceneList and returns at once when the list is empty. On a
    /// cache hit the pending fields are reset, so a late completion for an earlier path no longer
    /// matches.
    /// </summary>
    public void BGLoadHiddenScene( ) {
        mHiddenSceneID = RandomScene(HiddenSceneList);
        if ( mHiddenSceneID == Invalid_Scene_ID) {
            return;
        }

        string Path             = GetAssetBundlePath(mHiddenSceneID);
        assetHiddenScene        = Singleton<ResourceManager>.instance.GetAsset(Path) as GameObject;
        if (assetHiddenScene == null)
        {
            Singleton<ResourceManager>.instance.LoadAsync(Path, true);

            pendingHiddenSceneID    = mHiddenSceneID;
            pendingHiddenScene      = Path;

            if (!mLoadSceneList.Contains(Path))
            {
                mLoadSceneList.Add(Path);
            }
        }
        else
        {
            pendingHiddenSceneID    = Invalid_Scene_ID;
            pendingHiddenScene      = null;
        }
    }

    /// <summary>
    /// Same sequence as AddGameScene, without unloading unused assets afterwards.
    /// </summary>
    public void AddHiddenScene()
    {
        if( assetHiddenScene == null ) { return; }
        RemoveHiddenSceneObject();

        // ¹Ø±Õ³¡¾°
        goScene_Hidden                  = GameObject.Instantiate(assetHiddenScene) as GameObject;

        if (goScene_Hidden!=null)
        {
            Utility.Attach(goSceneRoot_Hidden, goScene_Hidden);
            SceneController sc          = goScene_Hidden.GetComponent<SceneController>();
            if (sc == null)
            {
                goScene_Hidden.AddComponent<SceneController>();
            }
        }  
        assetHiddenScene = null;
    }

    public void RemoveHiddenSceneObject()
    {
        if (goSceneRoot_Hidden != null)
        {
            goSceneRoot_Hidden.transform.DetachChildren();
        }

        if (goScene_Hidden != null)
        {
            Destroy(goScene_Hidden);
            goScene_Hidden = null;
        }
    }

    /// <summary>
    /// Resetting the id makes any outstanding hidden load fail the id check in
    /// AssetDownloadComplete, so its asset is not stored.
    /// </summary>
    public void RemoveHiddenScene()
    {
        RemoveHiddenSceneObject();
        mHiddenSceneID = Invalid_Scene_ID;
    }

    public GameObject GetShowTimeScene()
    {
        return goSceneRoot_ShowTime;
    }

    private int mShowTimeSceneID        = Invalid_Scene_ID;
    private int pendingShowTimeSceneID  = Invalid_Scene_ID;
    /// <summary>
    /// Same as BGLoadHiddenScene, drawing from ShowTimeSceneList.
    /// </summary>
    public void BGLoadShowTimeScene()
    {
        mShowTimeSceneID = RandomScene(ShowTimeSceneList);
        if ( mShowTimeSceneID == Invalid_Scene_ID)
        {
            return;
        }

        string Path                 = GetAssetBundlePath(mShowTimeSceneID);
        assetShowTimeScene          = Singleton<ResourceManager>.instance.GetAsset(Path) as GameObject;
        if (assetShowTimeScene == null)
        {
            Singleton<ResourceManager>.instance.LoadAsync(Path, true);
            pendingShowTimeSceneID  = mShowTimeSceneID;
            pendingShowTimeScene    = Path;

            if (!mLoadSceneList.Contains(Path))
            {
                mLoadSceneList.Add(Path);
            }
        }
        else
        {
            pendingShowTimeSceneID  = Invalid_Scene_ID;
            pendingShowTimeScene    = null;
        }
    }

    /// <summary>
    /// Same sequence as AddHiddenScene for the show-time root.
    /// </summary>
    public void AddShowTimeScene()
    {
        if (assetShowTimeScene == null) { return; }
        RemoveShowTimeSceneObject();

        // ¹Ø±Õ³¡¾°
        goScene_ShowTime            = GameObject.Instantiate(assetShowTimeScene) as GameObject;

        if (goScene_ShowTime != null)
        {
            Utility.Attach(goSceneRoot_ShowTime, goScene_ShowTime);
            SceneController sc      = goScene_ShowTime.GetComponent<SceneController>();
            if (sc == null)
            {
                goScene_ShowTime.AddComponent<SceneController>();
            }
        }
        assetShowTimeScene = null;
    }

    public void RemoveShowTimeSceneObject()
    {
        if (goSceneRoot_ShowTime != null)
        {
            goSceneRoot_ShowTime.transform.DetachChildren();
        }

        if (goScene_ShowTime != null)
        {
            Destroy(goScene_ShowTime);
            goScene_ShowTime = null;
        }
    }

    /// <summary>
    /// Resetting the id makes an outstanding show-time load fail the id check when it completes.
    /// </summary>
    public void RemoveShowTimeScene()
    {
        RemoveShowTimeSceneObject();
        mShowTimeSceneID = Invalid_Scene_ID;
    }

    /// <summary>
    /// Builds the id lists and creates the three persistent roots under goRoot before subscribing
    /// to completions; the Add methods attach instances to these roots.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        LoadSceneData();

        goSceneRoot_Game = new GameObject("Game Scene Root");
        AddToRoot(goSceneRoot_Game);

        goSceneRoot_Hidden = new GameObject("Hidden Scene Root");
        AddToRoot(goSceneRoot_Hidden);

        goSceneRoot_ShowTime = new GameObject("ShowTime Scene Root");
        AddToRoot(goSceneRoot_ShowTime);

        Singleton<ResourceManager>.instance.AssetDownloadComplete += AssetDownloadComplete;
    }

    /// <summary>
    /// Logical state: false after a real switch to the hidden scene, untouched by temporary hides;
    /// ShowGameScene(false) honours it.
    /// </summary>
    private bool mGameSceneVisible = true; // ÓÎÏ·³¡¾°ÊÇ·ñ¿É¼û£¨ÓÉÓÚÓÐÒþ²Ø½çÃæµÄ³¡¾°£¬ËùÒÔ¶¼ÊÇ»¥³â£©
    // ÏÔÊ¾ÓÎÏ·³¡¾°£¨¼°ÆäÏà¹ØµÄÌØÐ§£©
    // bForce Îªtrue Ê±ÎªÇ¿ÖÆÆô¶¯ÓÎÏ·³¡¾°£¨¿ìËÙ½øÈëÓÎÏ·½çÃæ£©
    // bForce Îªfalse Ê±ÔòÔÚÃ»ÒþÒØ³¡¾°Ê±ÏÔÊ¾ÓÎÏ·³¡¾°£¨ÕýÊ½Á÷³Ì²Å»áµ÷ÓÃ£©
    public void ShowGameScene( bool bForce = true )
    {
        // bForce true shows the game root and sets the flag; false shows it only if the flag is
        // already true. The hidden root then shows exactly when the flag is false, e.g. after
        // HideGameScene(false), ShowGameScene(false) keeps the game root hidden and the hidden
        // root visible.
        if (mGameSceneVisible || bForce ) { 
            Utility.Show(goSceneRoot_Game, true);
            mGameSceneVisible = true;
        }
        Utility.Show(goSceneRoot_Hidden,!mGameSceneVisible);
    }

    // Òþ²ØÓÎÏ·³¡¾°£¨ÓÉÓÚÓÐÒþ²Ø½çÃæµÄ³¡¾°£¬ËùÒÔ¶¼ÊÇ»¥³â£©
    // bFake Îª true Ê±£¬Òþ²Ø²»»áÉèÖÃ±êÇ©£¬Ö÷ÒªÓÃÓÚ¿ìËÙÇÐ»»³¡¾°£¬½ö×öÒþ²Ø£¬ÒÔ¼°¿ìËÙ´îÅäÆäËü³¡¾°ÏÔÒþ×´Ì¬
    // bFake Îª falseÊ±£¬Òþ²ØÓÎÏ·³¡¾°²¢Íê³ÉºÍÒþ²Ø³¡¾°ÇÐ»»£¬½ö¿É´¦ÓÚÕýÊ½Á÷³ÌÖÐ²ÅÄÜµ÷ÓÃ
    public void HideGameScene( bool bFake = false )
    {
        // bFake true hides both the game and hidden roots without touching the flag; bFake false
        // clears the flag, hides the game root and shows the hidden root.
        if( !bFake )
        {
            mGameSceneVisible = false;
        }
        
        Utility.Hide(goSceneRoot_Game);

        if (!bFake && !mGameSceneVisible)
        {
            Utility.Show(goSceneRoot_Hidden, true);
        }
        else
        {
            Utility.Hide(goSceneRoot_Hidden);
        }
    }

    public void ShowShowTimeScene()
    {
        Utility.Show(goSceneRoot_ShowTime, true);
    }
    public void HideShowTimeScene()
    {
        Utility.Hide(goSceneRoot_ShowTime);
    }
    /// <summary>
    /// Hides the game and hidden roots while keeping the flag, so EndShowTime's
    /// ShowGameScene(false) restores whichever of the two was showing before.
    /// </summary>
    public void BeginShowTime()
    {
        HideGameScene(true);
        ShowShowTimeScene();
    }

    public void EndShowTime()
    {
        HideShowTimeScene();
        ShowGameScene(false);
    }

    /// <summary>
    /// Like the other BGLoad methods but takes the id directly and records no pending id.
    /// </summary>
    public void BGLoadStoryScene(int SceneID)
    {
        string Path             = GetAssetBundlePath(SceneID); 
        assetStoryScene         = Singleton<ResourceManager>.instance.GetAsset(Path) as GameObject;

        if (assetStoryScene == null)
        {
            Singleton<ResourceManager>.instance.LoadAsync(Path, true);
            pendingStoryScene   = Path;

            if (!mLoadSceneList.Contains(Path))
            {
                mLoadSceneList.Add(Path);
            }
        }
    }

    /// <summary>
    /// ¼ÓÔØ¹ÊÊÂ³¡¾°
    /// </summary>
    public GameObject LoadStoryScene( GameObject root,Camera camera )
    {
        // Returns null when no prefab is ready or instantiation fails; in the failure case the
        // prefab is cleared, so trying again needs another BGLoadStoryScene.
        if( assetStoryScene == null ) { return null; }

        GameObject go = Instantiate(assetStoryScene) as GameObject;
        if( go == null ) 
        {
            assetStoryScene = null;
            return null; 
        }


        // ÉèÖÃ³¡¾°²ã¼¶
        CSTransform.SetLayer(go.transform, LayerMask.NameToLayer("Story"), true);

        // ¼ÓÔØµ½³¡¾°¹àÄ»ÖÐ
        if (root == null)
        {
            // Without a caller root the instance goes under goRoot and follows its visibility.
            AddToRoot(go);
        }
        else
        {
            Utility.Attach(root, go );
        }

        // ÉèÖÃ³¡¾°¾µÍ·¹âÕÕ²ã¼¶
        Light[] lights = go.GetComponentsInChildren<Light>( true );
        foreach( Light ltdata in lights )
        {
            // Each light, inactive ones included, lights only the StoryEntity layer: the mask is 1
            // shifted by the layer index, e.g. index 9 gives 512.
            ltdata.cullingMask = 1 << LayerMask.NameToLayer("StoryEntity");
        }

        // ¼ÓÔØ°«¹â¹¤³§
        SceneController sc = go.GetComponent<SceneController>();
        if( sc == null )
        {
            // The camera is assigned after the component exists, so later effect calls use it
            // instead of the main camera.
            sc = go.AddComponent<SceneController>();
        }
        sc.theCamera = camera;


        // ÇåÀí×ÊÔ´
        assetStoryScene = null;
        Resources.UnloadUnusedAssets();

        return go;
    }
}
