/*
 * Drives the newer settings dialog. Awake attaches NGUI listeners to every toggle and button.
 * Start runs Init to copy stored GameSetting values into the toggles, and InitView fills the
 * quality group, sound switches and sliders from GameSetting and PlayerPrefs, then attaches slider
 * callbacks. After that, each user action flows through one handler into a GameSetting,
 * AudioManager, PreLoadManager or cache-clearing call, and each handler writes its change as soon
 * as it fires. Radio-style groups use onSelect and act only when a toggle becomes selected, while
 * independent switches use onClick and read the toggle's current value; destroying the panel
 * applies the stored graphics level again.
 */
using System.Collections;
using RALSAVO;
using UnityEngine;
using System;

public class GameSetNewPanel : BaseDialogPanel
{
    /// <summary>
    /// Switches wired to OnClick; of these only highRaffh does anything, and only in a debug build.
    /// </summary>
    public UIToggle receivepower;
    public UIToggle chat;
    public UIToggle fullenergy;
    public UIToggle highRaffh;
    public UIToggle social;
    public UIToggle arena;

    /// <summary>
    /// Extra graphics switches wired to OnRecommendedClick, each writing one or more custom
    /// settings from its own value.
    /// </summary>
    public UIToggle ClothingFlap;
    public UIToggle FullscreenEffects;
    public UIToggle Shadow;
    public UIToggle QualityHand;
    public UIToggle ReflectionEffect;
    public UIToggle HidoRnament;

    /// <summary>
    /// Quality radio group that OnSelect, Init and InitView map to graphics levels 0, 1, 2 and 3 in
    /// this order.
    /// </summary>
    public UIToggle smoothly;
    public UIToggle best;
    public UIToggle high;
    public UIToggle recommended;

    /// <summary>
    /// Each switch pairs with the slider and gray widget of the same row, and the switch's value
    /// decides whether that widget is grayed.
    /// </summary>
    public UIToggle soundTog;
    public UIToggle musicTog;
    public UIToggle hitSoungTog;
    public UISlider soundBar;
    public UISlider musicBar;
    public UISlider hitSoungBar;
    public UIGrayWidget MusicGray;
    public UIGrayWidget SoundGray;
    public UIGrayWidget HitSoundGray;

    /// <summary>
    /// Table re-laid out in Start and through ChangeTabel.
    /// </summary>
    public UITable m_table;

    //音频_游戏设置_新
    public UIToggle Au_norma;
    public UIToggle Au_speed;
    //节奏_游戏设置_新
    public UIToggle rhythm_norma;
    /// <summary>
    /// With rhythm_norma this forms one pair over Setting_GamePlay_Speed_Taiko: normal maps to
    /// false and speed to true.
    /// </summary>
    public UIToggle rhythm_speed;

    //场景_游戏设置_新
    public UIToggle Close_sence;
    /// <summary>
    /// Each scene switch writes its own in-game setting from its value in OnSenceSet.
    /// </summary>
    public UIToggle Close_team;
    public UIToggle Close_effect;
    public UIToggle Lock_camera;

    /// <summary>
    /// Clicking it starts loading the Total package, and Awake grays it when that package is
    /// already present.
    /// </summary>
    public GameObject BtndownLoad;
    //音频
    public UIToggle Au_Three_means;
    /// <summary>
    /// Au_Three_means maps Setting_GamePlay_UI_AU to true and Au_The_thumb maps it to false.
    /// </summary>
    public UIToggle Au_The_thumb;
    //节奏
    public UIToggle rhythm_Left;
    /// <summary>
    /// rhythm_Right maps Setting_GamePlay_UI_Taiko to true and rhythm_Left maps it to false.
    /// </summary>
    public UIToggle rhythm_Right;
    //清除缓存
    public GameObject Clearfile;

    /// <summary>
    /// Every texture in this array gets the same image path in Awake.
    /// </summary>
    public UITexture[] texture;
    /// <summary>
    /// Clicking it raises Action_GameBeatPointSet.
    /// </summary>
    public GameObject BeatPointSet;

    /// <summary>
    /// Every serialized reference used here is dereferenced without a null check, so each must be
    /// assigned on the prefab.
    /// </summary>
    protected override void Awake()
    {

        UIEventListener.Get(BtndownLoad.gameObject).onClick = DownLoad;

        //---音符显示方式
        UIEventListener.Get(Au_norma.gameObject).onSelect = OnplayModeSet;
        // Note-display toggles use onSelect, so OnplayModeSet receives the selection state and
        // writes only when it is true.
        UIEventListener.Get(Au_speed.gameObject).onSelect = OnplayModeSet;

        UIEventListener.Get(rhythm_norma.gameObject).onSelect = OnplayModeSet;
        UIEventListener.Get(rhythm_speed.gameObject).onSelect = OnplayModeSet;

        UIEventListener.Get(Au_The_thumb.gameObject).onSelect = OnplayModeSet;
        UIEventListener.Get(rhythm_Left.gameObject).onSelect = OnplayModeSet;
        UIEventListener.Get(rhythm_Right.gameObject).onSelect = OnplayModeSet;
        UIEventListener.Get(Au_Three_means.gameObject).onSelect = OnplayModeSet;
        //--场景
        UIEventListener.Get(Close_sence.gameObject).onClick = OnSenceSet;
        // Scene switches are independent of one another, so they use onClick and OnSenceSet reads
        // the clicked toggle's current value.
        UIEventListener.Get(Close_team.gameObject).onClick = OnSenceSet;
        UIEventListener.Get(Close_effect.gameObject).onClick = OnSenceSet;
        UIEventListener.Get(Lock_camera.gameObject).onClick = OnSenceSet;

        //--画质
        UIEventListener.Get(smoothly.gameObject).onSelect = OnSelect;
        UIEventListener.Get(best.gameObject).onSelect = OnSelect;
        UIEventListener.Get(high.gameObject).onSelect = OnSelect;
        UIEventListener.Get(recommended.gameObject).onSelect = OnSelect;

        UIEventListener.Get(receivepower.gameObject).onClick = OnClick;
        UIEventListener.Get(chat.gameObject).onClick = OnClick;
        UIEventListener.Get(fullenergy.gameObject).onClick = OnClick;
        UIEventListener.Get(highRaffh.gameObject).onClick = OnClick;
        UIEventListener.Get(arena.gameObject).onClick = OnClick;
        UIEventListener.Get(social.gameObject).onClick = OnClick;

        UIEventListener.Get(ClothingFlap.gameObject).onClick = OnRecommendedClick;
        UIEventListener.Get(FullscreenEffects.gameObject).onClick = OnRecommendedClick;
        UIEventListener.Get(Shadow.gameObject).onClick = OnRecommendedClick;
        UIEventListener.Get(QualityHand.gameObject).onClick = OnRecommendedClick;
        UIEventListener.Get(HidoRnament.gameObject).onClick = OnRecommendedClick;
        UIEventListener.Get(ReflectionEffect.gameObject).onClick = OnRecommendedClick;
        // Sound, music and hit-sound switches each have their own handler so the matching gray
        // widget and AudioManager call stay together.
        UIEventListener.Get(soundTog.gameObject).onClick = OnSoundTog;
        UIEventListener.Get(musicTog.gameObject).onClick = OnMusicTog;
        UIEventListener.Get(hitSoungTog.gameObject).onClick = OnBelroRaSoundTog;
        UIEventListener.Get(BeatPointSet).onClick = GameBeatPointSet;
        UIEventListener.Get(Clearfile).onClick = ClearFile;
        //已下载不可点击
        if (SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Total))
        {
            // Only the gray look is set here; DownLoad stays attached to the button.
            UIGrayWidget.Get(BtndownLoad).Gray = true;
        }

        foreach (UITexture t in texture)
        {
            // The true flag is passed with the same path for each texture.
            UISetUITexturePath.Get(t.gameObject).SetPath("Icon/activity/gameset", true);
        }
    }

    /// <summary>
    /// Asks PreLoadManager to load the Total package, whichever object was clicked.
    /// </summary>
    private void DownLoad(GameObject go)
    {
        SingletonMonoBehaviour<PreLoadManager>.instance.LoadPackage(MultiExternalPackage.Total);
    }

    private void ClearFile(GameObject go)
    {
        // Clearing happens only inside the callback, once the message box reports a result.
        Singleton<MessageBoxManager>.instance.ShowMessageBox(
            Singleton<StringTableReader>.instance.GetItem("GameSet1"),
            Singleton<StringTableReader>.instance.GetItem("GameSet2"),
            UIPath.MessageBox,
            (result) =>
            {
                // Cancel or any other non-OK result skips every clear.
                if (result == MessageBoxManager.Result.OK)
                {
                    // 删除所有录音缓冲数据
                    SingletonMonoBehaviour<ChatManager>.instance.ClearRecordCache();
                    // 删除 COS 相关, 包括聊天下载下来的图片, 语音;
                    COSManager.clearCache();
                    // 图片分享保存的图片;
                    PhotoManager.clearCache();
                    // 游戏内截图;
                    TakeScreenShot.clearCache();
                }
            },
            MessageBoxManager.Style.CancleAndOK);
    }

    /// <summary>
    /// 游戏玩法音部分的
    /// </summary>
    /// <param name="go"></param>
    /// <param name="state"></param>
    private void OnplayModeSet(GameObject go, bool state)
    {
        // Events with state false are dropped, so only the newly chosen toggle of a pair writes
        // its setting.
        if (state)
        {
            if (go == Au_norma.gameObject)
            {
            }
            else if (go == Au_speed.gameObject)
            {
            }
            else if (go == rhythm_norma.gameObject)
            {
                // rhythm_norma writes false and rhythm_speed writes true to the same flag; Init
                // sets rhythm_norma from the negated flag so the pair shows the stored choice.
                GameSetting.SetGamePlaySpeed(GameSetting.SettingType.Setting_GamePlay_Speed_Taiko, false);
            }
            else if (go == rhythm_speed.gameObject)
            {
                GameSetting.SetGamePlaySpeed(GameSetting.SettingType.Setting_GamePlay_Speed_Taiko, true);
            }
            else if (go == Au_Three_means.gameObject)
            {
                GameSetting.SetGamePlaySpeed(GameSetting.SettingType.Setting_GamePlay_UI_AU, true);      //新的设置。flase不是三面，true是三面
            }
            else if (go == Au_The_thumb.gameObject)
            {
                GameSetting.SetGamePlaySpeed(GameSetting.SettingType.Setting_GamePlay_UI_AU, false);       //新的设置。flase不是三面，true是三面
            }
            else if (go == rhythm_Right.gameObject)
            {
                // Right writes true and Left writes false to the Taiko UI flag, and Init sets the
                // pair from that flag in the same way.
                GameSetting.SetGamePlaySpeed(GameSetting.SettingType.Setting_GamePlay_UI_Taiko, true);
            }
            else if (go == rhythm_Left.gameObject)
            {
                GameSetting.SetGamePlaySpeed(GameSetting.SettingType.Setting_GamePlay_UI_Taiko, false);
            }
        }
    }

    /// <summary>
    ///  游戏玩法场景部分的
    /// </summary>
    /// <param name="go"></param>
    private void OnSenceSet(GameObject go)
    {
        // Each switch writes its own setting from its value. For example, Close_team switched on
        // writes true to Setting_Game_Player, and a sender matching none of the four changes
        // nothing.
        if (go == Close_sence.gameObject)
        {
            GameSetting.SetSettingInGame(GameSetting.SettingType.Setting_Game_Scene, Close_sence.value);
        }
        else if (go == Close_team.gameObject)
        {
            GameSetting.SetSettingInGame(GameSetting.SettingType.Setting_Game_Player, Close_team.value);
        }
        else if (go == Close_effect.gameObject)
        {
            GameSetting.SetSettingInGame(GameSetting.SettingType.Setting_Game_Effect, Close_effect.value);
        }
        else if (go == Lock_camera.gameObject)
        {
            GameSetting.SetSettingInGame(GameSetting.SettingType.Setting_Game_Camera, Lock_camera.value);
        }
    }

    void OnDestroy()
    {
        // On teardown the stored graphics level is read back and applied again with true as the
        // second argument, while OnSelect passes false while the panel is open.
        GameSetting.SetGraphicsLevel(GameSetting.GetGraphicsLevel(), true);
    }

    void Close(GameObject go)
    {
        // Destroys this panel by its UIPath key; the close button gets this handler only from
        // InitView or WaitOnClick.
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GameSetNewPanel, false);
    }

    public void OnValueChangeSound()
    {
        // Called through the slider's onChange, which InitView registers, and hands the slider
        // value straight to GameSetting.
        GameSetting.SetSEVolume(soundBar.value);
    }

    public void OnValueChangeMusic()
    {
        GameSetting.SetBGVolume(musicBar.value);
    }

    public void OnValueChangeBelroRa()
    {
        GameSetting.SetBelroRaSEVolume(hitSoungBar.value);
    }

    void OnSoundTog(GameObject go)
    {
        // The row is grayed when the switch is off, and ToggleSound is called with no argument, so
        // the switch's value is not passed to AudioManager.
        SoundGray.Gray = !soundTog.value;
        SingletonBehaviour<AudioManager>.instance.ToggleSound();
    }

    void OnMusicTog(GameObject go)
    {
        MusicGray.Gray = !musicTog.value;
        SingletonBehaviour<AudioManager>.instance.ToggleMusic();
    }

    void OnBelroRaSoundTog(GameObject go)
    {
        HitSoundGray.Gray = !hitSoungTog.value;
        SingletonBehaviour<AudioManager>.instance.ToggleBelroRaSound();
    }

    /// <summary>
    /// Static event raised by GameBeatPointSet; this class only raises it.
    /// </summary>
    public static event Action Action_GameBeatPointSet;
    /// <summary>
    /// Label text set through Setlbltime.
    /// </summary>
    public UILabel lbltime;

    public void InitView()
    {
        // 初始化画质（只会在第一次进入游戏设置界面时读）
        int level = GameSetting.GetGraphicsLevel();
        // A level outside 0 to 3 leaves all four quality toggles off.
        smoothly.value = (level == 0);
        best.value = (level == 1);
        high.value = (level == 2);
        recommended.value = (level == 3);

        // A missing key reads as 0, so each switch starts on, and any non-zero stored value shows
        // it off.
        soundTog.value = PlayerPrefs.GetInt("soundTog", 0) == 0;
        musicTog.value = PlayerPrefs.GetInt("musicTog", 0) == 0;
        hitSoungTog.value = PlayerPrefs.GetInt("belroRaSoundTog", 0) == 0;

        // Convert.ToSingle turns whatever numeric type the getters return into the slider's float.
        soundBar.value = Convert.ToSingle(GameSetting.GetSEVolume());
        musicBar.value = Convert.ToSingle(GameSetting.GetBGVolume());
        hitSoungBar.value = Convert.ToSingle(GameSetting.GetBelroRaSEVolume());

        SoundGray.Gray = !soundTog.value;
        MusicGray.Gray = !musicTog.value;
        HitSoundGray.Gray = !hitSoungTog.value;

        ChangeTabel();
        // On a first call these callbacks are attached only after the bars are filled, so
        // assigning the stored volumes above does not call the volume setters.
        EventDelegate.Add(soundBar.onChange, OnValueChangeSound);
        EventDelegate.Add(musicBar.onChange, OnValueChangeMusic);
        EventDelegate.Add(hitSoungBar.onChange, OnValueChangeBelroRa);

        // The guide is forced only when the first-time flag is missing and GameSetGuide is not
        // already the current guide; close is then delayed three seconds, otherwise it is wired at
        // once.
        if (!SingletonMonoBehaviour<RoleManager>.instance.HasDataFlag(GameDataFlag.FirstTimeUI_GameSet) &&
            Singleton<GuideProxy>.instance.curType != GuideType.GameSetGuide)
        {
            Singleton<GuideProxy>.instance.ForceGuide(GuideType.GameSetGuide, 2, false);
            StartCoroutine(WaitOnClick());
        }
        else
        {
            UIEventListener.Get(transform.Find("bg/btnclose").gameObject).onClick = Close;
        }
    }

    IEnumerator WaitOnClick()
    {
        // Until this wait ends, the close button has no Close handler from this class.
        yield return StartCoroutine(new WaitForRealSecends(3));
        UIEventListener.Get(transform.Find("bg/btnclose").gameObject).onClick = Close;
    }

    /// <summary>
    /// 点击先后调用
    /// </summary>
    /// <param name="go"></param>
    /// <param name="state"></param>
    void OnSelect(GameObject go, bool state)
    {
        // Deselection events carry false and are dropped, so only a selection writes a level.
        if (!state)
        {
            return;
        }

        if (go == smoothly.gameObject)
        {
            GameSetting.SetGraphicsLevel(0, false);
        }
        else if (go == best.gameObject)
        {
            GameSetting.SetGraphicsLevel(1, false);
        }
        else if (go == high.gameObject)
        {
            GameSetting.SetGraphicsLevel(2, false);
        }
        else if (go == recommended.gameObject)
        {
            GameSetting.SetGraphicsLevel(3, false);
        }
        else
        {
            // Any sender other than the four quality toggles has its name stored under CbSet, the
            // key GameSetPanel also writes.
            PlayerPrefs.SetString("CbSet", go.name);
        }
    }

    public void ChangeTabel()
    {
        // Asks NGUI to lay out the table's children again on its next update.
        m_table.repositionNow = true;
    }

    void OnRecommendedClick(GameObject go)
    {
        if (go == ClothingFlap.gameObject)
        {
            GameSetting.SetCustomSetting(GameSetting.SettingType.Setting_DynamicBone, ClothingFlap.value);
        }
        else if (go == FullscreenEffects.gameObject)
        {
            // One switch drives three settings together, and Init reads back only Setting_Bloom to
            // show its state.
            GameSetting.SetCustomSetting(GameSetting.SettingType.Setting_Bloom, FullscreenEffects.value);
            GameSetting.SetCustomSetting(GameSetting.SettingType.Setting_Sunshafts, FullscreenEffects.value);
            GameSetting.SetCustomSetting(GameSetting.SettingType.Setting_Glow, FullscreenEffects.value);
        }
        else if (go == Shadow.gameObject)
        {
            GameSetting.SetCustomSetting(GameSetting.SettingType.Setting_AvatarShadow, Shadow.value);
        }
        else if (go == QualityHand.gameObject)
        {
            GameSetting.SetCustomSetting(GameSetting.SettingType.Setting_Finger, QualityHand.value);
        }
        else if (go == ReflectionEffect.gameObject)
        {
            GameSetting.SetCustomSetting(GameSetting.SettingType.Setting_Mirror, ReflectionEffect.value);
        }
        else if (go == HidoRnament.gameObject)
        {
            GameSetting.SetCustomSetting(GameSetting.SettingType.Setting_AvatarHideDecoration, HidoRnament.value);
        }
    }

    void OnClick(GameObject go)
    {
        if (go == receivepower.gameObject)
        {
        }
        else if (go == chat.gameObject)
        {
        }
        else if (go == fullenergy.gameObject)
        {
        }
        else if (go == highRaffh.gameObject)
		{
			// Only in a debug build does this switch flip NoticProxy's lock state and fire its
			// event; otherwise the click does nothing here.
			if (UnityEngine.Debug.isDebugBuild)
			{
				Singleton<NoticProxy>.instance._LockState = !Singleton<NoticProxy>.instance._LockState;
				Singleton<NoticProxy>.instance.RespTriggerLockEvent();
			}
        }
        else if (go == social.gameObject)
        {
        }
        else if (go == arena.gameObject)
        {
        }
    }

    void Start()
    {
        // Init fills the toggles first so the table is laid out for their final states.
        Init();
        m_table.repositionNow = true;
    }

    void Init()
    {
        //画质
        int level = GameSetting.GetGraphicsLevel();
        // Each assigned quality toggle is set from the stored level; unassigned ones are
        // skipped.
        if (smoothly)
        {
            smoothly.Set(level == 0);
        }
        if (best)
        {
            best.Set(level == 1);
        }
        if (high)
        {
            high.Set(level == 2);
        }
        if (recommended)
        {
            recommended.Set(level == 3);
        }
        //额外设置
        if (ClothingFlap)
        {
            ClothingFlap.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_DynamicBone));
        }
        if (FullscreenEffects)
        {
            // FullscreenEffects shows Setting_Bloom alone, although OnRecommendedClick writes
            // three settings from it.
            FullscreenEffects.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Bloom));
        }
        if (Shadow)
        {
            Shadow.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_AvatarShadow));
        }
        if (QualityHand)
        {
            QualityHand.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Finger));
        }
        if (ReflectionEffect)
        {
            ReflectionEffect.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Mirror));
        }
        if (HidoRnament)
        {
            HidoRnament.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_AvatarHideDecoration));
        }

        //新的游戏设置
        //音符显示方式
		if (rhythm_norma != null) //小乐
        {
            // Paired toggles take opposite values from one flag. For example, a stored true speed
            // flag turns rhythm_speed on and rhythm_norma off.
            rhythm_norma.Set(!GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_Speed_Taiko));
        }
        if (rhythm_speed)
        {
            rhythm_speed.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_Speed_Taiko));
        }
        if (Au_Three_means)
        {
            Au_Three_means.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_UI_AU));
        }
        if (Au_The_thumb)
        {
            Au_The_thumb.Set(!GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_UI_AU));
        }
        if (rhythm_Right)
        {
            rhythm_Right.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_UI_Taiko));
        }
        if (rhythm_Left)
        {
            rhythm_Left.Set(!GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_GamePlay_UI_Taiko));
        }


        //场景

        if (Close_sence)
        {
            // These four mirror the settings OnSenceSet writes.
            Close_sence.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Game_Scene));
        }
        if (Close_team)
        {
            Close_team.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Game_Player));
        }
        if (Close_effect)
        {
            Close_effect.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Game_Effect));
        }
        if (Lock_camera)
        {
            Lock_camera.Set(GameSetting.GetBooleanSetting(GameSetting.SettingType.Setting_Game_Camera));
        }
    }


    void Update()
    {
    }


    /// <summary>
    /// 游戏设置按键
    /// </summary>
    /// <param name="go"></param>
    void GameBeatPointSet(GameObject go)
    {
        // The clicked object is not passed on, so subscribers get no arguments.
        Action_GameBeatPointSet();
    }

    /// <summary>
    /// 游戏设置按键的时间
    /// </summary>
    /// <param name="time"></param>
	public void Setlbltime(String time)
    {
        // Shows the given text unchanged in lbltime.
        lbltime.text = time;
    }
}
