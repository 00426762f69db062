/*
 * Manages the game's NGUI panels from startup onward. The Start coroutine shows a
 * language-specific splash, waits for a version check, loads the first level and opens the default
 * panels. Panels are instantiated on demand from one of three asset sources under root2d and
 * registered by name in panels. Each open ends in AddPanel(name, go), which gives the panel's
 * cameras rising depths, parks each camera at its own far-off position and rechecks the modal
 * mask. CheckMask places the shared mask camera just under the topmost masking dialog, and
 * DestroyPanel hides, keeps or destroys panels according to their flags. Separate static helpers
 * compute and apply the high and low screen resolutions.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using alvatro;
using SLua;

/// <summary>
/// Singleton UI controller exposed to Lua through SLua. Panel state lives in instance fields, while
/// the resolution values are static and shared.
/// </summary>
[CustomLuaClass]
public class UIManager : SingletonBehaviour<UIManager>{
	
	public bool uiDebug = false;
	
	/// <summary>
	/// Parent of every instantiated panel. Start keeps it across scene loads, and its transform
	/// turns the per-camera offsets from GetPanelPostion into world positions.
	/// </summary>
	public GameObject root2d;
	/// <summary>
	/// Start replaces this with the loaded touch clip. A panel gets UIPlaySound components with
	/// whichever clip is set at the moment it is instantiated.
	/// </summary>
	public AudioClip ButtonTouchSound;      //按钮点击音效
    [Range(0, 1)]
    [HideInInspector]
	public float ButtonTouchSoundVolume = 1f;
	public AudioClip ScrollViewDragSound;   //Scrollview拖拉音效
    [Range(0, 1)]
    public float ScrollViewDragSoundVolume = 1f;

    /// <summary>
    /// Handed to GameSetting as the default graphics level, before anything else runs in Start.
    /// </summary>
    public GameSetting.GraphicsLevel DefaultGraphicsLevel;
    #region UIPanelEvent
    /// <summary>
    /// 面板添加事件
    /// </summary>
    public List<System.Action<string>> OnPanelAddAction = new List<System.Action<string>>();

    /// <summary>
    /// 面板删除事件
    /// </summary>
    public List<System.Action<string>> OnPanelRemoveAction = new List<System.Action<string>>();
    #endregion

	/// <summary>
	/// Only CreateBackgroundGameObject assigns this; SetBackgroud returns early while it is null.
	/// </summary>
	GameObject background;
	/// <summary>
	/// Shared modal mask. CreateMaskPanel creates it hidden at startup, and CheckMask moves its
	/// camera beneath the topmost masking dialog.
	/// </summary>
	MaskPanel maskPanel;
	
	/// <summary>
	/// Last id handed out by GetPanelPostion. Ids start at 1 and only grow, so each new panel
	/// camera slot gets its own offset.
	/// </summary>
	int currentCameraPosId = 0;

	/// <summary>
	/// Running camera depth for Normal panels. Each camera shown raises it by 0.01, and ResetDepth
	/// renumbers from 11.
	/// </summary>
	float _currentCameraDepth = 0;

	/// <summary>
	/// Cameras disabled by HideUnderMaskCamera, kept so CheckMask can re-enable them together with
	/// their UICamera and UIViewport components.
	/// </summary>
	List<Camera> _hideCameras = new List<Camera>();

	/// <summary>
	/// Registry of instantiated panels, keyed by the same name used to load them. An entry leaves
	/// only when DestroyPanel destroys the object.
	/// </summary>
	Dictionary<string,PanelData> panels = new Dictionary<string,PanelData>();
	/// <summary>
	/// Maps "panelName_cameraIndex" to a position id, so a panel camera returns to the same slot
	/// every time it is shown.
	/// </summary>
	Dictionary<string,int> cameraPosIdDic = new Dictionary<string, int>();

    //高清分辨率宽高
    private static int resolution_high_width = 0;
    /// <summary>
    /// The high pair stays zero until CalcResolution first reads the screen; it is never recomputed
    /// after that.
    /// </summary>
    private static int resolution_high_height = 0;
    //低清分辨率宽高
    private static int resolution_low_width = 0;
    /// <summary>
    /// The low pair stays zero when no downscale applies. GetAbsoluteX/Y and SetLowResolution treat
    /// zero as "use the high resolution".
    /// </summary>
    private static int resolution_low_height = 0;

    //记录旧分辨率的宽高
    private int oldWidth = 0;
    /// <summary>
    /// Screen size read on the first call to setDesignContentScale; it is used only for logging.
    /// </summary>
    private int oldHeight = 0;
    //记录新分辨率的宽高
    private int scaleWidth = 0;
    /// <summary>
    /// Downscaled size chosen by setDesignContentScale. Both being zero means either not computed
    /// yet or no downscale needed.
    /// </summary>
    private int scaleHeight = 0;

    /// <summary>
    /// Reports whether the mask panel is visible. Before CreateMaskPanel has run, it logs an error
    /// and returns false.
    /// </summary>
    public bool HasMask()
    {
        if (maskPanel == null)
        {
            DebugerLog.LogError("maskPanel is NULL!!!!!!");

            return false;
        }
        return Utility.IsVisible(maskPanel.gameObject);
    }
    /// <summary>
    /// Startup runs as a coroutine, and the later steps depend on the four-second splash wait and
    /// on the version check. If PreLoadManager is not ready after CheckVersion, the coroutine
    /// stops: the splash stays on screen and no level is loaded.
    /// </summary>
    IEnumerator Start()
	{
        GameSetting.SetDefaultGraphicsLevel(DefaultGraphicsLevel);
        GameSetting.ResetGraphicsLevel();
        LocalNotificationManager.instance.CleanNotification();

		// root2d survives the Application.LoadLevel call below, so panels parented to it persist
		// between scenes.
		DontDestroyOnLoad(root2d.gameObject);
		_currentCameraDepth = 10f;

        // 台湾版
        bool twBuild = (LanguageManager.instance.Language == LanguageEnum.TW);
        // Only one splash object is shown: the _tw variant when the language is TW, the other one
        // otherwise. Either object may be missing.
        GameObject InternalSplash = GameUtils.FindGameObjectInChildrenByName(root2d.gameObject,"InternalSplash");
		if(InternalSplash != null) { InternalSplash.SetActive(!twBuild);}

        GameObject InternalSplash_tw = GameUtils.FindGameObjectInChildrenByName(root2d.gameObject, "InternalSplash_tw");
        if (InternalSplash_tw != null) { InternalSplash_tw.SetActive(twBuild); }
		
		// No panels are registered yet, so this only sets the depth counter to 11, overriding the
		// 10 set above.
		ResetDepth();

        float t0 = Time.time;
		yield return new WaitForSeconds(4);

        // Waits for the whole version check before going on.
        yield return StartCoroutine(PreLoadManager.instance.CheckVersion());
       
        if(!PreLoadManager.instance.BeReady)
        {
            yield break;
        }

        StartCoroutine(LoadDefaultSound());

		// Scene index 1 loads while root2d persists, and the default panels are added right after
		// the request.
		Application.LoadLevel (1);

		AddGameDefaultUI();
		yield return null;  //必须这样，否则ui布局会错到一起，也不会显示
		
		// The splash objects are removed only after the frame wait, so they stay up until the
		// first panels are laid out.
		Destroy(InternalSplash);
        Destroy(InternalSplash_tw);
    }

    /// <summary>
    /// 高清分辨率宽
    /// </summary>
    public static int HighResolutionWidth
    {
        get
        {
            return resolution_high_width;
        }
    }

    /// <summary>
    /// 高清分辨率高
    /// </summary>
    public static int HighResolutionHeight
    {
        get
        {
            return resolution_high_height;
        }
    }

    /// <summary>
    /// 低清分辨率宽
    /// </summary>
    public static int LowResolutionWidth
    {
        get
        {
            return resolution_low_width;
        }
    }

    /// <summary>
    /// 低清分辨率高
    /// </summary>
    public static int LowResolutionHeight
    {
        get
        {
            return resolution_low_height;
        }
    }

    /// <summary>
    /// 计算高清分辨率与低清分辨率的宽高
    /// </summary>
    public static void CalcResolution(int designWidth = 1136, int designHeight = 640)
    {
        // The high pair is read from the screen only on the first call; later calls reuse it.
        if (resolution_high_width == 0 || resolution_high_height == 0)
        {
            resolution_high_width = Screen.currentResolution.width;
            resolution_high_height = Screen.currentResolution.height;
            if (UnityEngine.Debug.isDebugBuild)
            {
                UnityEngine.Debug.Log("Calc High Resolution : width=" + resolution_high_width + ",height=" + resolution_high_height);
            }
        }
        
        // A screen no larger than the design size in either dimension uses its own size as the low
        // resolution. For example, 960x640 gives low = high, so GetAbsoluteX/Y scale by 1 and the
        // block below is skipped.
        if (resolution_high_width <= designWidth || resolution_high_height <= designHeight)
        {
            resolution_low_width = resolution_high_width;
            resolution_low_height = resolution_high_height;
        }

        // Runs only while no low resolution exists. The design rectangle is stretched to the
        // screen's aspect ratio while the other side stays fixed. On 1920x1080 the screen aspect
        // of 1.778 exceeds 1.775, so designWidth = floor(640*1.778) = 1137, giving 1137x640.
        if (resolution_low_width == 0 && resolution_low_height == 0)
        {
            float designAspectRatio = (float)designWidth / designHeight;
            float currentAspectRatio = (float)resolution_high_width / resolution_high_height;
            if (designAspectRatio < currentAspectRatio)
            {
                designWidth = Mathf.FloorToInt(designHeight * currentAspectRatio);
            }
            else if (designAspectRatio > currentAspectRatio)
            {
                designHeight = Mathf.FloorToInt(designWidth / currentAspectRatio);
            }

            // A factor below 1 means the adjusted design width is smaller than the screen. In the
            // example, 1137/1920 is about 0.59, so 1137x640 becomes the low resolution.
            float contentScaleFactor = (float)designWidth / resolution_high_width;

            //标记为低配机器：当计算出来的宽度要适当缩小时
            if (contentScaleFactor < 1.0f)
            {
                resolution_low_width = designWidth;
                resolution_low_height = designHeight;
            }

            if (resolution_low_width > 0 && resolution_low_height > 0)
            {
                // Flips the width's parity: even widths gain 1 and odd widths lose 1, so the 1137
                // from the example is stored as 1136.
                if (resolution_low_width % 2 == 0)
                {
                    resolution_low_width += 1;
                }
                else
                {
                    resolution_low_width -= 1;
                }
                if (UnityEngine.Debug.isDebugBuild)
                {
                    UnityEngine.Debug.Log("Calc Low Resolution : width=" + resolution_low_width + ",height=" + resolution_low_height);
                }
            }
        }
    }

    /// <summary>
    /// 强制设置成高分辨率
    /// </summary>
    public static void SetHighResolution()
    {
        // Makes sure the high pair exists, then applies it fullscreen and reports the same size to
        // SDKManager.
        CalcResolution(1136, 640);
        if (UnityEngine.Debug.isDebugBuild)
        {
            UnityEngine.Debug.Log("Set High Resolution : width=" + resolution_high_width + ",height=" + resolution_high_height);
        }
        Screen.SetResolution(resolution_high_width, resolution_high_height, true);
        SDKManager.instance.SetResolution(resolution_high_width, resolution_high_height);
    }

    /// <summary>
    /// 强制设置成低分辨率
    /// </summary>
    public static void SetLowResolution()
    {
        CalcResolution(1136, 640);
        if (UnityEngine.Debug.isDebugBuild)
        {
            UnityEngine.Debug.Log("Set Low Resolution : width=" + resolution_low_width + ",height=" + resolution_low_height);
        }
        // When no low resolution was computed, the high size is applied instead, both to the
        // screen and to SDKManager.
        if (resolution_low_width == 0 || resolution_low_height == 0)
        {
            Screen.SetResolution(resolution_high_width, resolution_high_height, true);
            SDKManager.instance.SetResolution(resolution_high_width, resolution_high_height);
        }
        else
        {
            Screen.SetResolution(resolution_low_width, resolution_low_height, true);
            SDKManager.instance.SetResolution(resolution_low_width, resolution_low_height);
        }
    }

    /// <summary>
    /// 把低成像的地方絕對放大
    /// </summary>
    /// <param name="x"></param>
    /// <returns></returns>
    public static float GetAbsoluteX(float x)
    {
        // Maps a coordinate measured at the low resolution back to high-resolution units. It
        // returns x unchanged when the Setting_Finger option is on or no low width exists.
        // Otherwise, with a high width of 1920 and a low width of 1136, x = 100 becomes
        // 100*1920/1136, about 169.0.
        if (GameSetting.IsOn(GameSetting.SettingType.Setting_Finger))
        {
            return x;
        }
        if (resolution_low_width == 0)
        {
            return x;
        }
        return x * resolution_high_width / resolution_low_width;
    }

    /// <summary>
    /// 把低成像的地方絕對放大
    /// </summary>
    /// <param name="y"></param>
    /// <returns></returns>
    public static float GetAbsoluteY(float y)
    {
        // Same mapping for the vertical axis. In the 1920x1080 example the low height is 640, so y
        // = 100 becomes 100*1080/640 = 168.75.
        if (GameSetting.IsOn(GameSetting.SettingType.Setting_Finger))
        {
            return y;
        }
        if (resolution_low_height == 0)
        {
            return y;
        }
        return y * resolution_high_height / resolution_low_height;
    }

    /// <summary>
    /// 强制设置成某一个固定比例的分辨率
    /// </summary>
    public void setDesignContentScale()
    {
        // Computes the scaled size only while both scale fields are zero. It uses the fixed
        // 1136x640 design size and the same aspect adjustment as CalcResolution, so a 1920x1080
        // screen yields 1137x640.
        if (scaleWidth == 0 && scaleHeight == 0)
        {
            oldWidth = Screen.currentResolution.width;
            oldHeight = Screen.currentResolution.height;
            if (UnityEngine.Debug.isDebugBuild)
            {
                UnityEngine.Debug.Log("Current Resolution : width=" + oldWidth + ",height=" + oldHeight);
            }

            int designWidth = 1136;
            int designHeight = 640;
            float designAspectRatio = (float)designWidth / designHeight;
            float currentAspectRatio = (float)oldWidth / oldHeight;
            if (designAspectRatio < currentAspectRatio)
            {
                designWidth = Mathf.FloorToInt(designHeight * currentAspectRatio);
            }
            else if (designAspectRatio > currentAspectRatio)
            {
                designHeight = Mathf.FloorToInt(designWidth / currentAspectRatio);
            }

            float contentScaleFactor = (float)designWidth / oldWidth;

            //当计算出来的宽度要适当缩小时
            if (contentScaleFactor < 1.0f)
            {
                scaleWidth = designWidth;
                scaleHeight = designHeight;
            }
        }

        // Applies only when a downscale was found, and the parity flip turns 1137 into 1136 before
        // SetResolution. On 1024x768 the design height grows to 852 but the width stays 1136, and
        // 1136/1024 is above 1, so nothing is applied.
        if (scaleWidth > 0 && scaleHeight > 0)
        {
            if (scaleWidth % 2 == 0)
            {
                scaleWidth = scaleWidth + 1;
            }
            else
            {
                scaleWidth = scaleWidth - 1;
            }
            if (UnityEngine.Debug.isDebugBuild)
            {
                UnityEngine.Debug.Log("Set Old Resolution : width=" + oldWidth + ",height=" + oldHeight);
                UnityEngine.Debug.Log("Set Resolution : width=" + scaleWidth + ",height=" + scaleHeight);
            }
            Screen.SetResolution(scaleWidth, scaleHeight, true);
        }
    }

    private void OnApplicationPause(bool paused)
    {
        // Restores the high resolution on both pause and resume; the graphics reset runs only on
        // resume.
        SetHighResolution();
        if (paused)
        {
            return;
        }
        //解决锁屏后手机发热的情况
        GameSetting.ResetGraphicsLevel();
    }
	
	/// <summary>
	/// Loads the touch clip through ResourceManager into a RefData holder. If the result is not an
	/// AudioClip, the inspector-assigned sound and the UIEventListener defaults stay as they were.
	/// </summary>
	private IEnumerator LoadDefaultSound()
	{
		RefData<UnityEngine.Object> refData = new RefData<UnityEngine.Object>();
		string url = "Sound/effect/touch";
		string fileName = Path.GetFileNameWithoutExtension(url);
		yield return StartCoroutine(ResourceManager.instance.LoadObject(url, fileName, refData));
		AudioClip clip = refData.data as AudioClip;
		if(clip != null)
		{
			//触摸音效为默认音效
			ButtonTouchSound = clip;
			// The clip also becomes UIEventListener's default, which covers clicks that don't go
			// through a UIPlaySound added in AddPanel.
			UIEventListener.DefaultClickSound = clip;
			UIEventListener.DefaultClickSoundVolume = ButtonTouchSoundVolume;
		}

		yield break;
	}
    
	/// <summary>
	/// Creates the mask panel hidden first, then opens the mouse effect panel. Start calls this
	/// once, after requesting the level load.
	/// </summary>
	public void AddGameDefaultUI()
	{
		CreateMaskPanel();

        AddPanelAsync(UIPath.MouseEffectPanel);
    }

    /// <summary>
    /// 打开加载界面
    /// </summary>
    public void ShowLoading(LoadingType type = LoadingType.Default) {
        // Each LoadingType maps to one panel, and any value outside the five cases opens nothing.
        // Showing a loading panel that is already open re-shows it and raises its camera depth.
        switch (type)
        {
            case LoadingType.Default:
                AddPanelAsync(UIPath.GameLoadingPanel);
                break;
            case LoadingType.GamePlay:
                AddPanelAsync(UIPath.GamePlayLoadingPanel);
                break;
            case LoadingType.Chrysanthemum:
                AddPanelAsync(UIPath.LoadingIconPanel);
                break;
            case LoadingType.MissionLoad:
                AddPanelAsync(UIPath.MissionLoadingPanel);
                break;
            case LoadingType.LoginLoading:
                AddPanelAsync(UIPath.GameLoginLoadingPanel);
                break;
        }
    }

    /// <summary>
    /// 关闭加载界面
    /// </summary>
    /// <param name="type"></param>
    public void CloseLoading(LoadingType type)
    {
        // Mirror of ShowLoading. DestroyPanel does nothing for a panel name that isn't registered.
        switch (type)
        {
            case LoadingType.Default:
                DestroyPanel(UIPath.GameLoadingPanel);
                break;
            case LoadingType.GamePlay:
                DestroyPanel(UIPath.GamePlayLoadingPanel);
                break;
            case LoadingType.Chrysanthemum:
                DestroyPanel(UIPath.LoadingIconPanel);
                break;
            case LoadingType.MissionLoad:
                DestroyPanel(UIPath.MissionLoadingPanel);
                break;
            case LoadingType.LoginLoading:
                DestroyPanel(UIPath.GameLoginLoadingPanel);
                break;
        }
    }

    /// <summary>
    /// 关闭所有种类的加载界面
    /// </summary>
    public void CloseLoading()
    {
        LoadingType[] LAODING_TYPE_ARR =
        {
            LoadingType.Default,
            LoadingType.GamePlay,
            LoadingType.Chrysanthemum,
            LoadingType.MissionLoad,
            LoadingType.LoginLoading
        };
        // Closing every type is harmless for the types that aren't open, since DestroyPanel
        // ignores unknown names.
        foreach (LoadingType type in LAODING_TYPE_ARR)
        {
            CloseLoading(type);
        }
    }

    /// <summary>
    /// 关闭界面上顯示的所有dialog界面
    /// </summary>
    public void CloseAllDialog()
    {
        // The keys are copied first, so panels can change while the loop runs without breaking the
        // enumeration. Only visible panels that carry a BaseDialogPanel are closed.
        List<string> keys = new List<string>(panels.Keys);
        foreach(var key in keys)
        {
            var panel = GetPanel(key);
            if (panel == null)
            {
                continue;
            }
            if(Utility.IsVisible(panel) && panel.GetComponent<BaseDialogPanel>() != null)
            {
                panel.GetComponent<BaseDialogPanel>().Close();
            }
        }
    }

    /// <summary>
    /// 打開等待菊花
    /// </summary>
    public void ShowLoadingIcon()
    {
        ShowLoading(LoadingType.Chrysanthemum);
    }

    /// <summary>
    /// 关闭等待菊化
    /// </summary>
    public void HideLoadingIcon()
    {
        CloseLoading(LoadingType.Chrysanthemum);
    }

    /// <summary>
    /// 设置背景
    /// </summary>
    /// <param name="spriteName"></param>
    public void SetBackgroud(string spriteName)
    {
        SetBackgroud(true);
    }

    /// <summary>
    /// 设置背景
    /// </summary>
    /// <param name="active"></param>
    public void SetBackgroud(bool active)
    {
        // The camera state is reset to Default even when no background object exists.
        CameraManager.instance.SetCameraState(CameraManager.CameraState.Default);

        if (background == null) return;
        //隐藏背景图
        background.SetActive(active);
    }
	
	private void ShowMaskPanel()
	{
		// Creates the mask panel only while maskPanel is null; later calls leave an existing mask
		// alone.
		if(maskPanel == null)
		{
            maskPanel = AddPanel(UIPath.MaskPanel).GetComponent<MaskPanel>();
        }
	}

    private void CloseMaskPanel()
    {
        DestroyPanel(UIPath.MaskPanel);
    }
	
	private void CreateMaskPanel()
	{
	    // The mask starts hidden, so HasMask reports false until CheckMask shows it for a masking
	    // dialog.
	    ShowMaskPanel();
		if(this.maskPanel != null)
		{
	        Utility.Hide(this.maskPanel.gameObject);
	    }
	}
	
	private void CreateBackgroundGameObject()
	{
		background = NGUITools.AddChild(root2d);
        if (background != null)
        {
            background.name = "Background";
        }
	}
	
	/// <summary>
	/// Public entry to the private AddPanel. Returns the panel object, or null when its prefab
	/// cannot be found.
	/// </summary>
	public GameObject AddPrePanel(string panelName)
	{
		return AddPanel(panelName);
	}
	
	/// <summary>
	/// Final step of each open: the object is made visible, its cameras get new depths and
	/// positions, the mask is rechecked for masking dialogs, and OnPanelAddAction listeners receive
	/// the name. go must be non-null, and panelName must already be registered in panels, because
	/// GetPanelPostion reads its PanelData.
	/// </summary>
	public GameObject AddPanel(string panelName, GameObject go)
	{	
		GameObject panelGO = go;
        Utility.Show(panelGO, true);
		SetUICameraDepthPostion(panelGO,panelName);
		
		BaseDialogPanel baseDialogPanel = panelGO.GetComponent<BaseDialogPanel>();
		// Only masking dialogs trigger CheckMask here, so opening a plain panel leaves the mask
		// where it was.
		if(baseDialogPanel != null && baseDialogPanel.BeMask)
		{
			CheckMask();
		}
	    WeakAction.Execute(OnPanelAddAction, panelName);
        
        return panelGO;
	}
	
	/// <summary>
	/// Reuses a registered panel or instantiates a new one. Either way the result goes through
	/// AddPanel(name, go), so reopening an existing panel also brings its cameras to the front.
	/// </summary>
	private GameObject AddPanel(string panelName)
	{
		GameObject panel = GetPanel(panelName);
        bool isnewLoaded = false;
		if (panel == null)
		{
			GameObject panelPref = null;
			if (panelPref == null)
			{
                // First source: a file under assets/customassets/ named by the panel path, using
                // the last path segment without its extension as the asset name.
                string fileName = Path.GetFileNameWithoutExtension(panelName);
                string base_url = string.Format("assets/customassets/{0}", panelName);
                panelPref = ResourceManager.instance.LoadForFile(base_url, fileName);
            }

			if(panelPref == null)
			{
                // Second source: a resource under Perfabs/ with the same panel path.
                panelPref = ResourceManager.instance.Load<GameObject>("Perfabs/" + panelName);
            }

            string url = panelName;
            // Third source: an asset ResourceManager already holds under the bare panel name. If
            // all three sources fail, the name is logged and null is returned.
            if (panelPref == null && ResourceManager.instance.IsLoaded(url))
            {
                panelPref = (GameObject)ResourceManager.instance.GetAsset(url);
            }
            if (panelPref == null)
			{
				DebugerLog.LogError(panelName + " is not loaded");
				return null;
			}
			
			panel = GameUtils.AddChild(root2d,panelPref);
			PanelData pData = new PanelData();
			pData.go = panel.gameObject;

            // The prefab must carry a BasePanel on its root: panelName is written to it here, and
            // DestroyPanel, GetPanelPostion and ResetDepth read its flags.
            panel.GetComponent<BasePanel>().panelName = panelName;

            panels.Add(panelName, pData);
			// Slashes become dots in the object name, so UI/ShopPanel is named UI.ShopPanel, while
			// the registry key keeps the slashes.
			panel.name = panelName.Replace("/",".");
            isnewLoaded = true;

            if (isnewLoaded)
            {
                //添加所有显示的button调用的声音
                if (ButtonTouchSound != null)
				{
                    // Runs only for a fresh instance. Inactive children are included, and buttons
                    // that already have a UIPlaySound keep it.
                    foreach (UIButton button in panel.GetComponentsInChildren<UIButton>(true))
                    {
                        if (button.GetComponent<UIPlaySound>() == null)
                        {
                            UIPlaySound tempPlaySound = button.gameObject.AddComponent<UIPlaySound>();
                            tempPlaySound.audioClip = ButtonTouchSound;
                            tempPlaySound.trigger = UIPlaySound.Trigger.OnClick;
                            tempPlaySound.volume = ButtonTouchSoundVolume;
                        }
                    }
                }
                //添加所有的ScrollView的声音
                if (ScrollViewDragSound != null)
                {
                    // Scroll views get a DragPlaySound the same way, skipping any that already
                    // have one.
                    foreach (UIScrollView sv in panel.GetComponentsInChildren<UIScrollView>(true))
                    {
                        if (sv.GetComponent<DragPlaySound>() == null)
                        {
                            DragPlaySound dragPlaySound = sv.gameObject.AddComponent<DragPlaySound>();
                            dragPlaySound.audioClip = ScrollViewDragSound;
                            dragPlaySound.volume = ScrollViewDragSoundVolume;
                        }
                    }
                }
            }
		}
		
		return AddPanel(panelName, panel);
	}
	
	IEnumerator EShowView(GameObject panel,string panelName)
	{
		yield return null;
		
	}
	
	
	/// <summary>
	/// Position ids are handed out per panel name and camera index. The first new pair gets 1, the
	/// next new pair gets 2, and a pair seen before reuses its id. Fix panels sit at +3000 times
	/// the id along root2d's local x and the others at -3000 times it, so id 2 on a Normal panel
	/// lands at x = -6000. panelName must be registered, because its PanelData is read below.
	/// </summary>
	Vector3 GetPanelPostion(string panelName,int index)
	{
		int posIndex = 0;
		string key = panelName + "_" + index;
		if(cameraPosIdDic.ContainsKey(key))
		{
			posIndex = cameraPosIdDic[key];
		}else
		{
			currentCameraPosId++;
			posIndex = currentCameraPosId;
			cameraPosIdDic.Add(key,posIndex);
		}

		//当面板为固定显示是，卡在移动点的位置
		PanelData panelData = GetPanelData(panelName);
        if (panelData.go.GetComponent<BasePanel>().depthType == LayerDepthType.Fix)
        {
            return root2d.transform.TransformPoint(new Vector3(posIndex * 3000, 0, 0));//ui3d物体不会和ui相交显示
        }
        else
        {
            return root2d.transform.TransformPoint(new Vector3(posIndex * -3000, 0, 0));//ui3d物体不会和ui相交显示
        }
	}

    /// <summary>
    /// 清除预加载UI标志
    /// </summary>
    /// <param name="panelName"></param>
    public void ClearPreLoadPanel(string panelName)
    {
        // Once the flag is cleared, DestroyPanel really destroys or deactivates the panel instead
        // of only hiding it. Unknown names are ignored.
        var panelData = GetPanelData(panelName);
        if (panelData != null)
        {
            panelData.preLoad = false;
        }
    }

    /// <summary>
    /// 清除预加载UI标志
    /// </summary>
    public void ClearPreLoadPanel()
    {
        if(panels == null)
        {
            return;
        }
        foreach (KeyValuePair<string, PanelData> item in panels)
        {
			if (item.Value != null) 
			{
				item.Value.preLoad = false;
			}
        }     
    }

    /// <summary>
    /// 预加载界面（返回值旧表示面板已经缓存到内存，下次open速度会比较快）
    /// </summary>
    public bool PreLoadPanel(string panelName, bool showLoading = false, Action complete = null)
    {
        return false;
    }

    /// <summary>
    /// 加载面板（路径+名称）
    /// </summary>
    /// <param name="panelName"></param>
    public void AddPanelAsync(string panelName)
	{
		AddPanelAsync(panelName, null);
	}

    public void SetPanelPosition(string panelName, Transform postion, bool CalculateSize = false)
    {
        // Moves the panel's child named root so that it appears over postion on screen. Nothing
        // happens if the panel isn't registered or has no root child.
        GameObject panel = GetPanel(panelName);
        if (panel == null)
        {
            return;
        }
        GameObject rootObj = GameUtils.FindGameObjectInChildrenByName(panel, "root");
        if (rootObj == null)
        {
            return;
        }
        Transform root = rootObj.transform;
        Vector3 targetPos = postion.localPosition;

        // If a UI camera is found above postion, its world position is turned into a screen point.
        // Otherwise its localPosition is used as the screen point directly.
        Camera fromCamera = NGUIUtil.FindUICamera(postion.gameObject);
        if (fromCamera != null)
        {
            targetPos = fromCamera.WorldToScreenPoint(postion.position);
        }

        Camera toCamera = NGUIUtil.FindUICamera(panel);
        if (toCamera != null)
        {
            // Calculate the final world position and set it
            if (CalculateSize)
            {
                // Converts to 0–1 viewport coordinates and clamps so the root's widget bounds stay
                // on screen: x is at most 1 minus the bounds' width fraction, and y is at least
                // their height fraction. On 1136x640 with scale 1 and 300x200 bounds, a target of
                // (0.9, 0.1) becomes (0.736, 0.3125).
                Vector3 size = NGUIMath.CalculateRelativeWidgetBounds(root).size;
                targetPos.x = Mathf.Clamp01(targetPos.x / Screen.width);
                targetPos.y = Mathf.Clamp01(targetPos.y / Screen.height);

                // activeHeight is half the camera's view height in the root parent's local units,
                // so scale is the number of screen pixels per local unit.
                float activeHeight = toCamera.orthographicSize / root.parent.lossyScale.y;
                float scale = Screen.height * 0.5f / activeHeight;
                Vector2 pos = new Vector2(scale * size.x / Screen.width, scale * size.y / Screen.height);

                targetPos.x = Mathf.Min(targetPos.x, 1f - pos.x);
                targetPos.y = Mathf.Max(targetPos.y, pos.y);
            }
            // Without CalculateSize the unclamped screen point is used. Either way, local x and y
            // are rounded to whole units afterwards.
            root.position = CalculateSize ? toCamera.ViewportToWorldPoint(targetPos) : toCamera.ScreenToWorldPoint(targetPos);
            targetPos = root.localPosition;
            targetPos.x = Mathf.Round(targetPos.x);
            targetPos.y = Mathf.Round(targetPos.y);
            root.localPosition = targetPos;
        }
    }
    /// <summary>
    /// Always clamps as if CalculateSize were true, then replaces the local x with the given x
    /// rounded, so only the vertical placement follows postion.
    /// </summary>
    public void SetPanelPosition(string panelName, Transform postion, float x)
    {
        GameObject panel = GetPanel(panelName);
        if (panel == null)
        {
            return;
        }
        GameObject rootObj = GameUtils.FindGameObjectInChildrenByName(panel, "root");
        if (rootObj == null)
        {
            return;
        }
        Transform root = rootObj.transform;
        Vector3 targetPos = postion.localPosition;

        Camera fromCamera = NGUIUtil.FindUICamera(postion.gameObject);
        if (fromCamera != null)
        {
            targetPos = fromCamera.WorldToScreenPoint(postion.position);
        }

        Camera toCamera = NGUIUtil.FindUICamera(panel);
        if (toCamera != null)
        {
            // Calculate the final world position and set it
            Vector3 size = NGUIMath.CalculateRelativeWidgetBounds(root).size;
            targetPos.x = Mathf.Clamp01(targetPos.x / Screen.width);
            targetPos.y = Mathf.Clamp01(targetPos.y / Screen.height);

            float activeHeight = toCamera.orthographicSize / root.parent.lossyScale.y;
            float scale = Screen.height * 0.5f / activeHeight;
            Vector2 pos = new Vector2(scale * size.x / Screen.width, scale * size.y / Screen.height);

            targetPos.x = Mathf.Min(targetPos.x, 1f - pos.x);
            targetPos.y = Mathf.Max(targetPos.y, pos.y);
            root.position = toCamera.ViewportToWorldPoint(targetPos);
            targetPos = root.localPosition;
            targetPos.x = Mathf.Round(x);
            targetPos.y = Mathf.Round(targetPos.y);
            root.localPosition = targetPos;
        }
    }

    /// <summary>
    /// Opens the panel, then sends InitData with initData to the components on the panel root.
    /// DontRequireReceiver lets panels without such a method ignore it, and the Unity object check
    /// skips a null panel.
    /// </summary>
    public void AddPanelAsync<T>(string panelName, UIData<T> initData)
    {
        AddPanelAsync(panelName, (go) => {
            if (go)
                go.SendMessage("InitData", initData, SendMessageOptions.DontRequireReceiver);
        });
    }
    /// <summary>
    /// 加载面板（路径+名称）异步
    /// </summary>
    /// <param name="panelName"></param>
    public void AddPanelAsync(string panelName, Action<GameObject> complete)
	{
			// Despite the name, this runs synchronously: the panel is created or re-shown, and
			// complete is invoked before returning, with null when loading failed.
			GameObject go = AddPanel(panelName);
			if (complete != null)
				complete(go);
	}

    /// <summary>
    /// Defers complete by one frame, so a freshly instantiated panel has run Start before the
    /// callback uses it.
    /// </summary>
    public void AddPanelStartAsync(string panelName, Action<GameObject> complete)
    {
        AddPanelAsync(panelName, (cgo) => {
            StartCoroutine(AfterStartComplete(cgo, complete));
        });
    }

    private IEnumerator AfterStartComplete(GameObject go, Action<GameObject> complete)
    {
        yield return null;
        if (complete != null)
            complete(go);
    }

    /// <summary>
    /// Same one-frame deferral, but the callback receives the T component found by panel name, or
    /// null when the panel didn't load or lacks that component.
    /// </summary>
    public void AddPanelStartAsync<T>(string panelName, Action<T> complete) where T : Component
    {
        AddPanelAsync(panelName, (cgo) =>
        {
            T panelComp = GetPanelComp<T>(panelName);
            StartCoroutine(AfterStartComplete(panelComp, complete));
        });
    }

    private IEnumerator AfterStartComplete<T>(T panelComp, Action<T> complete) where T : Component
    {
        yield return null;
        if (complete != null)
            complete(panelComp);
    }

    /// <summary>
    /// If the panel is already instantiated or its asset is already loaded, complete runs at once
    /// without yielding. Otherwise it requests a high-priority async load and polls each frame,
    /// forwarding ResourceManager's overall progress to LoadingManager until the asset is loaded.
    /// showLoading only controls hiding the loading icon at the end.
    /// </summary>
    IEnumerator CLoadPanel(string panelName, bool showLoading = false, Action complete = null)
	{
		string panelUrl = "assets/customassets/" + panelName;
		if(GetPanel(panelName) != null || ResourceManager.instance.IsLoaded(panelUrl))
		{
			if(complete != null)
				complete();
		}else
		{
			ResourceManager.instance.LoadAsync(panelUrl);
			ResourceManager.instance.SetHighPriority(panelUrl);
			while(!ResourceManager.instance.IsLoaded(panelUrl))
			{
				LoadingManager.instance.SetProgress(ResourceManager.instance.GetLoadingProgress());
				yield return null;
			}
			if(complete != null)
				complete();
			if(showLoading)
			{
				HideLoadingIcon();
			}
		}
	}

    /// <summary>
    /// 检查面板mask是否需要显示，需要在加载面板调用中调用该函数
    /// </summary>
	public void CheckMask()
	{
		// This is a Unity object comparison, so the body is skipped once the manager has been
		// destroyed.
		if(this != null)
		{
            //回复隐藏的摄像机
            foreach (Camera c in _hideCameras)
            {
                // Cameras hidden by HideUnderMaskCamera are restored first, skipping any that have
                // been destroyed since.
                if (c == null) continue;
                c.enabled = true;

                UICamera uic = c.GetComponent<UICamera>();
                if (uic != null)
                {
                    uic.enabled = true;
                }

                UIViewport uiv = c.GetComponent<UIViewport>();
                if (uiv != null)
                {
                    uiv.enabled = true;
                }
            }
            // Clearing the list means HideUnderMaskCamera has to be called again after each mask
            // change.
            _hideCameras.Clear();

            // Picks the active masking dialog whose camera has the greatest depth. maxDepth starts
            // at 0, so a camera at depth 0 or below never wins.
            BaseDialogPanel beMaskPanel = null;
            float maxDepth = 0f;
            foreach (KeyValuePair<string, PanelData> m in panels)
            {
                PanelData pdata = m.Value;
                if (pdata == null || pdata.go == null) continue;

                BaseDialogPanel basePanel = pdata.go.GetComponent<BaseDialogPanel>();

                //判断panel上是否有camera && 是否可用
                if (basePanel == null || !basePanel.gameObject.activeInHierarchy || !basePanel.BeMask)
                {
                    continue;
                }

                // Only the first camera found in the panel is compared.
                Camera camra = pdata.go.GetComponentInChildren<Camera>();
                if (camra != null)
                {
                    if (camra.depth > maxDepth)
                    {
                        maxDepth = camra.depth;
                        beMaskPanel = basePanel;
                    }
                }
            }

            // The mask camera sits just below the top dialog. For example, dialogs at 11.03 and
            // 11.07 put it at 11.069, so it draws over every lower camera but under that dialog.
            float _maskDepth = maxDepth - 0.001f;

            if (beMaskPanel == null) //隐藏mask
            {
                // With no masking dialog left, the mask panel goes through DestroyPanel, which
                // hides, deactivates or destroys it according to its panel flags.
                CloseMaskPanel();
            }
            else
            {
                if (maskPanel == null) //显示mask主面板
                {
                    ShowMaskPanel();
                }
                if (maskPanel.m_kCamera != null) //修改depth
                {
                    maskPanel.m_kCamera.depth = _maskDepth;
                    maskPanel.m_kCamera.enabled = true;
                }


                maskPanel.SetMaskType(beMaskPanel.maskType);
                Utility.Hide(maskPanel.gameObject);
                Utility.Show(maskPanel.gameObject);
            }
		}
	}


    /// <summary>
    /// 隐藏mask层下的所有摄像机
    /// </summary>
    public void HideUnderMaskCamera()
    {
        // Disables each enabled camera drawn below the mask camera, along with its UICamera input
        // and UIViewport, and records them so CheckMask can re-enable them. Call it after
        // CheckMask has placed the mask. Camera.allCameras lists only enabled cameras, so cameras
        // already hidden are not added twice.
        if(maskPanel == null)
        {
            return;
        }

        Camera[] cameralist = Camera.allCameras;
        foreach(Camera c in cameralist)
        {
            if(c.depth < maskPanel.m_kCamera.depth)
            {
                UICamera uic = c.GetComponent<UICamera>();
                if (uic != null)
                {
                    uic.enabled = false;
                }

                UIViewport uiv = c.GetComponent<UIViewport>();
                if (uiv != null)
                {
                    uiv.enabled = false;
                }
                _hideCameras.Add(c);
                c.enabled = false;
            }
        }
    }

    public void ShowUI(string name)
    {
        // Re-enables the viewports, cameras and UICamera input under a registered panel.
        // GetComponentsInChildren without true only reaches active children, so cameras on
        // inactive objects are left as they are.
        PanelData pData = GetPanelData(name);
        if (pData == null || pData.go == null)
        {
            return;
        }
        UIViewport[] uiv = pData.go.GetComponentsInChildren<UIViewport>();
        if (uiv != null)
        {
            foreach (UIViewport v in uiv)
            {
                if (v != null)
                {
                    v.enabled = true;
                }
            }
        }

        Camera[] temp = pData.go.GetComponentsInChildren<Camera>();
        if (temp != null)
        {
            foreach (Camera t in temp)
            {
                if (t != null)
                {
                    t.enabled = true;

                    UICamera uic = t.GetComponent<UICamera>();
                    if (uic != null)
                    {
                        uic.enabled = true;
                    }
                }
            }
        }
    }
    public void ShowUI()
    {
        // Shows the cameras of every registered panel, then rechecks the mask, since the shown
        // dialogs may change which one is on top.
        foreach (KeyValuePair<string, PanelData> m in panels)
        {
            ShowUI(m.Key);
        }
        CheckMask();
    }

    /// <summary>
    /// 隐藏某个界面（带摄像机）
    /// </summary>
    public void HideUI(string paneName)
    {
        // Reverse of ShowUI(name): disables viewports, cameras and input, but leaves the panel
        // objects active and does not recheck the mask.
        PanelData pData = GetPanelData(paneName);
        if (pData == null || pData.go == null)
        {
            return;
        }
        UIViewport[] uiv = pData.go.GetComponentsInChildren<UIViewport>();
        if (uiv != null)
        {
            foreach (UIViewport v in uiv)
            {
                if(v != null)
                {
                    v.enabled = false;
                }
            }
        }

        Camera[] temp = pData.go.GetComponentsInChildren<Camera>();
        if (temp != null)
        {
            foreach (Camera t in temp)
            {
                if (t != null)
                {
                    t.enabled = false;

                    UICamera uic = t.GetComponent<UICamera>();
                    if (uic != null)
                    {
                        uic.enabled = false;
                    }
                }
            }
        }
    }
    public void HideUI()
    {
        // The mask panel is registered in panels as well, so its camera is disabled too.
        foreach (KeyValuePair<string, PanelData> m in panels)
        {
            HideUI(m.Key);
        }
    }

    /// <summary>
    /// 显示和隐藏鼠标效果
    /// </summary>
    /// <param name="visable"></param>
    public void ShowMouseEffect(bool visable)
    {
        // Toggles the mouse effect panel only if it is already open; this never creates it.
        GameObject go = GetPanel(UIPath.MouseEffectPanel);
        if (go != null)
        {
            go.SetActive(visable);
        }
    }

	void SetUICameraDepthPostion(GameObject go,string panelName)
	{
		// Includes cameras on inactive children. Each camera's object is turned off while its
		// settings change and turned back on at the end, which leaves every camera active and
		// enabled.
		Camera[] cameras = go.GetComponentsInChildren<Camera>(true);
		int index = 0;
		foreach(Camera camera in cameras)
		{
			camera.gameObject.SetActive(false);
			// Only Normal panels take new depths from the shared counter. With the counter at
			// 11.02, a two-camera panel gets 11.03 and 11.04; other depth types keep their prefab
			// depths.
			if(go.GetComponent<BasePanel>().depthType == LayerDepthType.Normal)
			{
				_currentCameraDepth += 0.01f;
				camera.depth = _currentCameraDepth;
			}
            UICamera uiCamera = camera.GetComponent<UICamera>();
            if(uiCamera != null)
            {
				uiCamera.tooltipDelay = 0.2f;
				uiCamera.longPressTooltip = true;
				// index counts only cameras that have a UICamera, so the parent object of the n-th
				// such camera goes to the slot for panelName_n.
				uiCamera.transform.parent.position = GetPanelPostion(panelName,index);
				index++;
                uiCamera.enabled = true;
			}
			camera.gameObject.SetActive(true);
			camera.enabled = true;
		}
		
	}
	
	void ResetDepth()
	{
		// Compacts Normal panel camera depths: cameras are gathered, sorted by current depth and
		// renumbered from 11 in steps of 0.01, keeping their order. Depths 11.5, 11.2 and 12.0
		// become 11.01, 11.00 and 11.02, and the counter ends at 11.03 for the next panel shown.
		// Cameras of Fix panels are not touched.
		_currentCameraDepth = 11f;
		List<Camera> cameras = new List<Camera>();
		foreach(KeyValuePair<string,PanelData> m in panels)
		{
			GameObject go = GetPanel(m.Key);
			if(go != null)
			{
                var basePanel = go.GetComponent<BasePanel>();
                if (basePanel.depthType == LayerDepthType.Normal)
                {
                    Camera[] camers = go.GetComponentsInChildren<Camera>(true);
                    cameras.AddRange(camers);
                }
			}
		}
		
		cameras.Sort((Camera c1,Camera c2)=>{
			return c1.depth.CompareTo(c2.depth);
		});
		
		foreach(Camera camera in cameras)
		{
			camera.depth = _currentCameraDepth;
			_currentCameraDepth += 0.01f;
		}
	}

    /// <summary>
    /// 销毁所有打开的界面
    /// </summary>
    /// <param name="removeStatic">同时销毁固定界面</param>
    public void DestroyAllPanel(bool removeStatic = false)
    {
        // Keys are copied because DestroyPanel removes entries from panels. Panels kept by their
        // flags stay registered, and depths are compacted afterwards.
        List<string> keys = new List<string>(panels.Keys);
        foreach(string key in keys)
        {
            DestroyPanel(key, removeStatic);
        }
		ResetDepth();
    }
    /// <summary>
    /// Same sweep without removeStatic, skipping panels whose names appear in expectPanelNames.
    /// </summary>
    public void DestroyAllPanel(params string[] expectPanelNames)
    {
        List<string> keys = new List<string>(panels.Keys);
        foreach (string key in keys)
        {            
            if(Array.IndexOf(expectPanelNames,key) == -1)
            {
                DestroyPanel(key);
            }
        }
        ResetDepth();
    }

    /// <summary>
    /// 销毁界面
    /// </summary>
    /// <param name="panelName"></param>
    /// <param name="removeStatic">是否销毁固定界面</param>
    public void DestroyPanel(string panelName, bool removeStatic = false)
    {
        // The checks run in order. Preloaded panels are only hidden, and ForeverShow panels are
        // left untouched with no remove event. Forever panels are deactivated. Other panels are
        // destroyed and unregistered when removeStatic is set or they aren't static, and are
        // deactivated otherwise. Unregistered names do nothing.
        GameObject panel = GetPanel(panelName);
        if (panel != null)
        {
            //判断是否为缓存的界面
            PanelData pData = GetPanelData(panelName);
            if (pData != null && pData.preLoad)
            {
                //缓存界面只做隐藏处理
                Utility.Hide(panel);
                WeakAction.Execute(OnPanelRemoveAction, panelName);
                return;
            }

            //销毁界面
            BasePanel basePanel = panel.GetComponent<BasePanel>();
            BaseDialogPanel dialog = panel.GetComponent<BaseDialogPanel>();
            bool isMaskPanel = false;
	    	if(dialog != null && dialog.BeMask)
	    	{
	    		isMaskPanel = true;
	    	}

			//当面板是战斗中显示（可点击）的是，界面关闭时不删除节点，继续等待显示
			if(basePanel.panelType == PanelType.ForeverShow)
			{
				return;
			}

            //面板是fix类的，只隐藏不销毁（内存中存在）
			if(basePanel.panelType == PanelType.Forever)
			{
				NGUITools.SetActive(panel, false);
                WeakAction.Execute(OnPanelRemoveAction, panelName);
                return;
			}
			
	        if (removeStatic || (!removeStatic && !basePanel.StaticPanel))
	        {
	            UnityEngine.Object.Destroy(panel);
	            // The entry must be removed before the CheckMask below. Destroy takes effect only
	            // at the end of the frame, so otherwise the dialog would still count as active and
	            // keep the mask over it.
	            panels.Remove(panelName);
                WeakAction.Execute(OnPanelRemoveAction, panelName);
                
                // Also unloads any asset ResourceManager holds under the bare panel name, which is
                // the third source AddPanel tries.
                if (ResourceManager.instance.IsLoaded(panelName))
                {
                    ResourceManager.instance.DestroyAsset(panelName);
                }
            }
	        else
	        {
	        	NGUITools.SetActive(panel, false);
                WeakAction.Execute(OnPanelRemoveAction, panelName);	
	        }
			
			// Only the destroy path and the static-deactivate path reach this mask recheck; the
			// preload and Forever returns above skip it.
			if(isMaskPanel)
			{
				CheckMask();
			}
        }
    }
    /// <summary>
    /// 得到面板
    /// </summary>
    /// <param name="panelName"></param>
    /// <returns></returns>
    public GameObject GetPanel(string panelName)
	{
		if (panels.ContainsKey(panelName))
		{
			return panels[panelName].go;
		}
		return null;
	}

    /// <summary>
    /// 获取存在且没被遮挡（visibla）的面板
    /// </summary>
    /// <param name="panelName"></param>
    /// <returns></returns>
    public GameObject GetExistPanel(string panelName)
    {
        // Returns null for panels that are unregistered or not visible according to
        // Utility.IsVisible.
        GameObject panel = GetPanel(panelName);
        if (panel == null || !Utility.IsVisible(panel))
        {
            return null;
        }
        return panel;
    }

	public bool IsPanelActive(string panelName)
	{
		// Uses activeSelf, so the result reflects the panel object's own flag even when an
		// ancestor is inactive.
		if (panels.ContainsKey(panelName))
		{
			return panels[panelName].go.activeSelf;
		}
		return false;
	}

    /// <summary>
    /// 添加SubPanel，将child作为panel的children
    /// </summary>
    /// <param name="panelName"></param>
    /// <param name="child"></param>
    public void AddSubPanel(string panelName, GameObject child)
    {
        // Opens or re-shows the panel, then parents child under it on layer 5, Unity's built-in UI
        // layer. If the panel can't be loaded, the child is left untouched.
        GameObject panel = AddPanel(panelName);
        if (panel != null)
        {
            child.transform.parent = panel.transform;
            CSTransform.SetLayer(child, 5, true);
            CSTransform.Reset(child.transform);
        }
    }

	private PanelData GetPanelData(string panelName)
	{
		if (panels.ContainsKey(panelName))
		{
			return panels[panelName];
		}
		return null;
	}

    /// <summary>
    /// 得到面板中GameObject的组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="panelName"></param>
    /// <param name="bAdd"></param>
    /// <returns></returns>
    public T GetPanelComp<T>(string panelName, bool bAdd = false) where T : Component
    {
        // With bAdd, AddPanel runs even when the panel already exists, so the call re-shows it and
        // raises its cameras. The component is looked up by typeof(T).ToString(), which includes
        // any namespace.
        GameObject obj = GetPanel(panelName);
        if (null == obj && !bAdd)
        {
            return null;
        }
        if (bAdd)
        {
            obj = AddPanel(panelName);
        }
        if (null == obj)
        {
            return null;
        }

        return obj.GetComponent(typeof(T).ToString()) as T;
    }

    /// <summary>
    /// 使用以界面类获取相应的界面类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="bAdd"></param>
    /// <returns></returns>
    public T GetPanelComp2<T>(bool bAdd = false) where T : Component
    {
        // The panel name is derived from the type, so a component class ShopPanel maps to
        // UI/ShopPanel.
        string panelName = "UI/" + typeof(T).ToString();
        GameObject obj = GetPanel(panelName);
        if (null == obj && !bAdd)
        {
            return null;
        }
        if (bAdd)
        {
            obj = AddPanel(panelName);
        }
        if (null == obj)
        {
            return null;
        }
        return obj.GetComponent(typeof(T).ToString()) as T;
    }
    
    void Update()
    {
        // Debug toggle in the Windows player only: holding left Ctrl and pressing F5 shows or
        // hides the whole UI root.
        if(Application.platform != RuntimePlatform.WindowsPlayer)
        {
            return;
        }
        if (Input.GetKeyDown(KeyCode.F5) && Input.GetKey(KeyCode.LeftControl))
        {
            root2d.SetActive(!root2d.activeSelf);
        }
    }

	/// <summary>
	/// Registry entry holding the instantiated panel and a flag telling DestroyPanel to only hide
	/// it.
	/// </summary>
	class PanelData
	{
		public GameObject go;
		public bool preLoad = false; //标记该panel是否常驻内存
    }
}
