/*
 * Boots the game and switches between game states. Start registers event handlers and creates the
 * manager objects, runs each InitDataLoaderInterface loader while reporting their combined
 * progress, registers proxy events and then enters DefaultState. A switch goes through
 * WaitForSetState, which builds or reuses a BaseStateChangeControl, quits the old control and
 * waits for the new one's EnterComplete. Only after that wait does it record the state in
 * preStateList and notify GameStateChangeAction listeners. PreEnterState lets a state load ahead
 * of the request; preEnterState, peddingState and currentState hold the controls that can exist at
 * once, and _statePending marks a switch in progress.
 */
#region
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using alvatro;
#endregion

/// <summary>
/// 游戏管理类(切换游戏状态，处理状态切换流程)
/// </summary>
[SLua.CustomLuaClass]
public class GameManager : SingletonBehaviour<GameManager>
{
    #region Inspector
    /// <summary>
    /// Copied into Const.standAlone at the start of Start.
    /// </summary>
    public bool standAlone = false;       //是否单机
    public GameObject ManagerPrefab;
    public GameObject LuaManagerPrefab;
    public bool BgMusic = false;

    /// <summary>
    /// Listeners receive the previous and new state after each committed switch, invoked through
    /// WeakAction.
    /// </summary>
    public List<System.Action<GameState, GameState>> GameStateChangeAction = new List<System.Action<GameState, GameState>>();

    /// <summary>
    /// Entered at the end of Start, except GamePlay, which takes a branch that does not call
    /// SetState.
    /// </summary>
    public GameState DefaultState = GameState.Login;    //默认状态

    //播放Logo爆米花动画
    public bool ShowLogoMovie = true;
    #endregion

    #region GameState varriables
    private GameState _state;
    /// <summary>
    /// 游戏状态
    /// </summary>
    public GameState state
    {
        get { return _state; }
    }

    /// <summary>
    /// preEnterState loads ahead through PreEnterState, peddingState is the control being entered,
    /// and currentState is the last committed one.
    /// </summary>
    private BaseStateChangeControl preEnterState;
    private BaseStateChangeControl currentState;
    private BaseStateChangeControl peddingState;
    /// <summary>
    /// Alternates on each F8 press to decide whether the pay panel is opened or closed.
    /// </summary>
    private bool toggle;

    /// <summary>
    /// Visit history without duplicates: a revisited state is moved to the end, and states in
    /// LastGameStates are never added.
    /// </summary>
    private List<GameState> preStateList = new List<GameState>();
    /// <summary>
    /// 上一个状态
    /// </summary>
    public GameState lastState
    {
        get
        {
            // Returns the second-to-last entry because the last one is the current state; with
            // fewer than two entries it falls back to WorldMap.
            if (preStateList.Count >= 2)
            {
                return preStateList[preStateList.Count - 2];
            }
            return GameState.WorldMap;
        }
    }

    private bool _statePending = false;
    /// <summary>
    /// 游戏状态切换中
    /// </summary>
    public bool statePending
    {
        get { return _statePending; }
    }

    /// <summary>
    /// 设置游戏状态
    /// </summary>
    public void SetState(GameState value)
    {
        // Runs the switch as a coroutine, so it finishes over later frames and statePending stays
        // true meanwhile.
        StartCoroutine(WaitForSetState(value));
    }

    /// <summary>
    /// States listed here are kept out of preStateList, so PreState never returns to them.
    /// </summary>
    static readonly GameState[] LastGameStates = new GameState[]
    {
        GameState.GamePlay,
    };

    /// <summary>
    /// 进入状态
    /// </summary>
    public IEnumerator WaitForSetState(GameState value)
    {
        // A new request while another is pending cancels the pending control; if that control was
        // also the pre-entered one, that reference is dropped too.
        if (_statePending == true && peddingState != null)
        {
            peddingState.Cancle();
            if (peddingState == preEnterState)
            {
                preEnterState = null;
            }
            peddingState = null;
        }

        _statePending = true;

        // 暂存将要变化之前的状态
        GameState lastState = _state;

        // 设置要变化的状态，暂时保存
        _state = value;

        // 是否有预进入的状态
        if (preEnterState != null)
        {
            // A pre-entered control for the same state is reused, so its loading is not repeated;
            // a control for another state is cancelled and a fresh one is created.
            if (preEnterState.State == value)
            {
                peddingState = preEnterState;
            }
            else
            {
                preEnterState.Cancle();
                preEnterState = null;
                peddingState = GetStateControl(_state, lastState);
            }
        }
        else
        {
            // 找到要变化的状态控制器类
            peddingState = GetStateControl(_state, lastState);
        }
   
        // Held in a local because a newer request can replace or null peddingState while this
        // coroutine waits.
        BaseStateChangeControl newState = peddingState;

        // Runs before the old control's Quit so that newState.NeedLoadAssets is already filled and
        // Quit's ClearAsset keeps those assets cached.
        peddingState.PendingEnter();

        //清除上一个状态资源
        BaseStateChangeControl oldStateControl = currentState;
        if(oldStateControl != null)
        {
            oldStateControl.nextStateNeedAssets.Clear();
            oldStateControl.nextStateNeedAssets.AddRange(newState.NeedLoadAssets());
			oldStateControl.Quit();
        }
        
        // 等待预加载完才产生时间帧
        peddingState.Enter();
        // Waits until the new control is shown or cancelled.
        yield return StartCoroutine(newState.EnterComplete());
        // 判断加载界面是否释放
        if (newState.IsCancle == false)
        {
            // A cancelled control is never committed; the newer request that cancelled it owns
            // _statePending, and no listeners fire for it.
            currentState = newState;
            // 判断index是否是关卡状态，如果是，就不插入之前的状态队列
            if (System.Array.IndexOf(LastGameStates, state) == -1)
            {
                // 判断当前状态是否以及存在
                if (preStateList.IndexOf(_state) != -1)
                {
                    preStateList.Remove(state);
                }
                preStateList.Add(state);
            }
            // 表示状态变化完毕
            _statePending = false;
            peddingState = null;
            preEnterState = null;

            // lastState here is the local captured before the switch, not the history-based
            // property.
            WeakAction.Execute<GameState, GameState>(GameStateChangeAction, lastState, state);
        }
    }


    /// <summary>
    /// 切换到上一个状态
    /// </summary>
    public void PreState()
    {
        // Removes the current state and switches to the new last entry, with Login mapped to
        // WorldMap; the target stays in the list, and WaitForSetState moves it back to the end.
        if (preStateList.Count >= 2)
        {
            preStateList.Remove(state);
            GameState preState = preStateList[preStateList.Count - 1];
            if ( preState == GameState.Login )
                preState = GameState.WorldMap;
            SetState(preState);
        }
    }

    /// <summary>
    /// Same as PreState, but it also maps Register to WorldMap and lets the caller yield until the
    /// switch finishes.
    /// </summary>
    public IEnumerator PreStateCoroutine()
    {
        if (preStateList.Count >= 2)
        {
            preStateList.Remove(state);
            GameState nextState = preStateList[preStateList.Count - 1];
            if (nextState == GameState.Login 
                || nextState == GameState.Register )
                nextState = GameState.WorldMap;
            yield return StartCoroutine(WaitForSetState(nextState));
        }
    }
    #endregion

    #region Game Internal External Requests
    private void CreateGame()
    {
        SingletonBehaviour<UIManager>.instance.SetBackgroud(false);
    }

    private void PopHall()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.HallPanel);
    }
    #endregion

    #region proxy event handler

    /// <summary>
    /// Called once from Start after the init loaders finish; it also routes DebugerLog errors to
    /// ErrorActionHandler.
    /// </summary>
    private void RegisterEvent()
	{
        Singleton<LoginProxy>.instance.RegisterEvent();
        Singleton<ChanelMngProxy>.instance.RegisterEvent();
        Singleton<StoreProxy>.instance.RegisterEvent();
        Singleton<ItemProxy>.instance.RegisterEvent();
        Singleton<ItemTipsProxy>.instance.RegisterEvent();
        Singleton<ActivityProxy>.instance.RegisterEvent();
        Singleton<ActRechangeProxy>.instance.RegisterEvent();
        Singleton<ActOpenProxy>.instance.RegisterEvent();
        Singleton<ActivityProxy>.instance.RegisterPage();
        Singleton<ActProxy>.instance.InitRegisterEvent();
        SingletonMonoBehaviour<PhysicalBuyProxy>.instance.RegisterEvent();
        Singleton<MissionProxy>.instance.RegisterEvent();
        Singleton<NoticProxy>.instance.RegisterEvent();
        Singleton<InviteFriendsProxy>.instance.RegisterEvent();
        Singleton<RedpointProxy>.instance.RegisterEvent();
        Singleton<AvatarStyleProxy>.instance.RegisterEvent();
        Singleton<ItemDropProxy>.instance.RegisterEvent();
        Singleton<LoverTaskPanelProxy>.instance.RegisterEvent();

        Singleton<GuildTaskPanelProxy>.instance.RegisterEvent();
        Singleton<MessengerBottleProxy>.instance.RegisterEvent();
        Singleton<QuestChainProxy>.instance.RegisterEvent();
        Singleton<GardenProxy>.instance.RegisterEvent();

        Singleton<GuideProxy>.instance.RegisterEvent();
        DebugerLog.ErrorLogAction += ErrorActionHandler;
    }

    /// <summary>
    /// Normal shows a message; Warning opens a message box in debug builds, and otherwise logs and
    /// shows a message; Fatal only logs.
    /// </summary>
    private void ErrorActionHandler(string message, DebugerLog.ErrorLevel level)
    {
       

        switch (level)
        {
            case DebugerLog.ErrorLevel.Normal:
                Singleton<MessageBoxManager>.instance.ShowMessage(message);
                break;
            case DebugerLog.ErrorLevel.Warning:
                if (Debug.isDebugBuild)
                {
                    Singleton<MessageBoxManager>.instance.ShowMessageBox(message);
                }
                else
                {
                    Debug.LogError(message);
                    Singleton<MessageBoxManager>.instance.ShowMessage(message);
                }
                break;
            case DebugerLog.ErrorLevel.Fatal:
                Debug.LogError(message);
                break;
        }
    }
    #endregion

    #region monobehaviour api
    //场景开始时调用
    private IEnumerator Start()
    {
        // Unity runs Start as a coroutine, so the waits below for the logo and the loaders spread
        // the startup over many frames.
        SingletonMonoBehaviour<LocalNotificationManager>.instance.CleanNotification();
        ResourceManager.SetMaxThread(ResourceManager.MaxLoadingThreadNumber);
        Const.standAlone = standAlone;

        // 开启指引
        SingletonMonoBehaviour<GuideManager>.instance.StartGuide();

        if (ShowLogoMovie)
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.LogPanel);
        }

        //防止手机休眠
        Screen.sleepTimeout = -1;

        //每次打开游戏清楚缓存
        Caching.CleanCache();

        Singleton<EventManager>.instance.showLoadingPanel +=
           () =>
           {
               SingletonBehaviour<UIManager>.instance.ShowLoading(LoadingType.Default);
           };

        Singleton<EventManager>.instance.closeLoadingPanel +=
           () =>
           {
               SingletonBehaviour<UIManager>.instance.CloseLoading();
           };

        #region Application Param
        // vSyncCount is set to 0 so that vertical sync does not override targetFrameRate.
        Application.targetFrameRate = Const.FrameRate;

        QualitySettings.vSyncCount = 0;
        #endregion

        #region regist events
        // Any code that raises gameStateChange goes through SetState.
        Singleton<EventManager>.instance.gameStateChange +=
            (value) =>
            {
                SetState(value);
            };

        Singleton<EventManager>.instance.showChatPanel +=
            () =>
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ChatPanel);
            };
        // Also advances the CreateRoom guide when that guide is active, and calls Req_ButtonClick
        // with the button's id.
        Singleton<EventManager>.instance.showCreateRoomPanel +=
            () =>
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync("UI/CreateRoomPanel");
                if (Singleton<GuideProxy>.instance.curType == GuideType.CreateRoom)
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(GuideTriggerType.DialogOpen, Vector3.zero, Vector3.zero, new Vector2(1f, 1f), true);
                }
                SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick(300001);
            };
        Singleton<EventManager>.instance.showPlayerListPanel +=
            () =>
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync("UI/PlayerListPanel");
            };
        Singleton<EventManager>.instance.showStorePanel +=
            () =>
            {
                Singleton<StoreLobbyProxy>.instance.ShowStoreLobbyPanel();
            };
        Singleton<EventManager>.instance.showLuckyDrawPanel +=
            () =>
            {
                Singleton<LuckyDrawMngProxy>.instance.ShowPanel();
            };
        // If the UI package is missing, the handler only starts loading it, and the panel opens on
        // a later request.
        Singleton<EventManager>.instance.showRankPanel +=
            () =>
            {
                if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.UI))
                {
                    SingletonMonoBehaviour<PreLoadManager>.instance.LoadPackage(MultiExternalPackage.UI);
                    return;
                }

                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.RankPanel);
                SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect("voice/paihangbang", true, null);
            };
        Singleton<EventManager>.instance.showBagPanel +=
            () =>
            {
            };
        Singleton<EventManager>.instance.showSettlementPanel +=
            () =>
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SettlementPanel);
            };
        Singleton<EventManager>.instance.closeStorePanel +=
            () =>
            {
                SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.StorePanel);

            };
        Singleton<EventManager>.instance.DestroyPlayerListPanel +=
            () =>
            {
                SingletonBehaviour<UIManager>.instance.DestroyPanel("UI/PlayerListPanel");
            };
        Singleton<EventManager>.instance.showFriend +=
            () =>
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.FriendPanel);
            };
        // Clears a waiting HasGuild guide once the guild panel is requested.
        Singleton<EventManager>.instance.showGuild +=
           () =>
           {
               Singleton<GuildProxy>.instance.PendingShowGuildPanel();

               if (Singleton<GuideProxy>.instance.curType == GuideType.HasGuild)
               {
                   Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
               }
           };
        Singleton<EventManager>.instance.showMyGuild += () =>
           {
               SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GuildPanel);
           };

        Singleton<EventManager>.instance.showMyInfo += () =>
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.MyRoleInfoPanel, (go) =>
            {

            });

            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick(200001);
        };

        Singleton<EventManager>.instance.showRoleInfoPanel += (roleId) =>
            {
                SingletonMonoBehaviour<RoleManager>.instance.ShowPlayerInfo(roleId);
            };
        #endregion

        #region initial
        // The managers prefab is instantiated before the loaders below run.
        GameObject managerGo = Instantiate(ManagerPrefab) as GameObject;
        managerGo.name = "Managers";
		
		InitStateInterface();
        
        //BgAudio
        if (BgMusic)
        {      
            SingletonBehaviour<AudioManager>.instance.PlayOtherBG("bgm001",true);
        }

        if (ShowLogoMovie)
        {
            // Waits six seconds, then removes the logo panel that was added at the start.
            yield return new WaitForSeconds(6);
            //logo的爆米花动画两秒播完，然后过6秒删除logo面板
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.LogPanel);
        }

        SingletonMonoBehaviour<LuaManager>.instance.CreateLuaMgr();

        
       
        Singleton<LoadingManager>.instance.StartTipsMessage();
        SingletonBehaviour<UIManager>.instance.ShowLoading(LoadingType.Default);
        int current = 0;
        int allCount = 1;
        List<InitDataLoaderInterface> list = new List<InitDataLoaderInterface>();
        list.Add(SingletonMonoBehaviour<AnimationManager>.instance as InitDataLoaderInterface);
        list.Add(SingletonMonoBehaviour<AvatarLoader>.instance as InitDataLoaderInterface);
        list.Add(Singleton<MusicInfoManager>.instance as InitDataLoaderInterface);
        allCount = list.Count;
        current = 0;

        // Each loader gets PreInit before any Load starts.
        foreach (InitDataLoaderInterface Loader in list)
        {
            Loader.PreInit();
        }
        // Loaders run one after another: each is started, then polled once per frame until its own
        // current equals its total. The progress shown is summed over all loaders, so 10/10, 4/20
        // and 0/5 report 14 of 35.
        foreach (InitDataLoaderInterface Loader in list)
        {
            Loader.Load();
            while (true)
            {
                yield return new WaitForEndOfFrame();
                current = 0;
                allCount = 0;
                foreach (InitDataLoaderInterface pLoader in list)
                {
                    current += pLoader.GetCurrent();
                    allCount += pLoader.GetAllCount();
                }
                progressHandler(current, allCount);
                if (Loader.GetCurrent() == Loader.GetAllCount())
                {
                    break;
                }  
            }
        }

        // Proxy events are registered only after loading, and one frame passes before the Lua
        // manager prefab is created.
        RegisterEvent();
        yield return null;

        Instantiate(LuaManagerPrefab);
        
        SingletonBehaviour<CameraManager>.instance.InitAllController();
        // In GamePlay mode no state switch is requested here; otherwise login is marked as
        // required and DefaultState is entered.
        if (DefaultState == GameState.GamePlay)
        {
            yield return new WaitForSeconds(2.0f);
            //单人关卡目前只开第0章。
            GameInfo gameInfo = new GameInfo();
            gameInfo.nSceneID = 1;
            gameInfo.nSongID = 11001;
            gameInfo.playType = PlayType.Taiko;
        }
        else
        {
            LoginProxy.NeedLogin = true;
            SetState(DefaultState);
        }
        #endregion
    }

    private void InitStateInterface()
    {
    }

    /// <summary>
    /// Checked every frame: Escape asks to quit, function keys trigger guides, the pay panel or a
    /// message box, and D plays an effect on the local player if one exists.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Singleton<MessageBoxManager>.instance.QuitConfirm();
        }
        if (Input.GetKeyUp(KeyCode.F7))
        {
            Singleton<GuideProxy>.instance.BeginGuide(GuideType.TypeNull);
        }
        if (Input.GetKeyUp(KeyCode.F8))
        {
            // Odd presses open the pay panel, even presses destroy it if present.
            if (toggle)
            {
                toggle = !toggle;
                GameObject payPanel = SingletonBehaviour<UIManager>.instance.GetPanel(UIPath.PayPanel);
                if (payPanel)
                {
                    SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayPanel, false);
                }
            }
            else
            {
                toggle = !toggle;
                SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.PayPanel, (go) =>
                {
                });
            }
        }
        if (Input.GetKeyUp(KeyCode.F3))
        {
            Singleton<GuideProxy>.instance.taskGuide(GuideType.RaffTenCion);
        }
        if (Input.GetKeyUp(KeyCode.F6))
        {
            Singleton<MessageBoxManager>.instance.ShowMessage("dddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddddd");
        }
        if (Input.GetKeyUp(KeyCode.D))
        {
            Player myPlayer = SingletonMonoBehaviour<StageManager>.instance.MyPlayer;
            if (myPlayer != null)
            {
                SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(1002, myPlayer.gameObject, null, 0, null, null);
            }
        }
    }
    #endregion

    #region loadProgressDelegate
    /// <summary>
    /// 当前游戏进程
    /// </summary>
    public BaseStateChangeControl CurrentState
    {
        get
        {
            return currentState;
        }
    }

    /// <summary>
    /// 预先进入某个状态
    /// </summary>
    public void PreEnterState(GameState state)
    {
        // Cancels any pending switch, lets the current control clear its assets early, and
        // replaces any earlier pre-entered control. It then starts the new control loading without
        // the panel; a later SetState for the same state reuses it.
        if (_statePending == true && peddingState != null)
        {
            peddingState.Cancle();
            peddingState = null;
        }

        // None is passed as the previous state when nothing has been entered yet.
        GameState lastState = GameState.None;
        if (currentState != null)
        {
            lastState = currentState.State;
            currentState.ClearAsset();
        }
        if(preEnterState!=null)
        {
            preEnterState.Cancle();
        }
        preEnterState = GetStateControl(state, lastState);
        preEnterState.PreEnter();
    }

    /// <summary>
    /// 获取游戏对应的进程控制类
    /// </summary>
    private BaseStateChangeControl GetStateControl(GameState state, GameState lastState)
    {
        // Each call builds a new control; states without a case log an error and return null.
        switch (state)
        {
            case GameState.None:
                return new NoneStateChange(lastState);
            case GameState.Login:
                return new RegisterManager.LoginChageStateControl(lastState);
            case GameState.Register:
                return new RegisterManager.RegisterChangeStateControl(lastState);
            case GameState.WorldMap:
                return new WorldMapManager.ChageStateControl(lastState);
            case GameState.GamePlay:
                return new GamePlayManager.ChageStateControl(lastState);
            case GameState.WaitingRoom:
                return new WaitingRoomManager.ChageStateControl(lastState);
            case GameState.Palace:
                return new PalaceStateChange(lastState);
            default:
                DebugerLog.LogError("没有定义BaseStateChangeControl：" + state.ToString());
                return null;
        }
    }

    /// <summary>
    /// Forwards the summed counts from Start's loader loop.
    /// </summary>
    private void progressHandler(int current, int allCount)
    {
        Singleton<LoadingManager>.instance.SetProgress(current, allCount);
    }

    /// <summary>
    /// Control for GameState.None, with no preloads of its own; its Enter(GameState) is an overload
    /// separate from the virtual Enter().
    /// </summary>
    private class NoneStateChange : BaseStateChangeControl
    {
        public NoneStateChange(GameState lastState) : base(GameState.None, lastState) { }
        protected override void PreLoadAssets()
        {
            base.PreLoadAssets();
        }

        public IEnumerator Enter(GameState state)
        {
            yield return null;
            _InState = true;
        }

        public override void Quit()
        {
            base.Quit();
        }
    }

    /// <summary>
    /// Control for the Palace state: it preloads scene 401, a monster, an animation clip, the
    /// player's avatars and two panels, shows them in ShowGameObjects and removes them in Quit.
    /// </summary>
    private class PalaceStateChange : BaseStateChangeControl
    {
        public PalaceStateChange(GameState lastState) : base(GameState.Palace, lastState) { }

        Monster monster;
        /// <summary>
        /// Runs inside the base flow's BeginRecord/EndRecord window, so the asset loads these calls
        /// record count toward loading progress.
        /// </summary>
        protected override void PreLoadAssets()
        {
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.BGLoadGameScene(401);
            monster = SingletonBehaviour<EntityManager>.instance.CreateMonster(3, LayerMask.NameToLayer("Entity"), SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameScene());
            if (monster != null)
            {
                // Position is set relative to the game scene the monster was created under.
                monster.transform.localPosition = new Vector3(0.113f, 0.54f, -7.87f);
                monster.transform.localRotation = Quaternion.identity;
                monster.transform.localScale = Vector3.one;
            }
            SingletonMonoBehaviour<AnimationManager>.instance.LoadOtherAnimationClip("npc/npc03_020");
            foreach (uint avatarId in SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.avatarList)
            {
                SingletonMonoBehaviour<AvatarLoader>.instance.AddPendingLoad(avatarId);
            }

            SingletonBehaviour<UIManager>.instance.PreLoadPanel(UIPath.HeadTextPanel);
            SingletonBehaviour<UIManager>.instance.PreLoadPanel(UIPath.PalacePanel);

            base.PreLoadAssets();
        }

        protected override void ShowGameObjects()
        {
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.AddGameScene();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.ShowGameScene(true);
            if (monster != null)
            {
				monster.PlayAnimation("npc/npc03_020",0,0,0.1f);
            }
            // The player is created only after loading and becomes the follow-camera target.
            Player player = SingletonMonoBehaviour<StageManager>.instance.CreatePlayer(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo, false);
            player.ResetTransform();
            player.Idle();
            SingletonBehaviour<CameraManager>.instance.SetTarget(CameraManager.CameraState.Follow, player.transform);
            SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Follow);
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.HeadTextPanel);
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.PalacePanel);
            SingletonBehaviour<EntityManager>.instance.ShowEntity();
            base.ShowGameObjects();
			// The value from Util.Random(1, 3) is appended to the clip name to vary the voice
			// line.
			SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect("voice/chengzhu_0" + Util.Random(1, 3), true, null);
		}
        
        /// <summary>
        /// Destroys the monster, players and scene before base.Quit clears panels and assets.
        /// </summary>
        public override void Quit()
        {
            if (monster != null)
            {
                Destroy(monster.gameObject);
                monster = null;
            }
            SingletonMonoBehaviour<StageManager>.instance.RemoveAllPlayers();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.RemoveGameScene();
            base.Quit();
        }       
    }
    #endregion
}
