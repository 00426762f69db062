/*
 * Runs the taiko lane view: it slides the play panel in and out, moves pooled key objects along a
 * bar, and turns hit results into sounds, particles, judgement sprites, score and combo displays.
 * Awake registers the view with TaikoWayManager, and setCore supplies the ITaikoPlayCore; until
 * then Update only fades the long-key sound. Each frame Update sends keyboard input to the core's
 * FingerEvent, calls the core's Update, and runs the combo cooldown timer. The public ITaikoViewer
 * methods (addKey, transformPos, keyOn, showComble, showComboCountCircle and others) are where key
 * data and results arrive. sendRoundKey converts a finished round into RALSAVO.KeyInfo values and
 * passes it to the manager.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using PathologicalGames;


// 用来viewer逻辑
public class TaikoBelroRa : BasePanel, ITaikoViewer
{
	/// <summary>
	/// Null until setCore runs; while it is null, Update returns right after the sound fade step.
	/// </summary>
	private ITaikoPlayCore taikocore;
    public GameObject KeyUI;
    public GameObject PressKeyUI;
    public GameObject PrefectUI;
    public GameObject circle1Prefab;
    public GameObject circle2Prefab;
    public GameObject circle3Prefab;
    public GameObject circle4Prefab;
    public GameObject particlePrefabRed;
    public GameObject particlePrefabBlue;
    public GameObject particlePrefabGreen;
    public GameObject BombEffectPrefab;
    private GameObject BombEffect;
    public UILabel ComboLabel;
    public UILabel comboDouble;
    public UISprite comboTag;
    public UISprite keyArea;
    public UISprite bigBG_Left;
    public UISprite bigBG_Right;
    public UISprite juddleCricle;
    /// <summary>
    /// Four meter rings, created hidden under keyArea in Start; setComboNum keeps at most one of
    /// them visible.
    /// </summary>
    private GameObject circle1;
    private GameObject circle2;
    private GameObject circle3;
    private GameObject circle4;

    public AudioClip RedBtn;
    public AudioClip BlueBtn;
    public AudioClip GreenBtn;
    public AudioClip Miss;
    public AudioClip CT;
    private GameObject keyContainer;
    public GameObject LeftBtnRoot;
    public GameObject LeftBtn;
    public GameObject RightBtnRoot;
    public GameObject RightBtn;
    private GameObject juddeUIContainer;
    private GameObject CountDownObj;
    private GameObject ComboObj;
    private GameObject ComboNum;
    private GameObject Box;
    private GameObject ComboBox;
    /// <summary>
    /// Takes the manager's dictionary reference in Start; it maps a round index to that round's
    /// keys, and sendRoundKey reads it.
    /// </summary>
    private Dictionary<int, List<TaikoKeyData>> roundkeysDic;
    List<GameObject> keyList = new List<GameObject>();                  // cache short keys
    List<GameObject> longkeyList = new List<GameObject>();              // cache long keys
    List<string> prefectPool = new List<string>();

    List<GameObject> tempList = new List<GameObject>();         // 等待播放miss动画
    /// <summary>
    /// Membership here means missOver is already attached to the object's tween, so TweenMiss
    /// attaches the callback at most once per object.
    /// </summary>
    List<GameObject> allList = new List<GameObject>();          // 正在播放miss动画列表

    private UILabel label;
    private UILabel label2;
    private AudioSource btnAudio;
    public GameObject m_FeverTimeBgEffect;

    /// <summary>
    /// Holds the last doubleTime passed to showComble.
    /// </summary>
    int m_ComboDoubleTime = 1;
    bool m_SpeedUp = false;

    public bool bIsComboDouble = false;
    string[] _resultAnimNames;
    public UIPanel particalpanel;
    /// <summary>
    /// Distance in bar units from the spawn point to the hit point at rate 1; at rate 1.5 keys
    /// spawn at x = 1380.
    /// </summary>
    public static readonly float barLength = 920f;
    /// <summary>
    /// Static, so every instance shares it; the code here only ever sets it to 1 or 1.5.
    /// </summary>
    public static float ms_SpeedUpRate = 1f;
    protected override void Awake()
    {
        base.Awake();
        // Registering in Awake means the manager holds this view before any Start method runs.
        SingletonMonoBehaviour<TaikoWayManager>.instance.setIView(this);
    }
    void Start()
    {
        roundkeysDic = SingletonMonoBehaviour<TaikoWayManager>.instance.roundDic;
        Box = GameUtils.FindGameObjectInChildrenByName(gameObject, "Box");
        label = Box.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
        label2 = Box.transform.FindChild("TimeLabel").gameObject.GetComponent<UILabel>();
        CountDownObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "CountDown");
        ComboObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "Combo");
        ComboNum = GameUtils.FindGameObjectInChildrenByName(gameObject, "ComboNum");
        ComboBox = GameUtils.FindGameObjectInChildrenByName(gameObject, "ComboBox");
        keyContainer = Box.transform.FindChild("bar/keyContainer").gameObject;
        juddeUIContainer = Box.transform.FindChild("juddeUIContainer").gameObject;
        juddleCricle.fillAmount = 0.3f;
        UIEventListener.Get(LeftBtn).onPress += onBtnPress;
        UIEventListener.Get(RightBtn).onPress += onBtnPress;
        // Length of 32 beats in seconds: at 120 bpm, 0.5 s per beat × 4 × 8 = 16 s of combo double
        // time.
        maxCoolDownTime = (60f / SingletonMonoBehaviour<GamePlayManager>.instance.currentSong.bpm) * 4f * 8f;
        // showPerfect indexes this array by the numeric value of the result, so every shown result
        // must be 0–7; values 0–4 all share the "perfect" sprite.
        _resultAnimNames = new string[8];
        _resultAnimNames[0] = "perfect";
        _resultAnimNames[1] = "perfect";
        _resultAnimNames[2] = "perfect";
        _resultAnimNames[3] = "perfect";
        _resultAnimNames[4] = "perfect";
        _resultAnimNames[5] = "great";
        _resultAnimNames[6] = "good";
        _resultAnimNames[7] = "miss";
        // A single AudioSource plays every button sound, so a new sound cuts off the previous one,
        // and Update fades this same source.
        btnAudio = gameObject.AddComponent<AudioSource>();

        // Each ring is added under keyArea, hidden, and given its prefab's authored scale again
        // after AddChild.
        circle1 = NGUITools.AddChild(keyArea.gameObject, circle1Prefab);
        circle1.SetActive(false);
        circle1.transform.localScale = circle1Prefab.transform.localScale;

        circle2 = NGUITools.AddChild(keyArea.gameObject, circle2Prefab);
        circle2.SetActive(false);
        circle2.transform.localScale = circle2Prefab.transform.localScale;

        circle3 = NGUITools.AddChild(keyArea.gameObject, circle3Prefab);
        circle3.SetActive(false);
        circle3.transform.localScale = circle3Prefab.transform.localScale;

        circle4 = NGUITools.AddChild(keyArea.gameObject, circle4Prefab);
        circle4.SetActive(false);
        circle4.transform.localScale = circle4Prefab.transform.localScale;

        // Starting state: the panel is moved off-screen at once with no tween, the countdown and
        // combo box are hidden, and the effect instances are created.
        ShowUI(false, false);
        Utility.Hide(CountDownObj);
        showComble(0, 0, false);
        CreatePartical();

        // The particle panel's render queue starts at 4100, so its particles are ordered by that
        // fixed value and not by NGUI's automatic panel order.
        particalpanel.renderQueue = UIPanel.RenderQueue.StartAt;
        particalpanel.startingRenderQueue = 4100;

        feverTime(false);

        // Pools are set up before the switch buttons are wired and before the saved settings are
        // applied.
        InitPools();
        UIEventListener.Get(m_SwitchControl).onPress = SwitchControl;

        UIEventListener.Get(m_SpeedUpRate).onPress = SwitchSpeedUpRate;
        // Restores the saved layout and speed choices; the speed flag decides both the button
        // sprite and the shared rate (true gives 1.5).
        m_ControlSwitch = GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_UI_Taiko);
        m_SpeedUp = GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_Speed_Taiko);
        m_SpeedUpValue.spriteName = m_SpeedUp ? "x1" : "x2";
        ms_SpeedUpRate = m_SpeedUp ? 1.5f : 1f;
        RefreshControlSwitch();
    }
    #region Pools
    void InitPools()
    {
        // Takes the shared "TaikoGamePrefabs" pool; with dontReparent set, spawned objects stay
        // under whatever parent the caller gives them.
        _pool = SingletonBehaviour<PoolAdmin>.instance.FetchSpawnPool("TaikoGamePrefabs");
        _pool.dontReparent = true;
        _pool.group.localPosition = new Vector3(1, 0, 0);
        _pool.group.localRotation = Quaternion.identity;
        _pool.matchPoolScale = true;
        // Registers each non-null combo effect prefab once, skipping prefabs the pool already
        // knows, then registers the judgement sprite prefab.
        for (int i = 0; i < comboPrefabs.Length; i++)
        {
            if (comboPrefabs[i] == null)
                continue;
            if (_pool.GetPrefab(comboPrefabs[i].transform) == null)
            {
                PrefabPool prefabPool = new PrefabPool(comboPrefabs[i].transform);
                prefabPool.limitAmount = 32;
                _pool.CreatePrefabPool(prefabPool);
            }
        }
        PrefabPool pool = new PrefabPool(PrefectUI.transform);
        pool.limitAmount = 8;
        _pool.CreatePrefabPool(pool);
    }
    /// <summary>
    /// Undoes the registrations made by InitPools; OnDestroy calls it.
    /// </summary>
    void RecyclingPools()
    {
        if (_pool != null)
        {
            for (int i = 0; i < comboPrefabs.Length; i++)
            {
                if (comboPrefabs[i] == null)
                    continue;
                _pool.RemovePrefabPool(comboPrefabs[i].transform);
            }
            _pool.RemovePrefabPool(PrefectUI.transform);
            _pool.DeAllReParent();
        }
    }
    #endregion
    private bool m_ControlSwitch;
    public GameObject m_BarRoot;
    public GameObject m_SpeedUpRate;
    public UISprite m_SpeedUpValue;
    public GameObject m_SwitchControl;
    public UILabel m_modeLabel;
    /// <summary>
    /// onPress fires on both press and release; the release (state false) is ignored so that one
    /// tap toggles the layout once, and the choice is saved.
    /// </summary>
    void SwitchControl(GameObject go, bool state)
    {
        if (!state)
            return;
        m_ControlSwitch = !m_ControlSwitch;
        GameSetting.SetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_UI_Taiko, m_ControlSwitch);
        RefreshControlSwitch();
    }
    /// <summary>
    /// Toggles the speed flag and saves it; the static rate flips its own current value and does
    /// not read the flag, so the two stay in step only because Start set both from the same
    /// setting.
    /// </summary>
    void SwitchSpeedUpRate(GameObject go, bool state)
    {
        if (!state)
            return;
        m_SpeedUp = !m_SpeedUp;
        GameSetting.SetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_Speed_Taiko, m_SpeedUp);
        ms_SpeedUpRate = ms_SpeedUpRate == 1f ? 1.5f : 1f;
        // After the rate changes, the manager recomputes its timing and the core is told, so key
        // positions follow the new bar length.
        SingletonMonoBehaviour<TaikoWayManager>.instance.RefreshMspb();
        taikocore.SpeedUpRateChanged();
        m_SpeedUpValue.spriteName = m_SpeedUp ? "x1" : "x2";
    }
    /// <summary>
    /// Mirrors the layout from the flag: true flips the bar and both button roots on x and moves
    /// the combo box and judgement container to positive x.
    /// </summary>
    void RefreshControlSwitch()
    {
        m_modeLabel.text = string.Format("{0}{1}", Singleton<StringTableReader>.instance.GetItem(m_ControlSwitch ? "taiko_left" : "taiko_right"), Singleton<StringTableReader>.instance.GetItem("mode_1"));
        m_BarRoot.transform.localScale = new Vector3(m_ControlSwitch ? -1 : 1, 1, 1);
        // Mathf.Abs takes the current offset without its sign and the flag alone sets the new
        // sign, so calling this again with the same flag changes nothing.
        ComboBox.transform.localPosition = new Vector3((m_ControlSwitch ? 1 : -1) * Mathf.Abs(ComboBox.transform.localPosition.x), ComboBox.transform.localPosition.y, ComboBox.transform.localPosition.z);
        juddeUIContainer.transform.localPosition = new Vector3((m_ControlSwitch ? 1 : -1) * Mathf.Abs(juddeUIContainer.transform.localPosition.x), juddeUIContainer.transform.localPosition.y, juddeUIContainer.transform.localPosition.z);
        LeftBtnRoot.transform.localPosition = new Vector3((m_ControlSwitch ? 1 : -1) * Mathf.Abs(LeftBtnRoot.transform.localPosition.x), LeftBtnRoot.transform.localPosition.y, LeftBtnRoot.transform.localPosition.z);
        LeftBtnRoot.transform.localScale = new Vector3(m_ControlSwitch ? -1 : 1, 1, 1);
        // The right button root always gets the opposite sign from the left one, so the two
        // buttons swap sides as a pair.
        RightBtnRoot.transform.localPosition = new Vector3((m_ControlSwitch ? -1 : 1) * Mathf.Abs(RightBtnRoot.transform.localPosition.x), RightBtnRoot.transform.localPosition.y, RightBtnRoot.transform.localPosition.z);
        RightBtnRoot.transform.localScale = new Vector3(m_ControlSwitch ? -1 : 1, 1, 1);
    }
    /// <summary>
    /// Slides Box to the origin when shown or 800 units down when hidden; smooth false makes the
    /// tween last zero seconds.
    /// </summary>
    private void ShowUI(bool show, bool smooth = true)
    {
        float f = smooth ? 0.5f : 0f;
        if (show)
        {
            TweenPosition.Begin(Box, f, Vector3.zero);
        }
        else
        {
            TweenPosition.Begin(Box, f, new Vector3(0, -800, 0));
        }
    }

	public void setCore (ITaikoPlayCore core)
	{
		taikocore = core;
	}
    private bool m_LongKeySoundPendingStop = false;
	/// <summary>
	/// Pending-stop fade: volume is multiplied by 0.95 each frame and stopped below 0.1, which
	/// takes 45 frames starting from a volume of 1 (0.95^45 ≈ 0.099).
	/// </summary>
	void Update() {
        if (m_LongKeySoundPendingStop)
        {
            btnAudio.volume *= 0.95f;
            if (btnAudio.volume < 0.1)
            {
                btnAudio.Stop();
                m_LongKeySoundPendingStop = false;
            }
        }

	    // The fade runs before this check, so it still finishes when no core is set.
	    if (taikocore == null)
        {
            return;
        }
        #region 测试代码
        // Keyboard arrows send only Down events, and only when the cheat type is not Auto; in the
        // mirrored layout the arrows are swapped so each one hits the drum shown on that side.
        if (SingletonMonoBehaviour<TaikoWayManager>.instance.cheatType != CheatType.Auto)
        {
            var dirType = TaikoWayManager.TaikoDir.Left;
            var type = TaikoWayManager.TaikFingerType.Down;

            if (m_ControlSwitch)
            {
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    dirType = TaikoWayManager.TaikoDir.Right;
                    type = TaikoWayManager.TaikFingerType.Down;
                    taikocore.FingerEvent(dirType, type);
                }
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    dirType = TaikoWayManager.TaikoDir.Left;
                    type = TaikoWayManager.TaikFingerType.Down;
                    taikocore.FingerEvent(dirType, type);
                }
            }
            else
            {
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    dirType = TaikoWayManager.TaikoDir.Left;
                    type = TaikoWayManager.TaikFingerType.Down;
                    taikocore.FingerEvent(dirType, type);
                }
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    dirType = TaikoWayManager.TaikoDir.Right;
                    type = TaikoWayManager.TaikFingerType.Down;
                    taikocore.FingerEvent(dirType, type);
                }
            }
        }
        #endregion
        // The core updates after input is delivered, so this frame's key presses count for this
        // frame.
        taikocore.Update();

        // 冷却时间
        if (bIsComboDouble)
        {
            // During show time the cooldown timer is paused and the meter fill is left as it is.
            if (inShowTime)
            {
                return;
            }

            // 在冷却时间，不再计算COMBO
            curCoolDownTime -= Time.deltaTime;

            // When the timer runs out, the double phase ends, the combo count is cleared and all
            // rings are hidden.
            if (curCoolDownTime <= 0)
            {
                curCoolDownTime = 0;
                bIsComboDouble = false;
                maxCombo = 0;

                circle1.SetActive(false);
                circle2.SetActive(false);
                circle3.SetActive(false);
                circle4.SetActive(false);
            }
            // The fill drains from 1.0 toward the 0.3 base: with half the time left it is 0.3 +
            // 0.7 × 0.5 = 0.65.
            juddleCricle.fillAmount = 0.3f + 0.7f * (curCoolDownTime / maxCoolDownTime);
        }
    }
    /// <summary>
    /// Sets the queue on this renderer's shared material and recurses into children, skipping any
    /// child with a RenderQueueControl along with that child's whole subtree; shared materials
    /// change for every object that uses them.
    /// </summary>
    void SetRenderQueue(Transform t, int renderQ)
    {
        if (t.GetComponent<Renderer>() != null && t.GetComponent<Renderer>().sharedMaterial != null)
        {
            t.GetComponent<Renderer>().sharedMaterial.renderQueue = renderQ;
        }

        for (int i = 0; i < t.childCount; i++)
        {
            if (t.GetChild(i).GetComponent<RenderQueueControl>() == null)
                SetRenderQueue(t.GetChild(i), renderQ);
        }

    }

    /// <summary>
    /// End keys and any type outside the six drum types get no object; the rest are named
    /// "key_&lt;pos&gt;_&lt;type&gt;" and placed at the far end of the bar before their skin and
    /// sizes are applied.
    /// </summary>
    public void addKey(TaikoKeyData d)
    {
        if (d.key == TaikoKeyType.End)
            return;

        GameObject key = null;
        if (d.key == TaikoKeyType.Left
            ||d.key == TaikoKeyType.Right
            ||d.key == TaikoKeyType.LeftAndRight
			||d.key == TaikoKeyType.LeftLong
            ||d.key == TaikoKeyType.RightLong
            || d.key == TaikoKeyType.LAndRLong)
        {
            key = getAndAddKey(d, keyContainer);

            if (key == null)
                return;

			d.go = key.transform;
            key.name = "key_" + d.keyPos + "_" + d.key.ToString();
            key.transform.localPosition = new Vector3(ms_SpeedUpRate * barLength, 0, 0);
            RefreshKeyDate(d, true);
        }
    }

    /// <summary>
    /// With bRefresh true it reapplies the skin and moves the inner bars back to zero; with false
    /// only the long-key lengths, end point and clip are updated and positions are kept.
    /// </summary>
    public void RefreshKeyDate(TaikoKeyData d , bool bRefresh)
    {
        GameObject go = d.go.gameObject;

        if (go == null)
        {
            return;
        }

        UISprite longBarSprite = null;
        if (d.key == TaikoKeyType.LeftLong || d.key == TaikoKeyType.RightLong || d.key == TaikoKeyType.LAndRLong)
        {
            longBarSprite = go.transform.FindChild("Normal/PressBar").gameObject.GetComponent<UISprite>();
        }

        if(bRefresh)
        {
            RefreshDataSkin(d);
        }

        if (longBarSprite != null)
        {
            UIPanel colorPanel = go.transform.FindChild("Color").gameObject.GetComponent<UIPanel>();
            Transform normal = go.transform.FindChild("Normal");
            if (bRefresh)
            {
                normal.localPosition = new Vector3(0, 0, 0);
            }
            // The end point is hidden here; PlayLongPressSound shows it again when a press starts.
            GameObject point = GameUtils.FindGameObjectInChildrenByName(go, "Point");        //find the end  point
            point.SetActive(false);
            Vector3 v = point.transform.localPosition;
            v.x = (int)(d.pressBarlong);
            point.transform.localPosition = v;

            GameObject colorBar = go.transform.FindChild("Color/PressBar").gameObject;
            if (bRefresh)
            {
                colorBar.transform.localPosition = new Vector3(0, 0, 0);
            }
            UISprite colorBarSprite = colorBar.GetComponent<UISprite>();

            longBarSprite.width = (int)d.pressBarlong;
            colorBarSprite.width = (int)d.pressBarlong;

            // The Color panel's clip is centred at minus half the length and is as wide as the
            // length: pressBarlong 300 gives centre x = -150 and width 300, cut to whole units.
            Vector4 v4 = colorPanel.baseClipRegion;
            v4.x = (int)(-d.pressBarlong / 2);
            v4.z = (int)d.pressBarlong;
            colorPanel.baseClipRegion = v4;
        }
    }

    /// <summary>
    /// Picks sprite names from the key type and the fever flag; long keys also get bar and
    /// end-point sprites, and unknown types are logged and skipped.
    /// </summary>
    private void RefreshDataSkin(TaikoKeyData d)
    {
        if (d.key == TaikoKeyType.End)
            return;

        if (d.go == null)
            return;

        GameObject go = d.go.gameObject;

        if (go == null)
            return;

        string keySprite = string.Empty;

        UISprite longBarSprite = null;
        string barSpriteName = string.Empty;
        string pointSpriteName = string.Empty;

        if (d.key == TaikoKeyType.Left)
        {
            keySprite = bFeverTime ? "left_fever": "left_normal";
        }
        else if (d.key == TaikoKeyType.Right)
        {
            keySprite = bFeverTime ? "right_fever" : "right_normal";
        }
        else if (d.key == TaikoKeyType.LeftAndRight)
        {
            keySprite = bFeverTime ? "all_fever" : "all_normal";
        }
        else if (d.key == TaikoKeyType.LeftLong)
        {
            keySprite = bFeverTime ? "left_fever" : "left_normal";
            barSpriteName = bFeverTime ? "redLine_fever" : "redLine";
            pointSpriteName = "redpoint";
            longBarSprite = go.transform.FindChild("Normal/PressBar").gameObject.GetComponent<UISprite>();
        }
        else if (d.key == TaikoKeyType.RightLong)
        {
            keySprite = bFeverTime ? "right_fever" : "right_normal";
            barSpriteName = bFeverTime ? "blueLine_fever" : "blueLine";
            pointSpriteName = "bluepoint";
            longBarSprite = go.transform.FindChild("Normal/PressBar").gameObject.GetComponent<UISprite>();
        }
        else if (d.key == TaikoKeyType.LAndRLong)
        {
            keySprite = bFeverTime ? "all_fever" : "all_normal";
            barSpriteName = bFeverTime ? "greenLine_fever" : "greenLine";
            pointSpriteName = "greenpoint";
            longBarSprite = go.transform.FindChild("Normal/PressBar").gameObject.GetComponent<UISprite>();
        }
        else
        {
            Debug.LogError("TaikoKeyType error!");
            return;
        }

        UISprite sprite;
        // Long keys keep their head sprite on a "Sprite" child, while short keys carry the
        // UISprite on the root object.
        if (longBarSprite != null)      //refresh longBar skin
        {
            Transform normalTransform = go.transform.FindChild("Normal");
            UISprite normalSprite = normalTransform.FindChild("PressBar").gameObject.GetComponent<UISprite>();
            normalSprite.spriteName = barSpriteName;

            GameObject point = GameUtils.FindGameObjectInChildrenByName(go, "Point");
            UISprite pointSprite = point.GetComponent<UISprite>();
            pointSprite.spriteName = pointSpriteName;

            GameObject keyObj = go.transform.FindChild("Sprite").gameObject;
            sprite = keyObj.GetComponent<UISprite>();
            sprite.spriteName = keySprite;

            if (bFeverTime)
            {
                sprite.height = feverWidth;
                sprite.width = feverWidth;
            }
            else
            {
                sprite.height = normalWidth;
                sprite.width = normalWidth;
            }

            // The coloured fill bar is always 2 units taller than the normal bar (26 normally, 29
            // in fever).
            UISprite colorSprite = go.transform.FindChild("Color/PressBar").gameObject.GetComponent<UISprite>();
            if (bFeverTime)
            {
                normalSprite.height = feverbarHight;
                colorSprite.height = feverbarHight + 2;
            }
            else
            {
                normalSprite.height = normalbarHight;
                colorSprite.height = normalbarHight + 2;
            }
        }
        else                        //refresh normalKey skin
        {
            sprite = go.GetComponent<UISprite>();
            sprite.spriteName = keySprite;
            if (bFeverTime)
            {
                sprite.height = feverWidth;
                sprite.width = feverWidth;
            }
            else
            {
                sprite.height = normalWidth;
                sprite.width = normalWidth;
            }
        }
    }
    /// <summary>
    /// Key head sizes in pixels: 82 normally and 104 in fever; the bar heights below follow the
    /// same switch.
    /// </summary>
    private int normalWidth = 82;
    private int feverWidth = 104;
    private int normalbarHight = 24;
    private int feverbarHight = 27;
	
	/// <summary>
	/// Reapplies the current skin to every key in the list, for example so that keys already on
	/// screen follow a fever change.
	/// </summary>
	public void RefreshDataList(List<TaikoKeyData> list)
	{
		int len = list.Count;
		for (int i = 0; i < len; i ++)
		{
            RefreshDataSkin(list[i]);
		}
	}
	
    /// <summary>
    /// x = rate × 920 × curpercent: curpercent 0.5 gives 460 at rate 1 and 690 at rate 1.5.
    /// </summary>
    public void transformPos(List<TaikoKeyData> list)         // modify every frame
    {
        int len = list.Count;
        for (int i = 0; i < len; i++)
        {
            TaikoKeyData t = list[i];
            Transform movingGo = t.go;

            if (movingGo != null)
            {
                if (t.key == TaikoKeyType.LAndRLong || t.key == TaikoKeyType.LeftLong || t.key == TaikoKeyType.RightLong)
                {
                    // When a long key's head reaches the hit point (curpercent ≤ 0), the root is
                    // held at 0 and the inner bars move by the negative offset instead; -0.1 at
                    // rate 1 puts them at -92.
                    if (t.curpercent <= 0)
                    {
                        movingGo.localPosition = new Vector3(0, 0, 0);
                        Transform normal = movingGo.FindChild("Normal");
                        normal.localPosition = new Vector3((ms_SpeedUpRate * barLength) * t.curpercent, 0, 0);
                        Transform colorBar = movingGo.FindChild("Color/PressBar");
                        colorBar.localPosition = new Vector3((ms_SpeedUpRate * barLength) * t.curpercent, 0, 0);
                    }
                    else
                    {
                        movingGo.localPosition = new Vector3((ms_SpeedUpRate * barLength) * t.curpercent, 0, 0);
                    }
                }
                else
                {
                    movingGo.localPosition = new Vector3((ms_SpeedUpRate * barLength) * t.curpercent, 0, 0);
                }
            }
        }
    }

    //get key actor
    private GameObject getAndAddKey(TaikoKeyData data, GameObject parent)
    {
        GameObject key = null;

        if (data.key == TaikoKeyType.LAndRLong || data.key == TaikoKeyType.LeftLong || data.key == TaikoKeyType.RightLong)
        {
            if (longkeyList.Count > 0)
            {
                key = longkeyList[0];
                longkeyList.RemoveAt(0);
                key.SetActive(true);
                // A reused long key has its trail effect stopped, so it arrives still.
                PlayLongBtnEffect(false, key);
            }
            else
            {
                key = GameObject.Instantiate(PressKeyUI) as GameObject;
            }
        }
        //short key
        else
        {
            if (keyList.Count > 0)
            {
                key = keyList[0];
                keyList.RemoveAt(0);
                key.SetActive(true);
                // A reused short key has its scale and alpha restored to 1 before it is shown.
                key.transform.localScale = new Vector3(1, 1, 1);
                UISprite sprite = key.GetComponent<UISprite>();
                sprite.alpha = 1;
            }
            else
            {
                key = GameObject.Instantiate(KeyUI) as GameObject;
            }
        }

        Transform key_t = key.transform;
        key_t.parent = parent.transform;
        key_t.localPosition = Vector3.zero;
        key_t.localRotation = Quaternion.identity;
        key_t.localScale = Vector3.one;
        // The key takes the container's layer, so it is drawn by the same camera as the bar.
        key.layer = parent.layer;

        return key;
    }

    //control the long key's surrounding trail effect
    public void PlayLongBtnEffect(bool b, GameObject go)
    {
        if (go == null)
            return;

        Transform trans = go.transform;
        if (trans != null)
        {
            GameObject bar = trans.FindChild("Sprite").gameObject;

            TweenPosition moveTW = bar.GetComponent<TweenPosition>();
            if (moveTW != null)
            {
                moveTW.enabled = b;
            }
            UIPlayTween tween = bar.GetComponent<UIPlayTween>();
            if (tween != null)
            {
                tween.enabled = b;
                if (b)
                {
                    tween.resetOnPlay = true;
                    tween.Play(true);
                }
            }
        }
    }

    // control the long key's sound effect
    public void PlayLongPressSound(bool b, TaikoKeyData data)
    {
        if (data != null && data.go != null)
        {
            PlayLongBtnEffect(b, data.go.gameObject);
        }
        
        if (b)
        {
            // playAudio clears the pending-stop flag, so a new press cancels a fade that is still
            // running.
            playAudio(CT);

            // show long key end circle
            Transform trans = data.go;
            if (trans != null)
            {
                GameObject end = trans.FindChild("Normal/Point").gameObject;
                end.SetActive(true);
            }
        }
        else
        {
            m_LongKeySoundPendingStop = true;
        }
    }

    //the key is got by user
    public void keyOn(TaikoKeyData data, bool destroy)
    {  
        Transform go = data.go;

        if (SingletonMonoBehaviour<TaikoWayManager>.instance.cheatType == CheatType.Server)
        {
            // Only the result bits of the server value are kept and turned into a local grade; a
            // server MISS never overwrites the local result.
            RALSAVO.KeyInfo sk = (RALSAVO.KeyInfo)(data.serverKey & (int)RALSAVO.KeyInfo.FLAG_PERFECT);
            SoundEffectEnum s = convertToLocalPerfect(sk);
            if (s != SoundEffectEnum.MISS)
            {
                // A valid server grade replaces a local MISS or any local grade with a larger enum
                // value.
                if (data.destroyType == SoundEffectEnum.MISS || data.destroyType > s)
                {
                    data.destroyType = s;
                }
            }

            data.combo = taikocore.getComboDouble();
        }


        if (go != null && destroy)
        {
            // long key
            if (data.key == TaikoKeyType.LAndRLong || data.key == TaikoKeyType.LeftLong || data.key == TaikoKeyType.RightLong)
            {
                // 采用一个工具来播放粒子特效
                if (data.destroyType == SoundEffectEnum.MISS)
                {
                    playAudio(Miss);
                }
                else
                {
                    PlayKeyParticleEffect(data.key);
                }

                //find the long key first
                if (!longkeyList.Contains(go.gameObject))
                {
                    longkeyList.Add(go.gameObject);     //put it back into cache
                    go.gameObject.SetActive(false);
                }
            }
            //short key
            else
            {
                // A missed short key is not cached here; TweenMiss plays its animation first, and
                // missOver returns it to the cache afterwards.
                if (data.destroyType == SoundEffectEnum.MISS)
                {
                    TweenMiss(go.gameObject);
                    playAudio(Miss);
                }
                else
                {
                    if (data.key == TaikoKeyType.Left)
                    {
                        playAudio(RedBtn);
                    }
                    else if (data.key == TaikoKeyType.Right)
                    {
                        playAudio(BlueBtn);
                    }
                    else if (data.key == TaikoKeyType.LeftAndRight)
                    {
                        playAudio(GreenBtn);
                    }

                    // A hit short key goes back to the cache right away and is hidden.
                    if (!keyList.Contains(go.gameObject))
                    {
                        keyList.Add(go.gameObject);     //put it back into cache
                        go.gameObject.SetActive(false);
                    }
                }


            }
        }

        // 显示得分效果 
        if (data.destroyType != SoundEffectEnum.None)
        {
            showPerfect(data.destroyType);

            if (data.destroyType == SoundEffectEnum.MISS)
            {
                showComble(0, 0, false);
            }
            else
            {
                PlayKeyParticleEffect(data.key);
            }
        }
    }
    /// <summary>
    /// Green for the two-sided types, red for the left types, blue for the right types and for any
    /// other value.
    /// </summary>
    private void PlayKeyParticleEffect(int key)
    {
        if (key == TaikoKeyType.LeftAndRight || key == TaikoKeyType.LAndRLong)
        {
            playPartical(particlGreen);
        }
        else if (key == TaikoKeyType.LeftLong || key == TaikoKeyType.Left)
        {
            playPartical(particlRed);
        }
        else if (key == TaikoKeyType.RightLong || key == TaikoKeyType.Right)
        {
            playPartical(particlBlue);
        }
        else
        {
            playPartical(particlBlue);
        }
    }

    // 同步按键
    public void sendRoundKey(uint roundIndex)
    {

        RoundResult result = new RoundResult();
        List<KeyResult> list = new List<KeyResult>();
        if (roundkeysDic == null || !roundkeysDic.ContainsKey((int)roundIndex))
        {
            return;
        }
        List<TaikoKeyData> keyArrays = roundkeysDic[(int)roundIndex];
        int len = keyArrays.Count;
        string keys = string.Empty;
        for (int i = 0; i < len; i++)
        {
            TaikoKeyData data = keyArrays[i];
            KeyResult kr;
            kr =  new KeyResult();
            kr.key = convertServerKey(data.key);
            kr.result = convertServerPerfect(data.destroyType);
            kr.combo = data.combo;
            list.Add(kr);

            keys += data.keyPos + ",";
        }

        result.results = list.ToArray();
        result.index = roundIndex;


        if (list.Count > 0)
        {
            SingletonMonoBehaviour<TaikoWayManager>.instance.ShowRoundEnd(result);
        }
    }

    // 本地一个轮次到服务器轮次的转换
    private RALSAVO.KeyInfo convertServerKey(int key)
    {
        RALSAVO.KeyInfo left = 0;

        switch (key)
        {
            // 左太鼓
            case TaikoKeyType.Left:
                left = RALSAVO.KeyInfo.KEY_LTAIKO;
                break;
            // 右太鼓
            case TaikoKeyType.Right:
                left = RALSAVO.KeyInfo.KEY_RTAIKO;
                break;
            // 双太鼓
            case TaikoKeyType.LeftAndRight:
                left = RALSAVO.KeyInfo.KEY_DTAIKO;
                break;
            // 左大太鼓
            case TaikoKeyType.LeftLong:
                left = RALSAVO.KeyInfo.KEY_LBIGTAIKO;
                break;
            // 右大太鼓
            case TaikoKeyType.RightLong:
                left = RALSAVO.KeyInfo.KEY_RBIGTAIKO;
                break;
            // 双大太鼓
            case TaikoKeyType.LAndRLong:
                left = RALSAVO.KeyInfo.KEY_DBIGTAIKO;
                break;
        }

        return left;
    }

    // 本地打击到服务器打击的转换
    private RALSAVO.KeyInfo convertServerPerfect(SoundEffectEnum p)
    {
        // None is not mapped, so it is reported as 0, not as a result.
        RALSAVO.KeyInfo left = 0;
        // GREAT and GOOD both become RESULT_GOOD, so the report cannot tell them apart.
        switch (p)
        {
            case SoundEffectEnum.PERFECT_1:
            case SoundEffectEnum.PERFECT_2:
            case SoundEffectEnum.PERFECT_3:
            case SoundEffectEnum.PERFECT_4:
            case SoundEffectEnum.PERFECT_5:
                left = RALSAVO.KeyInfo.RESULT_PERFECT;
                break;
            case SoundEffectEnum.GREAT:
            case SoundEffectEnum.GOOD:
                left = RALSAVO.KeyInfo.RESULT_GOOD;
                break;
            case SoundEffectEnum.MISS:
                left = RALSAVO.KeyInfo.RESULT_MISS;
                break;
        }

        return left;
    }
    /// <summary>
    /// Reverses the mapping: PERFECT gives PERFECT_1, GOOD alone gives GREAT, both bits together
    /// give GOOD, and any other value gives MISS.
    /// </summary>
    private SoundEffectEnum convertToLocalPerfect(RALSAVO.KeyInfo key)
    {
        SoundEffectEnum s = SoundEffectEnum.MISS;
        switch (key)
        {
            case RALSAVO.KeyInfo.RESULT_PERFECT:
                s = SoundEffectEnum.PERFECT_1;
                break;
            case RALSAVO.KeyInfo.RESULT_GOOD:	
                s = SoundEffectEnum.GREAT;
			    break;
            case RALSAVO.KeyInfo.RESULT_PERFECT | RALSAVO.KeyInfo.RESULT_GOOD:
                s = SoundEffectEnum.GOOD;
                break;
            case RALSAVO.KeyInfo.RESULT_MISS:
                s = SoundEffectEnum.MISS;
                break;
        }
        return s;
    }
    GameObject particlRed = null;
    GameObject particlBlue = null;
    GameObject particlGreen = null;
    #region 粒子特效
    /// <summary>
    /// All three colours are hidden first so that only one is visible; every child system, inactive
    /// ones included, is cleared and replayed once without looping.
    /// </summary>
    private void playPartical(GameObject p)
    {  
        particlRed.SetActive(false);
        particlGreen.SetActive(false);
        particlBlue.SetActive(false);
        ParticleSystem[] ps = p.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0, count = ps.Length; i < count; ++i)
        {
            ParticleSystem currentPs = ps[i];
            currentPs.Clear();
			currentPs.loop = false;
            currentPs.Play(true);
        }

        // 此木有SetActive的话只有一个粒子
        if (!p.activeSelf)
        {
            p.SetActive(true);
        }
        
        Animation[] anis = p.GetComponentsInChildren<Animation>(true);
        for (int i = 0, count = anis.Length; i < count; ++i)
        {
            Animation ani = anis[i];
            ani.wrapMode = WrapMode.Once;
            ani.Play();
        }
    }

    // play boom effect
    private void playBombPartical()
    {
        BombEffect.SetActive(false);
        ParticleSystem[] ps = BombEffect.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0, count = ps.Length; i < count; ++i)
        {
            ParticleSystem currentPs = ps[i];
            currentPs.Stop();
            currentPs.Play();
        }

        // 此木有SetActive的话只有一个粒子
        if (!BombEffect.activeSelf)
        {
            BombEffect.SetActive(true);
        }

        Animation[] anis = BombEffect.GetComponentsInChildren<Animation>(true);
        for (int i = 0, count = anis.Length; i < count; ++i)
        {
            Animation ani = anis[i];
            ani.wrapMode = WrapMode.Once;
			ani.Rewind();
            ani.Play();
        }
    }
    /// <summary>
    /// Creates the three colour effects and the bomb effect once, hidden, at keyArea's local
    /// origin.
    /// </summary>
    private void CreatePartical()
    {
        particlRed = GameObject.Instantiate(particlePrefabRed) as GameObject;
        Transform t = particlRed.transform;
        t.parent = keyArea.gameObject.transform;
        t.localPosition = Vector3.zero;
        particlRed.SetActive(false);

        particlGreen = GameObject.Instantiate(particlePrefabGreen) as GameObject;
        t = particlGreen.transform;
        t.parent = keyArea.gameObject.transform;
        t.localPosition = Vector3.zero;
        particlGreen.SetActive(false);

        particlBlue = GameObject.Instantiate(particlePrefabBlue) as GameObject;
        t = particlBlue.transform;
        t.parent = keyArea.gameObject.transform;
        t.localPosition = Vector3.zero;
        particlBlue.SetActive(false);

        BombEffect = GameObject.Instantiate(BombEffectPrefab) as GameObject;
        t = BombEffect.transform;
        t.parent = keyArea.gameObject.transform;
        t.localPosition = Vector3.zero;
        t.localScale = Vector3.one;
        BombEffect.SetActive(false);
    }
    #endregion
    int preNum = 0;

    /// <summary>
    /// Adds 7 minus the result's numeric value to the running score: value 0 adds 7 and value 7
    /// adds 0.
    /// </summary>
    public void showPerfect(SoundEffectEnum type)
    {
        score += 7 - (int)type;
        showScore(score);

        if (type == SoundEffectEnum.PERFECT_1 || type == SoundEffectEnum.PERFECT_2 || type == SoundEffectEnum.PERFECT_3 || type == SoundEffectEnum.PERFECT_4
            || type == SoundEffectEnum.PERFECT_5 || type == SoundEffectEnum.GREAT || type == SoundEffectEnum.GOOD || type == SoundEffectEnum.MISS)
        {
            // Spawns the judgement sprite under the judgement container and sizes it to its
            // sprite; the tween is played again after MakePixelPerfect.
            GameObject go = _pool.Spawn(PrefectUI.transform, Vector3.zero, Quaternion.identity, juddeUIContainer.transform).gameObject;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.GetComponent<UISprite>().spriteName = _resultAnimNames[(int)type];
            UIPlayTween tween = go.GetComponent<UIPlayTween>();
            tween.resetOnPlay = true;
            tween.Play(true);
            go.GetComponent<UISprite>().MakePixelPerfect();

            tween.resetOnPlay = true;
            tween.Play(true); 
            preNum++;
        }
    }

    /// <summary>
    /// Queues the object in tempList and replays its tween; missOver is found by its name string,
    /// so renaming that method stops the callback.
    /// </summary>
    private void TweenMiss(GameObject g)
    {
        UIPlayTween tween = g.GetComponent<UIPlayTween>();
		if (tween != null) 
		{
			tempList.Add (g);
			
			if (allList.IndexOf(g) > -1) 
			{
				// do nothing
			}
			else
			{
                EventDelegate e = new EventDelegate(this, "missOver");
				tween.onFinished.Add(e);
				allList.Add(g);
			}
			
			tween.resetOnPlay = true;
            tween.Play(true);
		}
    }
    // 播放miss UI完毕后，加入缓存
    private void missOver()
    {
        // Takes the oldest queued object, not necessarily the one whose tween just finished, so
        // this relies on miss tweens finishing in the order they started.
        if (keyList != null && tempList.Count > 0)
        {
            GameObject go = tempList[0];
            keyList.Add(go);
            tempList.Remove(go);
            go.SetActive(false);
        }
    }
	/// <summary>
	/// Press sends Down and release sends Up; any button other than the two drum buttons is sent as
	/// Left. No swap is applied here because RefreshControlSwitch already moves the buttons
	/// themselves.
	/// </summary>
	public void onBtnPress(GameObject btn, bool onPress)
	{
        TaikoWayManager.TaikoDir dirType = TaikoWayManager.TaikoDir.Left;
        if (btn == LeftBtn)
        {
            dirType = TaikoWayManager.TaikoDir.Left;
        }
        else if (btn == RightBtn)
        {
            dirType = TaikoWayManager.TaikoDir.Right;
        }

        TaikoWayManager.TaikFingerType type = TaikoWayManager.TaikFingerType.Down;
        if (onPress)
        {
            type = TaikoWayManager.TaikFingerType.Down;
        }
        else
        {
            type = TaikoWayManager.TaikFingerType.Up;
        }
		if (taikocore != null)
		{
			taikocore.FingerEvent(dirType, type);
		}
	}

    /// <summary>
    /// time is in milliseconds: 1500 slides the panel away after 1.5 s.
    /// </summary>
    public void end(float time)
    {
        Invoke("keyend", time / 1000);
    }
    private void keyend()
    {
        ShowUI(false);
    }

    // 显示Bonus
    public void showBonusFun(bool b)
    {
        SingletonMonoBehaviour<TaikoWayManager>.instance.BonusShowHandler(b);
    }

    // 显示ready
	public void ready (float time)
	{
        Invoke("showReady", time / 1000);
        m_LastPlayComboTime = 0;
        m_OneBpmTime = 60f / SingletonMonoBehaviour<GamePlayManager>.instance.currentSong.bpm;
	}
    /// <summary>
    /// The panel slides in 2 s after the manager's ready step; the parameterless ShowUI is called
    /// by name.
    /// </summary>
    void showReady()
    {
        SingletonMonoBehaviour<TaikoWayManager>.instance.ReadyGoHandler();
        Invoke("ShowUI", 2);
    }
    void ShowUI()
    {
        ShowUI(true);
    }
    // 暂时木有倒计时
    public void show4321(float time)
    {
    }


    // 冷却时间相关
    float maxCoolDownTime;
    /// <summary>
    /// Seconds left in the double phase; showComboCountCircle sets it to the full length and Update
    /// counts it down.
    /// </summary>
    float curCoolDownTime;

    // 显示幕间练习
    bool inShowTime = false;
    /// <summary>
    /// Toggles show time: entering hides the panel and all effects, tells the manager and enables
    /// the UICamera child; leaving shows the panel again.
    /// </summary>
    public void showTime()
    {
        if (!inShowTime)
        {
            SingletonMonoBehaviour<TaikoWayManager>.instance.ShowTimeHandler(true);
            ShowUI(false);
            inShowTime = true;

            particlRed.SetActive(false);
            particlGreen.SetActive(false);
            particlBlue.SetActive(false);
            BombEffect.SetActive(false);

            UnityEngine.Camera cam = gameObject.transform.FindChild("UICamera").gameObject.GetComponent<Camera>();
            cam.enabled = true;
        }
        else
        {
            SingletonMonoBehaviour<TaikoWayManager>.instance.ShowTimeHandler(false);
            ShowUI(true);
            inShowTime = false;
        }
    }

    #region fever time
    bool bFeverTime;

    /// <summary>
    /// The flag affects skins applied from now on; keys already on screen keep their old look until
    /// RefreshDataList runs.
    /// </summary>
    public void feverTime(bool bFever)
    {
        bFeverTime = bFever;
        bigBG_Left.spriteName = bFever ? "bg_fever" : "bg";
        bigBG_Right.spriteName = bFever ? "bg_fever" : "bg";

        SingletonMonoBehaviour<TaikoWayManager>.instance.FeverTimeHandler(bFeverTime);
        m_FeverTimeBgEffect.SetActive(bFever);
    }
    #endregion
    // 显示冷却界面
    public void showComboCountCircle(int comboCount)
    {
        float a = comboCount;

        if (bIsComboDouble)
        {
            return;
        }

        if (a > 100)
        {
            a = 100;
        }

        juddleCricle.fillAmount = 0.3f + (a / 100) * 0.7f;
        juddleCricle.fillAmount = juddleCricle.fillAmount > 1 ? 1 : juddleCricle.fillAmount;
        // Reaching 100 with a positive count starts the double phase with the timer full and plays
        // the bomb effect and sound.
        if (comboCount > 0 && a == 100)
        {
            bIsComboDouble = true;
            curCoolDownTime = maxCoolDownTime;

            // 当COMBO满的时候播放爆炸的粒子，不管doubletime是多少
            playBombPartical();
            playBombAudio();
        }

        // 冷却斗数字相关
        setComboNum((int)a);
    }

    /// <summary>
    /// True from the moment the meter fills until the cooldown timer reaches zero in Update.
    /// </summary>
    public bool getIsComboCoolDowning()
    {
        return bIsComboDouble;
    }
    // max combo
    int maxCombo;
    /// <summary>
    /// Time.time of the last combo effect spawn; showComble compares against it when bCheckInterval
    /// is set.
    /// </summary>
    private float m_LastPlayComboTime;
    private float m_OneBpmTime;
    /// <summary>
    /// Indexed by ComboInfo.iUIEffectId; null entries are skipped when the pools are registered.
    /// </summary>
    public ParticleSystem[] comboPrefabs = new ParticleSystem[3];
    private PathologicalGames.SpawnPool _pool;

    // UI for combo
    public void showComble(int a, int doubleTime, bool bCheckInterval)
    {
        UnityEngine.Debug.Log("showComble combo:" + a);
        if (a < 2)
        {
            Utility.Hide(ComboBox);
        }
        else
        {
            Utility.Show(ComboBox, true);
            UIPlayTween tweenNum = ComboObj.GetComponent<UIPlayTween>();
            tweenNum.resetOnPlay = true;
            tweenNum.Play(true);
            UIPlayTween tweenCombo = ComboNum.GetComponent<UIPlayTween>();
            tweenCombo.resetOnPlay = true;
            tweenCombo.Play(true);
        }

        ComboLabel.text = a.ToString();
        m_ComboDoubleTime = doubleTime;
        ComboInfo comboInfo = SingletonMonoBehaviour<TaikoWayManager>.instance.GetComboInfo(a);
        if (comboInfo != null)
        {
            ComboLabel.color = comboInfo.color;
            comboTag.spriteName = comboInfo.comboSprite;

            // The multiplier label appears only above 1, as "X2" and so on, in the combo colour.
            if (doubleTime > 1)
            {
                comboDouble.text = "X" + doubleTime.ToString();
                comboDouble.gameObject.SetActive(true);
                comboDouble.gameObject.GetComponent<UIPlayTween>().resetOnPlay = true;
                comboDouble.gameObject.GetComponent<UIPlayTween>().Play(true);
                comboDouble.effectColor = comboInfo.color;
            }
            else
            {
                comboDouble.gameObject.SetActive(false);
            }

            if (comboInfo.iUIEffectId >= 0 && comboInfo.iUIEffectId < comboPrefabs.Length)
            {
                // With bCheckInterval set, a new effect spawns only if more than one beat has
                // passed since the last one: at 120 bpm that is 0.5 s.
                if (!bCheckInterval || (bCheckInterval && (Time.time - m_LastPlayComboTime > m_OneBpmTime)))
                {
                    GameObject go = _pool.Spawn(comboPrefabs[comboInfo.iUIEffectId], Vector3.zero, Quaternion.identity).gameObject;
                    go.transform.parent = ComboNum.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    m_LastPlayComboTime = Time.time;
                }
            }
        }
    }

    #region 冷却斗动画
    /// <summary>
    /// Thresholds 100, 80, 40 and 20 pick ring 4, 3, 2 or 1; below 20 the rings stay as they are,
    /// and the activeSelf checks skip the work when the right ring is already shown.
    /// </summary>
    private void setComboNum(int a)
    {
        UnityEngine.Debug.Log("comboa:" + a);
        maxCombo = a; 
        if (maxCombo >= 100)
        {
            if (!circle4.activeSelf)
            {
                circle4.SetActive(true);
                circle3.SetActive(false);
                circle2.SetActive(false);
                circle1.SetActive(false);
            }
        }
        else if (maxCombo >= 80)
        {
            if (!circle3.activeSelf)
            {
                circle4.SetActive(false);
                circle3.SetActive(true);
                circle2.SetActive(false);
                circle1.SetActive(false);
            }
        }
        else if (maxCombo >= 40)
        {
            if (!circle2.activeSelf)
            {
                circle2.SetActive(true);
                circle1.SetActive(false);
                circle3.SetActive(false);
                circle4.SetActive(false);
            }
        }
        else if (maxCombo >= 20)
        {
            if (!circle1.activeSelf)
            {
                circle1.SetActive(true);
                circle2.SetActive(false);
                circle3.SetActive(false);
                circle4.SetActive(false);
            }
        }
    }
    #endregion 

    /// <summary>
    /// Running total built by showPerfect; no method here resets it.
    /// </summary>
    int score = 0;

    // 设置分数
    public void showScore(int a)
    {
        SingletonMonoBehaviour<TaikoWayManager>.instance.ScoreChangeHandler(a);
    }

    #region AUDIO
    /// <summary>
    /// The clip plays only while the panel is on screen, but the pending stop is cleared either
    /// way.
    /// </summary>
    private void playAudio(AudioClip n, float v = 1)
    {
        if (ShowInScreen)
        {
            SingletonBehaviour<AudioManager>.instance.BelroRaEffect(btnAudio, n);
        }
        m_LongKeySoundPendingStop = false;
    }

    private void playBombAudio()
    {
        SingletonBehaviour<AudioManager>.instance.Play("effect/bombsocrazy");
    }

    #endregion 
    /// <summary>
    /// Writes key timing values to the Box's debug label when that label exists.
    /// </summary>
    public void showLabel(float keyTime, float pressTime, int keypos, float curTime)
    {
        if (label)
        {
            label.text = "[keyTime]:" + keyTime + "-----[pressTime]:" + pressTime +
                "[keypos]:" + keypos + "[curTime:]" + curTime;
        }
    }
    public void showTimeLabel(float keyTime)
    {
        if (label2)
        {
            label2.text = "[currentTime]:" + keyTime;
        }
    }

    /// <summary>
    /// Pools are released first, then pending name-based Invokes are cancelled, then the references
    /// are cleared.
    /// </summary>
    void OnDestroy()
    {
        RecyclingPools();
        CancelInvoke("keyend");
        CancelInvoke("showReady");
        CancelInvoke("change4321");

        taikocore = null;
        PressKeyUI = null;
        PrefectUI = null;
        KeyUI = null;
        keyContainer = null;
        particlePrefabGreen = null;
        RedBtn = null;
        BlueBtn = null;
        GreenBtn = null;
        Miss = null;
        CT = null;
        BombEffect = null;
        keyContainer = null;
        juddeUIContainer = null;
        CountDownObj = null;
        ComboObj = null;
        ComboNum = null;
        label = null;
        label2 = null;
        btnAudio = null;

        circle1Prefab = null;
        circle2Prefab = null;
        circle3Prefab = null;
        circle1 = null;
        circle2 = null;
        circle3 = null;
        particalpanel = null;
    }
}
