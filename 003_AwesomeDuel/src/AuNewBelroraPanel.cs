/*
 * Runs the in-game interface for a round-based direction-key game. A core object set through
 * setCore receives presses from the beat and direction buttons, and FixedUpdate ticks it. The core
 * and the manager singletons call back into this panel to lay out each round's keys, mark keys
 * done, report the round's hit result and play sounds. Key sprites and particle effects come from
 * a shared spawn pool: Awake registers them there and OnDestroy removes them. The expected order
 * is setCore, then AuStart, then layout once per round, then setKeyState as keys complete, then
 * hitResults, which ends in clear. The teaching helpers build a small round and write it over the
 * manager core's first round.
 */
using System;
using PathologicalGames;
using alvatro;
using UnityEngine;

/**
 * AU 游戏中的界面
 * */

public class AuNewBelroraPanel : BasePanel, IAUNewViewer, IAUViewer
{
    public static string ms_PanelName = "UI/AuNewBelroraPanel";
    #region gui
    /// <summary>
    /// Tween on runningContainer. layout plays it in reverse, and a non-miss hitResults plays it
    /// forward.
    /// </summary>
    public UIPlayTween FadeRunningContainer { get; private set; }

    /// <summary>
    /// Set in Awake to the UIPlayTween on runningBall whose tweenGroup is 0. It stays null if no
    /// such tween exists.
    /// </summary>
    public UIPlayTween RunningBallRunningTween { get; private set; }

    /// <summary>
    /// Set in Awake to the UIPlayTween on runningBall whose tweenGroup is 1. RunRunningBallToEnd
    /// plays it.
    /// </summary>
    public UIPlayTween RunningBallRunningTweenToEnd { get; private set; }

    /// <summary>
    /// Effects spawned under liziContainer on consecutive PERFECT results. The index is clamped to
    /// 0 to 4, but InitPools and RecyclingPools read every element's transform, so no element may
    /// be left empty.
    /// </summary>
    public GameObject[] allPrefabs = new GameObject[10];
    public GameObject flashKeyParticlePrefab;
    /// <summary>
    /// Particles spawned on every key after a successful round, chosen by the perfect streak before
    /// it is counted up. As with allPrefabs, every element must be assigned.
    /// </summary>
    public GameObject[] keySuccessParticlePrefabs = new GameObject[10];
    public GameObject beatKeyParticlePrefab;
    public GameObject hitKeyPrefab;

    public GameObject runningContainer;
    public UISprite bigBG;
    public UISprite levelTag;
    public UISprite levelValue;
    /// <summary>
    /// Key count of the current normal round. It sets the length of _keys, the row width and the
    /// combo sprite name.
    /// </summary>
    private int iLevel;
    private UIPlayTween _FadeLevel;

    public GameObject btns;

    public GameObject liziContainer;

    public AudioClip p1;
    public AudioClip p2;
    public AudioClip p3;
    public AudioClip p4;
    public AudioClip p5;
    public AudioClip great;
    public AudioClip good;
    public AudioClip miss;
    public AudioClip key_done;
    public AudioClip swipe;

    public GameObject gameMainCamera;

    public GameObject uiContainer;
    public GameObject KeyUI;
    public GameObject showBall;
    public GameObject main_ui;
    public GameObject resultUI;
    public GameObject runningBall;
    public GameObject keyContainer;
    public GameObject keyArea;
    public GameObject showtimeUI;
    public GameObject readyGoAnim;
    public GameObject resultAnim;
    public Transform trailObject;

    public GameObject beat;
    public GameObject hitUp;
    public GameObject hitLeft;
    public GameObject hitDown;
    public GameObject hitRoot;

    public GameObject hitUp2;
    public GameObject hitLeft2;
    public GameObject hitDown2;
    public GameObject hitRoot2;
    public GameObject switchHit;
    public UILabel modeLabel;
    /// <summary>
    /// False shows the three-button layout under hitRoot, and true shows the one under hitRoot2.
    /// AuStart reads it from GameSetting and SwitchHit writes it back there.
    /// </summary>
    bool m_ControlSwitch = false;

    private AuNewMainCore _auCore;
    /// <summary>
    /// One entry per key of the current normal round, in the round's key order. It is null between
    /// rounds, and an entry stays null when layout skips that key's type.
    /// </summary>
    private AUKeyUI[] _keys;
    private UIPlayTween _showBallPlayTween;

    public System.Action RunningBallFinishedAction;

    private string[] _skinsNames;
    /// <summary>
    /// Counts up on every hitResults call and drops to zero on MISS.
    /// </summary>
    private int _comboCount;
    /// <summary>
    /// Travel width of the running ball in leftTimeProcess.
    /// </summary>
    private const float _barWidth = 232;
    private InteractController _ic;

    const float _pointBarWidth = 34;
    const float _keyContainerWidth = 720;
    /// <summary>
    /// Spacing between laid-out key sprites. layout also divides it by the bpm to get the keyArea
    /// fade duration.
    /// </summary>
    const float _bigKeyBallWidth = 60f;
    public static float TIME_TIME = 0;

    private AudioClip[] _audioClips;
    private AudioSource _effectAc;
    private AudioSource _fingerAc;

    private ResultUI resultUIController;

    /// <summary>
    /// True when the round's key count equals the round collector's showtime key count.
    /// </summary>
    private bool _bShowTimeRound = false;

    private SpawnPool _pool;

    /// <summary>
    /// Counts consecutive PERFECT results; it is set back to zero once it reaches 5 and whenever a
    /// result is not PERFECT.
    /// </summary>
    private int _perfectCount = 0;
    /// <summary>
    /// Length of the current PERFECT streak. It picks the sound, the effect prefabs and the count
    /// passed to the result UI, and any non-PERFECT result resets it.
    /// </summary>
    private int _perfectShowCount = 0;

    #endregion

    protected override void Awake()
    {
        base.Awake();

        // layout uses only the length of this array, 13, as a bound: a key is drawn only if its
        // enum value minus one is below 13.
        _skinsNames = new string[]{"up","down","left","right","v","z","s","v2","up_right","up_left","down_right","down_left","o"};
        // playSound indexes this array with the integer value of SoundEffectEnum, so the order of
        // these entries must follow that enum. The clips are copied here at Awake, so changing the
        // fields later has no effect.
        _audioClips = new AudioClip[]{this.p1,this.p2,this.p3,this.p4,this.p5,this.great,this.good, this.miss,this.swipe,this.key_done,null};

        // Swipe sounds go to the second source and all other effects to this one. Both take the
        // NGUI sound volume once, at Awake.
        _effectAc = gameObject.AddComponent<AudioSource>();
        _effectAc.volume = NGUITools.soundVolume;
        _fingerAc = gameObject.AddComponent<AudioSource>();
        _fingerAc.volume = NGUITools.soundVolume;

        resultUIController = new ResultUI(resultUI);
        _showBallPlayTween = showBall.GetComponent<UIPlayTween>();

        // The two UIPlayTweens on runningBall are told apart by tweenGroup. If two share a group,
        // the last one found wins.
        var runningBallRunningTweens = runningBall.GetComponents<UIPlayTween>();
        foreach (var item in runningBallRunningTweens)
        {

            if (item.tweenGroup == 0)
            {
                RunningBallRunningTween = item;
            }
            if (item.tweenGroup == 1)
            {
                RunningBallRunningTweenToEnd = item;
            }
        }
        showBall.SetActive(false);
        _ic = main_ui.GetComponent<InteractController>();

        FadeRunningContainer = runningContainer.GetComponent<UIPlayTween>();
        this._FadeLevel = levelValue.GetComponent<UIPlayTween>();
        levelValue.gameObject.SetActive(false);

        // The buttons of both layouts call the same three handlers, so the core sees the same key
        // whichever layout is visible.
        UIEventListener.Get(beat).onPress = BeatDown;
        UIEventListener.Get(hitUp).onPress = HitUp;
        UIEventListener.Get(hitLeft).onPress = HitLeft;
        UIEventListener.Get(hitDown).onPress = HitDown;
        UIEventListener.Get(hitUp2).onPress = HitUp;
        UIEventListener.Get(hitLeft2).onPress = HitLeft;
        UIEventListener.Get(hitDown2).onPress = HitDown;

        UIEventListener.Get(switchHit).onPress = SwitchHit;

		// Kept hidden until shouFirst runs.
		uiContainer.SetActive(false);
        InitPools();
    }

    /// <summary>
    /// 	 切换键位
    /// </summary>
    /// <param name="go">Go.</param>
    /// <param name="state">If set to <c>true</c> state.</param>
    private void SwitchHit(GameObject go, bool state)
    {
        // The mode cannot be changed during teaching. This reads _auCore directly, so setCore must
        // have run before the button can be pressed.
        if (_auCore.IsTeaching || _auCore.IsTeachGuide)
        {
            return;
        }
        // React only to the press, not the release, so one tap toggles the mode once.
        if (!state)
        {//按键结束
            return;
        }
        m_ControlSwitch = !m_ControlSwitch;
        GameSetting.SetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_UI_AU, m_ControlSwitch);
        RefreshControlSwitch();
    }

    /// <summary>
    /// Applies m_ControlSwitch to the button roots, to the mode label built from two string-table
    /// items, and to the key sprites already laid out. DOWN keys turn 90 degrees in one-button
    /// mode, the same rule layout applies to new keys.
    /// </summary>
    void RefreshControlSwitch()
    {
        if (_auCore.IsTeaching || _auCore.IsTeachGuide)
        {
            return;
        }
        hitRoot.SetActive(!m_ControlSwitch);
        hitRoot2.SetActive(m_ControlSwitch);
        modeLabel.text = string.Format("{0}{1}", Singleton<StringTableReader>.instance.GetItem(m_ControlSwitch ? "au_one" : "au_three"), Singleton<StringTableReader>.instance.GetItem("mode_1"));
        if (_keys != null)
        {
            for (int i = 0; i < _keys.Length; i++)
            {
                if (m_ControlSwitch && _keys[i].keyType == AUKeyTypeEnum.DOWN)
                {
                    _keys[i].thego.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
                }
                else
                {
                    _keys[i].thego.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                }
            }
        }
    }
    /// <summary>
    /// On press, reports the beat to the core and spawns a beat particle at the beat button. A
    /// release does nothing.
    /// </summary>
    private void BeatDown(GameObject go, bool state)
    {
        if (_auCore == null)
        {
            return;
        }
        if (state)
        {//按键开始
            _auCore.onKeySpace2();
            _pool.Spawn(this.beatKeyParticlePrefab.transform, this.beat.transform.position,
                        Quaternion.identity, this.keyContainer.transform, 0);
        }
    }

    private void HitUp(GameObject go, bool state)
    {
        if (_auCore == null)
        {
            return;
        }

        // During teaching, direction presses count only while all three first-layout buttons are
        // active; see DirectionKeyEnabled.
        if (_auCore.IsTeaching && !DirectionKeyEnabled)
        {
            return;
        }

        if (state)
        {//按键开始
            _auCore.onHitKeyDown(AUKeyTypeEnum.UP);
            // The hit particle appears on the button of whichever layout is currently shown.
            _pool.Spawn(this.hitKeyPrefab.transform, m_ControlSwitch ? this.hitUp2.transform.position : this.hitUp.transform.position,
                        Quaternion.identity, this.keyContainer.transform, 0);
        }
    }

    private void HitLeft(GameObject go, bool state)
    {
        if (_auCore == null)
        {
            return;
        }
        if (_auCore.IsTeaching && !DirectionKeyEnabled)
        {
            return;
        }

        if (state)
        {//按键开始
            _auCore.onHitKeyDown(AUKeyTypeEnum.LEFT);
            _pool.Spawn(this.hitKeyPrefab.transform, m_ControlSwitch ? this.hitLeft2.transform.position : this.hitLeft.transform.position,
                        Quaternion.identity, this.keyContainer.transform, 0);
        }
    }

    private void HitDown(GameObject go, bool state)
    {
        if (_auCore == null)
        {
            return;
        }
        if (_auCore.IsTeaching && !DirectionKeyEnabled)
        {
            return;
        }

        if (state)
        {//按键开始
            _auCore.onHitKeyDown(AUKeyTypeEnum.DOWN);
            _pool.Spawn(this.hitKeyPrefab.transform, m_ControlSwitch ? this.hitDown2.transform.position : this.hitDown.transform.position,
                        Quaternion.identity, this.keyContainer.transform, 0);
        }
    }

    /// <summary>
    /// Gets the shared spawn pool named "AUGamePrefabs" and registers each prefab used by this
    /// panel. A prefab is registered only if the pool does not already hold it, so opening the
    /// panel again adds no duplicates. With limitInstances and limitFIFO set, the oldest active
    /// instance is reused once limitAmount instances exist.
    /// </summary>
    private void InitPools()
    {
        _pool = SingletonBehaviour<PoolAdmin>.instance.FetchSpawnPool("AUGamePrefabs");
        _pool.dontReparent = true;
        _pool.group.localPosition = new Vector3(1,0,0);
        _pool.group.localRotation = Quaternion.identity;

        if(_pool.GetPrefab(this.flashKeyParticlePrefab.transform) == null)
        {
            var poolFlashKeyParticlePrefab = new PrefabPool(this.flashKeyParticlePrefab.transform);
            poolFlashKeyParticlePrefab.preloadAmount = 2;
            poolFlashKeyParticlePrefab.cullDespawned = false;
            poolFlashKeyParticlePrefab.cullAbove = 11;
            poolFlashKeyParticlePrefab.cullDelay = 1;
            poolFlashKeyParticlePrefab.limitInstances = true;
            poolFlashKeyParticlePrefab.limitAmount = 11;
            poolFlashKeyParticlePrefab.limitFIFO = true;

            _pool.CreatePrefabPool(poolFlashKeyParticlePrefab);
        }

        // Each streak effect may have only one instance at a time, so a new spawn takes over the
        // previous one.
        for(int i=0;i<allPrefabs.Length;i++)
        {
            if(_pool.GetPrefab(this.allPrefabs[i].transform) == null)
            {
                PrefabPool allPrefabPool = new PrefabPool(this.allPrefabs[i].transform);
                allPrefabPool.preloadAmount = 1;
                allPrefabPool.cullDespawned = false;
                allPrefabPool.cullAbove = 0;
                allPrefabPool.cullDelay = 1;
                allPrefabPool.limitInstances = true;
                allPrefabPool.limitAmount = 1;
                allPrefabPool.limitFIFO = true;

                _pool.CreatePrefabPool(allPrefabPool);
            }
        }

        for(int i=0;i<this.keySuccessParticlePrefabs.Length;i++)
        {
            if(_pool.GetPrefab(this.keySuccessParticlePrefabs[i].transform) == null)
            {
                PrefabPool keySuccessParticlePrefabPool = new PrefabPool(this.keySuccessParticlePrefabs[i].transform);
                keySuccessParticlePrefabPool.preloadAmount = 2;
                keySuccessParticlePrefabPool.cullDespawned = false;
                keySuccessParticlePrefabPool.cullAbove = 11;
                keySuccessParticlePrefabPool.cullDelay = 1;
                keySuccessParticlePrefabPool.limitInstances = true;
                keySuccessParticlePrefabPool.limitAmount = 11;
                keySuccessParticlePrefabPool.limitFIFO = true;

                _pool.CreatePrefabPool(keySuccessParticlePrefabPool);
            }
        }

        if(_pool.GetPrefab(this.KeyUI.transform) == null)
        {
            var poolKeyUIPrefab = new PrefabPool(this.KeyUI.transform);
            poolKeyUIPrefab.preloadAmount = 2;
            poolKeyUIPrefab.cullDespawned = false;
            poolKeyUIPrefab.cullAbove = 7;
            poolKeyUIPrefab.cullDelay = 1;
            poolKeyUIPrefab.limitInstances = true;
            poolKeyUIPrefab.limitAmount = 10;
            poolKeyUIPrefab.limitFIFO = true;
            _pool.CreatePrefabPool(poolKeyUIPrefab);
        }

        if(_pool.GetPrefab(this.beatKeyParticlePrefab.transform) == null)
        {
            var poolbeatKeyParticlePrefab = new PrefabPool(this.beatKeyParticlePrefab.transform);
            poolbeatKeyParticlePrefab.preloadAmount = 3;
            poolbeatKeyParticlePrefab.cullDespawned = false;
            poolbeatKeyParticlePrefab.cullAbove = 3;
            poolbeatKeyParticlePrefab.cullDelay = 1;
            poolbeatKeyParticlePrefab.limitInstances = true;
            poolbeatKeyParticlePrefab.limitAmount = 3;
            poolbeatKeyParticlePrefab.limitFIFO = true;
            _pool.CreatePrefabPool(poolbeatKeyParticlePrefab);
        }
        if(_pool.GetPrefab(this.hitKeyPrefab.transform) == null)
        {
            var poolhitKeyPrefab = new PrefabPool(this.hitKeyPrefab.transform);
            poolhitKeyPrefab.preloadAmount = 3;
            poolhitKeyPrefab.cullDespawned = false;
            poolhitKeyPrefab.cullAbove = 3;
            poolhitKeyPrefab.cullDelay = 1;
            poolhitKeyPrefab.limitInstances = true;
            poolhitKeyPrefab.limitAmount = 3;
            poolhitKeyPrefab.limitFIFO = true;
            _pool.CreatePrefabPool(poolhitKeyPrefab);
        }
    }

    /// <summary>
    /// Undoes InitPools by removing every prefab pool it may have created. It reads the prefab
    /// fields, so it has to run before OnDestroy sets them to null.
    /// </summary>
    private void RecyclingPools()
    {
        for(int i=0;i<allPrefabs.Length;i++)
        {
            _pool.RemovePrefabPool(this.allPrefabs[i].transform);
        }
        for(int i=0;i < keySuccessParticlePrefabs.Length;i++)
        {
            _pool.RemovePrefabPool(this.keySuccessParticlePrefabs[i].transform);
        }
        _pool.RemovePrefabPool(this.flashKeyParticlePrefab.transform);
        _pool.RemovePrefabPool(this.KeyUI.transform);
        _pool.RemovePrefabPool(this.beatKeyParticlePrefab.transform);
        _pool.RemovePrefabPool(this.hitKeyPrefab.transform);

        _pool.DeAllReParent();
    }

    /// <summary>
    /// True shows these objects and false hides them.
    /// </summary>
    public void show(bool value)
    {
        this.runningBall.SetActive(value);
        this.keyContainer.SetActive(value);
        this.keyArea.SetActive(value);
        this.showtimeUI.SetActive(value);
        this.readyGoAnim.SetActive(value);
    }

    public void setCore(AuNewMainCore core)
    {
        this._auCore = core;
    }

    public void setCore(AuMainCore core)
    {
        this._auCore = core;
    }

    /// <summary>
    /// Registers this panel and its InteractController with the manager. Outside teaching, it shows
    /// the mode switch and loads the saved mode. _auCore must already be set.
    /// </summary>
    public void AuStart()
    {
        SingletonMonoBehaviour<AuNewBelroraManager>.instance.setIView(this, _ic);

        switchHit.SetActive(!_auCore.IsTeaching && !_auCore.IsTeachGuide);

        if (!_auCore.IsTeaching && !_auCore.IsTeachGuide )
        {
            m_ControlSwitch = GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_UI_AU);
            RefreshControlSwitch();
        }
    }

    /// <summary>
    /// Drives the core at the physics rate. This stops once hide sets _auCore to null.
    /// </summary>
    void FixedUpdate()
    {
        if (_auCore == null)
        {
            return;
        }
        _auCore.update();
    }

    void hideTrail()
    {
        trailObject.gameObject.SetActive(false);
    }


    public void layout(RoundCollector rounds)
    {
        layout(rounds.bpm, rounds.showtimeKeyCount, rounds.currentRound);
    }

    /// <summary>
    /// Rebuilds the key row for a round. The keyArea fade lasts 60 / bpm seconds, so bpm 90 gives
    /// about 0.67 s. For a normal round, keys sit 60 units apart and the row is centred using
    /// wcount = 60 × length. Other round types only replay the container fade, and after clear
    /// their _keys stays null.
    /// </summary>
    public void layout(int bpm, int showtimeKeyCount, AuRound currentRound)
    {
        this._bpm = bpm;

        TweenAlpha alpha = keyArea.GetComponent<TweenAlpha>();

        alpha.duration = (_bigKeyBallWidth / _bpm);

        // Despawns the previous round's keys before new ones are spawned into the same container.
        clear();

        showBall.SetActive(false);

        btns.SetActive(true);

        switchHit.SetActive(!_auCore.IsTeaching && !_auCore.IsTeachGuide);

        _bShowTimeRound = false;

        if (currentRound.type == AURoundTypeEnum.NORMAL_ROUND)
        {
            this.keyContainer.transform.localScale = new Vector3(1, 1, 1);

            int i = 0;
            this.iLevel = currentRound.length;
            _bShowTimeRound = (this.iLevel == showtimeKeyCount);

            _keys = new AUKeyUI[this.iLevel];

            int wcount = 60 * iLevel;
            for (i = 0; i < iLevel; i++)
            {
                AuKey key = currentRound.getKeyByIndex(i);
                int type = ((int)key.type - 1);
                // A skipped key leaves _keys[i] null. clear tolerates this.
                if (type < _skinsNames.Length)
                {
                    var tt = _pool.Spawn(this.KeyUI.transform,Vector3.zero,Quaternion.identity,this.keyContainer.transform, 0);
                    tt.localPosition = new Vector3((i) * _bigKeyBallWidth, 0f, 0f);
                    tt.gameObject.name = "key name = " + i;
                    _keys[i] = new AUKeyUI(tt.gameObject,key.type);

                    // Reset the new key to its unfinished sprite, because pooled key objects are
                    // reused.
                    _keys[i].changeKeyWay(key.type);
                    if (m_ControlSwitch && key.type == AUKeyTypeEnum.DOWN)
                    {
                        tt.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
                    }
                    else
                    {
                        tt.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    }

                    if (_bShowTimeRound)
                    {
                        _keys[i].changeState(false, key.type);
                    }
                    else
                    {
                        _keys[i].changeState(false, key.type);
                    }
                }
            }

            // Integer division of wcount. For 5 keys: wcount = 300, and x = -55 - 150 + 30 = -175.
            // The background width is 300 + 35 = 335.
            this.keyContainer.transform.localPosition = new Vector3(-55 - wcount / 2 + 30f, -90f, 0f);

            // The combo sprite name follows the key count; 5 keys give "combo_5".
            levelValue.spriteName = "combo_" + this.iLevel;
            levelTag.spriteName = "level";
            levelTag.MakePixelPerfect();
            this.levelValue.gameObject.SetActive(true);

            bigBG.width = wcount + 35;
            this._FadeLevel.resetOnPlay = true;
            this._FadeLevel.Play(true);
        }

        this.FadeRunningContainer.resetOnPlay = true;
        // Plays the container fade in reverse at the start of a round. A successful hitResults
        // plays it forward.
        this.FadeRunningContainer.Play(false);
        this.bigBG.gameObject.SetActive(true);


    }

    /// <summary>
    /// Moves the running ball along the bar as time runs out. With time 3 and total 4, cur = 0.25
    /// and x = 58; with time 0, x reaches the full 232.
    /// </summary>
    public void leftTimeProcess(float time, float total)
    {
        //计算移动比例
        float cur = 1.0f - time / total;    //0.0~1.0
        float posX = _barWidth * cur;
        runningBall.transform.localPosition = new Vector3(posX, -1f, 0f);
    }

    /// <summary>
    /// Despawns every laid-out key and its flash effect, skips null entries, and drops the array.
    /// Calling it again, or when no keys exist, does nothing.
    /// </summary>
    public void clear()
    {
        if (_keys == null)
        {
            return;
        }
        for (int i = 0; i < _keys.Length; i++)
        {
            if (_keys[i] == null)
            {
                continue;
            }

            _pool.Despawn(_keys[i].thego.transform);
            if (_keys[i]._FlashKeyEffect != null)
            {
                _pool.Despawn(_keys[i]._FlashKeyEffect);
            }
        }
        _keys = null;
    }

    /// <summary>
    /// Only the DONE state is handled, and an index outside the current row is ignored. The key is
    /// shown green with its tween and sound, and the spawned flash is stored on the key so that
    /// clear can despawn it.
    /// </summary>
    public void setKeyState(int index, KEYState state, AUKeyTypeEnum ate, System.Object sample)
    {
        if (state == KEYState.DONE && _keys != null)
        {
            if (index < 0 || index >= _keys.Length)
            {
                return;
            }

            _keys[index].thego.transform.localScale = new Vector3(1, 1, 1);
            UIPlayTween playTween = _keys[index].thego.GetComponent<UIPlayTween>();
            playTween.Play(true);
            playSound(SoundEffectEnum.KEY_DONE);

            if (_bShowTimeRound)
            {
                _keys[index].changeState(true, ate);
            }
            else
            {
                _keys[index].changeState(true, ate);
            }

            _keys[index]._FlashKeyEffect = _pool.Spawn(this.flashKeyParticlePrefab.transform,
                        _keys[index].thego.transform.position,
                                       Quaternion.identity, this.keyContainer.transform, 0);
        }
    }

    /// <summary>
    /// Returns every laid-out key to its unfinished sprite and hides any flash effect on it.
    /// </summary>
    public void keyReset()
    {
        if (_keys != null)
        {
            int i = 0;
            int count = _keys.Length;
            for (i = 0; i < count; i++)
            {
                if (_bShowTimeRound)
                {
                    _keys[i].changeState(false, _keys[i].keyType);
                }
                else
                {
                    _keys[i].changeState(false, _keys[i].keyType);
                }
            }
        }
    }

    /// <summary>
    /// Plays the feedback for a whole round. MISS and NONE skip the per-key success particles and
    /// the container fade. The combo counts up on every call and drops to zero on MISS. PERFECT
    /// results add to the streak, which picks the sound and the effect. Any result other than MISS
    /// clears the keys and hides the buttons. On MISS the keys stay, so Miss can animate them
    /// before clearing.
    /// </summary>
    public void hitResults(RoundHitState state, AuRound round, float leftTime)
    {


        if (state != RoundHitState.MISS && state != RoundHitState.NONE)
        {
            // Read before the streak counts up below. On a third PERFECT in a row,
            // _perfectShowCount is still 2 here, so the key particles use index 1, while the sound
            // and the big effect below use 3 and index 2.
            int perfectEffectIndex = Mathf.Clamp(this._perfectShowCount - 1, 0, 4);
            
            try
            {
                if(this._keys != null)
                {
                    for (int i = 0; i < _keys.Length; i++)
                    {
                        _keys[i]._HitSuccessEffect = _pool.Spawn(this.keySuccessParticlePrefabs[perfectEffectIndex].transform, _keys[i].thego.transform.position,
                                Quaternion.identity, this.keyContainer.transform, 1);
                    }
                }
            }
            catch(MissingReferenceException es)
            {
                DebugerLog.LogWarning("missing:"+es.Message);
            }


            this._showBallPlayTween.resetOnPlay = true;
            this.FadeRunningContainer.Play(true);
            this.bigBG.gameObject.SetActive(false);
        }

        _comboCount++;
        ShowShowBall();
        if (state == RoundHitState.PERFECT)
        {
            if (this._perfectCount >= 5)
            {
                this._perfectCount = 0;
            }
            this._perfectShowCount++;
            switch(_perfectShowCount)
            {
            case 1:
                playSound(SoundEffectEnum.PERFECT_1);
                break;
            case 2:
                playSound(SoundEffectEnum.PERFECT_2);
                break;
            case 3:
                playSound(SoundEffectEnum.PERFECT_3);
                break;
            case 4:
                playSound(SoundEffectEnum.PERFECT_4);
                break;
            default:
                playSound(SoundEffectEnum.PERFECT_5);
                break;
            }
            
            _perfectCount++;
            // Clamped so that streaks of five or more keep using index 4.
            int perfectEffectIndex = Mathf.Clamp(this._perfectShowCount - 1, 0, 4);
            var go = _pool.Spawn(this.allPrefabs[perfectEffectIndex].transform, Vector3.zero, Quaternion.identity,
                                 this.liziContainer.transform, 1);
            // The pool does not reparent, so the parent, position and scale are set here to place
            // the effect at the container's origin.
            go.transform.parent = this.liziContainer.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
        }
        else if (state == RoundHitState.GREAT)
        {
            playSound(SoundEffectEnum.GREAT);
        }
        else if (state == RoundHitState.GOOD)
        {
            playSound(SoundEffectEnum.GOOD);
        }
        else if (state == RoundHitState.MISS)
        {
            _comboCount = 0;
            playSound(SoundEffectEnum.MISS);
        }
        if (state != RoundHitState.PERFECT)
        {
            this._perfectCount = 0;
            this._perfectShowCount = 0;
        }

        if (state != RoundHitState.MISS)
        {
            clear();
            btns.SetActive(false);
            switchHit.SetActive(false);
        }
    }

    #region 爆粒子
    /// <summary>
    /// Starts the burst animation at the running ball's current position.
    /// </summary>
    public void ShowShowBall()
    {
        showBall.SetActive(true);
        showBall.transform.localPosition = this.runningBall.transform.localPosition;

        this._showBallPlayTween.resetOnPlay = true;
        this._showBallPlayTween.Play(true);


    }
    #endregion

    public void RunRunningBall()
    {
        this.runningBall.SetActive(true);

        this.RunningBallRunningTween.resetOnPlay = true;
        this.RunningBallRunningTween.Play(true);

        // Returns hitLeft's TweenAlpha to its start value and stops it, so the button begins each
        // run at the same alpha.
        TweenAlpha hitLeftAlpha = this.hitLeft.GetComponent<TweenAlpha>();
        hitLeftAlpha.ResetToBeginning();
        hitLeftAlpha.value = hitLeftAlpha.from;
        hitLeftAlpha.enabled = false;
    }

    public void RunRunningBallToEnd()
    {
        this.runningBall.SetActive(true);

        this.RunningBallRunningTweenToEnd.resetOnPlay = true;
        this.RunningBallRunningTweenToEnd.Play(true);

        EnableBeat();
    }

    /// <summary>
    /// Sounds play only while the panel is shown on screen. Result-type sounds are always passed on
    /// to the result UI together with the current streak, even when no sound plays.
    /// </summary>
    public void playSound(SoundEffectEnum value)
    {
        if (value == SoundEffectEnum.SWIPE)
        {
            if (ShowInScreen)
            {
                _fingerAc.Play();
                SingletonBehaviour<AudioManager>.instance.BelroRaEffect(_fingerAc, _audioClips[(int)value]);
            }

        }
        else if (ShowInScreen)
        {
            SingletonBehaviour<AudioManager>.instance.BelroRaEffect(_effectAc, _audioClips[(int)value]);
        }
        if (value == SoundEffectEnum.PERFECT_1 ||
            value == SoundEffectEnum.PERFECT_2 ||
            value == SoundEffectEnum.PERFECT_3 ||
            value == SoundEffectEnum.PERFECT_4 ||
            value == SoundEffectEnum.PERFECT_5 ||
            value == SoundEffectEnum.GREAT ||
            value == SoundEffectEnum.GOOD ||
            value == SoundEffectEnum.MISS)
        {
            resultUIController.showReslut(value, this._perfectShowCount);
        }

    }

    public void Miss()
    {
        MissEffect effect = keyContainer.GetComponent<MissEffect>();
        effect.play();

        // Invoke finds the method by its name, so renaming clear would silently stop this delayed
        // cleanup. The 0.5 s delay leaves time for the miss effect.
        Invoke("clear", 0.5f);

    }

    /// <summary>
    /// count is in milliseconds; 500 shows the UI after 0.5 s. Invoke uses the method name.
    /// </summary>
    public void showFirstUI(float count)
    {
        Invoke("shouFirst", count / 1000);
    }

    /// <summary>
    /// Reveals the game UI and restarts the camera's UIPlayTween, if the camera has one.
    /// </summary>
    private void shouFirst()
    {
        uiContainer.SetActive(true);

        UIPlayTween playtween = gameMainCamera.GetComponent<UIPlayTween>();
        if (playtween != null)
        {
            playtween.resetOnPlay = true;
            playtween.Play(true);
            DebugerLog.Log(" playtween.resetOnPlay = true; playtween.resetOnPlay = true; playtween.resetOnPlay = true;");
        }
    }

    public void ready(float count)
    {
        Invoke("showReady", count / 1000);
    }

    private void showReady()
    {
        SingletonMonoBehaviour<AuBelroraManager>.instance.RealReadyGo();
    }

    /// <summary>
    /// Moves the panel to x = 1000 while the manager runs show-time. showTimeOverHandler moves it
    /// back to the origin.
    /// </summary>
    public void showtime(int time)
    {
        SingletonMonoBehaviour<AuBelroraManager>.instance.RealShowTime(true);
        gameObject.transform.position = new Vector3(1000f, 0f, 0f);




    }

    public void showTimeOverHandler()
    {
        gameObject.transform.position = new Vector3(0f, 0f, 0f);
        SingletonMonoBehaviour<AuBelroraManager>.instance.RealShowTime(false);
    }



    /// <summary>
    /// Setting the core to null stops FixedUpdate and makes the input handlers return early.
    /// </summary>
    public void hide()
    {
        main_ui.SetActive(false);
        _auCore = null;
    }

    /// <summary>
    /// Used for the keyArea fade until layout sets the round's bpm.
    /// </summary>
    private int _bpm = 90;

    public void time(float value)
    {
    }


    /// <summary>
    /// Pools are removed first, because RecyclingPools reads the prefab fields cleared below.
    /// </summary>
    void OnDestroy()
    {
        RecyclingPools();

        flashKeyParticlePrefab = null;
        p1 = null;
        p2 = null;
        p3 = null;
        p4 = null;
        p5 = null;
        great = null;
        good = null;
        miss = null;
        key_done = null;
        swipe = null;
        KeyUI = null;
        showBall = null;
        main_ui = null;
        runningBall = null;
        keyContainer = null;
        keyArea = null;
        showtimeUI = null;
        readyGoAnim = null;
        resultAnim = null;
        trailObject = null;
        _auCore = null;
        _keys = null;
        _showBallPlayTween = null;
        _skinsNames = null;
        _ic = null;
        _audioClips = null;
        _effectAc = null;
        _fingerAc = null;
    }

    public readonly float Teach7Delay = 1.5f;

    /// <summary>
    /// Builds a normal round from up to three keys, skipping any key given as NONE. Each key is a
    /// level-1, non-space normal key that starts in the MISS state.
    /// </summary>
    static AuRound TeachStep(int index, AUKeyTypeEnum key1, AUKeyTypeEnum key2, AUKeyTypeEnum key3)
    {
        var step = new AuRound();
        step.index = 1;
        step.roundTime = 0;
        step.state = RoundHitState.MISS;
        step.type = AURoundTypeEnum.NORMAL_ROUND;
        if (key1 != AUKeyTypeEnum.NONE)
        {
            var key = new AuKey(0);
            key.state = RoundHitState.MISS;
            key.isSpance = false;
            key.keysource = RALSAVO.KeyInfo.Normal;
            step.addKey(key, key1, KeyLevelEnum.LEVEL_1);
        }
        if (key2 != AUKeyTypeEnum.NONE)
        {
            var key = new AuKey(0);
            key.state = RoundHitState.MISS;
            key.isSpance = false;
            key.keysource = RALSAVO.KeyInfo.Normal;
            step.addKey(key, key2, KeyLevelEnum.LEVEL_1);
        }
        if (key3 != AUKeyTypeEnum.NONE)
        {
            var key = new AuKey(0);
            key.state = RoundHitState.MISS;
            key.isSpance = false;
            key.keysource = RALSAVO.KeyInfo.Normal;
            step.addKey(key, key3, KeyLevelEnum.LEVEL_1);
        }
        return step;
    }

    /// <summary>
    /// Writes the built round over the manager core's first round, sets the core's round state back
    /// to NONE, lays the round out and shows the UI with no delay.
    /// </summary>
    public void ShowTeachRound(int index, AUKeyTypeEnum key1, AUKeyTypeEnum key2, AUKeyTypeEnum key3)
    {
        var rounds = SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.rounds;
        var step = TeachStep(index, key1, key2, key3);
        rounds.rounds[0] = step;

        SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.currentRoundState = RoundHitState.NONE;
        layout(rounds.bpm,rounds.showtimeKeyCount,step);
        showFirstUI(0);
    }

    /// <summary>
    /// 当引导到第七步的时候
    /// </summary>
    public void TeachStep7()
    {
        // Delayed by Teach7Delay seconds. Invoke uses the method name, so RealTeachStep7 must keep
        // that name.
        Invoke("RealTeachStep7", this.Teach7Delay);
    }

    /// <summary>
    /// Shows a three-key round of DOWN, LEFT and UP, starts the to-end run, which also enables the
    /// beat button, reveals the UI and points the guide hand at the DOWN button.
    /// </summary>
    void RealTeachStep7()
    {
        ShowTeachRound(7, AUKeyTypeEnum.DOWN,AUKeyTypeEnum.LEFT,AUKeyTypeEnum.UP);
        RunRunningBallToEnd();
     

        uiContainer.SetActive(true);

        Singleton<AUGuideProxy>.instance.ShowGuideHand(hitDown.transform,0);
        
      
    }

    public void EnableBeat()
    {
        this.beat.SetActive(true);
    }

    public void DisableBeat()
    {
        this.beat.SetActive(false);
    }

    /// <summary>
    /// Tells the manager's core to set its hit state to true with the value 1000 when the to-end
    /// run finishes.
    /// </summary>
    public void OnRunningBallToEndFinished()
    {
        SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.SetHitState(true, 1000);
    }

    /// <summary>
    /// 中间的进度条结束
    /// </summary>
    public void OnRunningBallFinished()
    {
        RunningBallFinishedAction.Invoke();
    }

    /// <summary>
    /// 方向键是否可用
    /// </summary>
    /// <value><c>true</c> if direction key enabled; otherwise, <c>false</c>.</value>
    public bool DirectionKeyEnabled
    {
        get
        {
            // Uses activeInHierarchy, so this is also false whenever a parent such as hitRoot is
            // inactive. Only the first-layout buttons are checked or changed.
            return hitLeft.activeInHierarchy && hitDown.activeInHierarchy && hitUp.activeInHierarchy;
        }
        set
        {
            hitLeft.SetActive(value);
            hitDown.SetActive(value);
            hitUp.SetActive(value);
        }
    }
}

/// <summary>
/// Wraps one spawned key object and switches its "auKeyBg" child sprite between the coloured
/// unfinished look and the green finished look. It also holds the effects spawned on that key.
/// </summary>
public class AUKeyUI
{
    public AUKeyTypeEnum keyType;

    public GameObject thego;
    private UISprite _uiBg;

    /// <summary>
    /// Set by hitResults; clear does not despawn it.
    /// </summary>
    public Transform _HitSuccessEffect;
    /// <summary>
    /// Set by setKeyState. clear despawns it, and changeState hides it when the key is reset.
    /// </summary>
    public Transform _FlashKeyEffect;
 
    public AUKeyUI(GameObject go, AUKeyTypeEnum type)
    {
        keyType = type;
        thego = go;
        // The key prefab must have a child named "auKeyBg" with a UISprite. The widget depth is
        // forced to 1 on every reuse.
        _uiBg = GameUtils.FindGameObjectInChildrenByName(go,"auKeyBg").GetComponent<UISprite>();
        UIWidget lw = thego.GetComponent<UIWidget>();
        lw.depth = 1;
    }

    /// <summary>
    /// UP, DOWN and LEFT have coloured sprites; any other type gets an empty sprite name.
    /// </summary>
    public void changeKeyWay(AUKeyTypeEnum key)
    {

        string filename = string.Empty;
        switch (key)
        {
        case AUKeyTypeEnum.UP:
            filename = "blue_up";
            break;

        case AUKeyTypeEnum.DOWN:
            filename = "pink_down";
            break;

        case AUKeyTypeEnum.LEFT:
            filename = "yellow_left";
            break;
        }
        _uiBg.spriteName = filename;
    }

    public void changeState(bool isDone, AUKeyTypeEnum key)
    {
        // Done keys get the green sprite for their direction. Unfinished keys go back to their
        // coloured sprite through changeKeyWay.
        if (isDone)
        {
            string filename = string.Empty;
            switch (key)
            {
            case AUKeyTypeEnum.UP:
                filename = "green_up";
                break;
            case AUKeyTypeEnum.DOWN:
                filename = "green_down";
                break;
            case AUKeyTypeEnum.LEFT:
                filename = "green_left";
                break;
            }
            _uiBg.spriteName = filename;
        }
        else
        {
            changeKeyWay(key);
        }

        //为了优化性能把动画移出来
        if (!isDone && this._FlashKeyEffect != null)
        {
            this._FlashKeyEffect.gameObject.SetActive(false);
        }
    }
}
