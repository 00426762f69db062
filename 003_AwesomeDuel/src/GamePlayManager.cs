/*
 * Relays gameplay events from the per-play-type managers to its own subscribers, prepares a match,
 * and reacts to server notifications during play. LoadGame stores the game info and fills in an
 * empty player list with the local player. For a regular game it also resolves the song, picks the
 * play-type controller from playTypeDic and attaches the mode-control component chosen from
 * PlayModeDic. The nested state then has that mode control preload assets, reports load progress
 * to the server and calls ShowGame; a start notification later calls StartPlayGame. Errors found
 * while loading build up in a shared list that the state shows in standalone builds, and StopGame,
 * ExitGame and Quit handle teardown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SLua;
using RALSAVO;


/// <summary>
/// SLua's attribute that marks the class for Lua binding generation, so Lua scripts can reach its
/// public members.
/// </summary>
[CustomLuaClass]
public class GamePlayManager : NetSingletonMonoBehaviour<GamePlayManager>, IGameEvent
{
    [HideInInspector]
    public PlayType CurrentType;
    /// <summary>
    /// Set only by the GameInfo overload of LoadGame; the wedding overload leaves the previous song
    /// in place.
    /// </summary>
    public SongInfo currentSong;
    /// <summary>
    /// Replaced only when LoadGame receives a non-null info, so passing null reuses whatever info
    /// was loaded before.
    /// </summary>
    private BaseGameInfo mBaseGameInfo;
    [HideInInspector]
    public BaseModeControl modeControl;
    /// <summary>
    /// Looked up from playTypeDic by the GameInfo load; StopGame and ShowTimeHandler use it, and
    /// the wedding load does not change it.
    /// </summary>
    public IGamePlay gamePlayContrl;
    /// <summary>
    /// Set by the game-end notification and cleared by each start notification; ExitGame reads its
    /// room index to return the player to that room.
    /// </summary>
    GASGameEndNoti lastGameEndNoti = null;
    /// <summary>
    /// Filled once in Awake; Dictionary.Add throws on a duplicate key, so this registration must
    /// run only once per object.
    /// </summary>
    public Dictionary<PlayType, IGamePlay> playTypeDic = new Dictionary<PlayType, IGamePlay>();
    /// <summary>
    /// Maps each game mode to the component type that LoadGame adds to this GameObject.
    /// </summary>
    public Dictionary<GamePlayMode, Type> PlayModeDic = new Dictionary<GamePlayMode, Type>();
    /// <summary>
    /// Errors persist across loads until clearLoadError is called, because LoadGame only appends to
    /// this list.
    /// </summary>
    List<string> load_errors = new List<string>();
    /// <summary>
    /// Returns null when the stored info is a WeddingCgGameInfo or any other type that is not a
    /// GameInfo.
    /// </summary>
    public GameInfo mGameInfo
    {
        get
        {
            if (baseGameInfo is GameInfo)
            {
                return baseGameInfo as GameInfo;
            }
            return null;
        }
    }
    public BaseGameInfo baseGameInfo
    {
        get
        {
            return mBaseGameInfo;
        }
    }
    public bool isLoadError()
    {
        return load_errors.Count > 0;
    }
    public void addLoadError(string error)
    {
        load_errors.Add(error);
    }
    public List<string> GetLoadErrors()
    {
        return load_errors;
    }
    public void clearLoadError()
    {
        load_errors.Clear();
    }

    /// <summary>
    /// Read and written through Util under a fixed key instead of a field, so the count is not tied
    /// to this object.
    /// </summary>
    public int DanceCount
    {
        get
        {
            return Util.GetInt("GamePlayManager.DanceCount");
        }
        set
        {
            Util.SetInt("GamePlayManager.DanceCount", value);
        }
    }
    #region GameEvent
    /// <summary>
    /// These events re-raise the matching events of whichever play-type manager is active, through
    /// the handlers below.
    /// </summary>
    public event Action<int> ComboChange;
    public event Action<int> ScoreChange;
    public event Action<bool> BonusShow;
    public event Action<bool> ShowTime;
    public event Action<bool> FeverTime;
    public event Action ReayGo;
    public event Action<CheckType, int> PlayerResult;
    public event Action<RoundResult> RoundEnd;


    #endregion

    protected override void Awake()
    {
        base.Awake();
        PlayModeDic.Add(GamePlayMode.Normal, typeof(NormalModeControl));
        PlayModeDic.Add(GamePlayMode.PK, typeof(PKModeControl));
        PlayModeDic.Add(GamePlayMode.Team, typeof(TeamModeControl));
        PlayModeDic.Add(GamePlayMode.Tour, typeof(TourModeControl));
        PlayModeDic.Add(GamePlayMode.Suvive, typeof(SuviveModeControl));

        // If a manager's singleton instance is null here, the null is still stored, and a later
        // load for that play type fails with a PlayType error.
        playTypeDic.Add(PlayType.LoveBeat, SingletonMonoBehaviour<LoveBeatManager>.instance);
        playTypeDic.Add(PlayType.Taiko, SingletonMonoBehaviour<TaikoWayManager>.instance);
        playTypeDic.Add(PlayType.Au, SingletonMonoBehaviour<AuBelroraManager>.instance);
        playTypeDic.Add(PlayType.Note, SingletonMonoBehaviour<Note4KeyManager>.instance);
        playTypeDic.Add(PlayType.OSUpiapia, SingletonMonoBehaviour<OSUGamePlayManager>.instance);
        playTypeDic.Add(PlayType.AuNew, SingletonMonoBehaviour<AuNewBelroraManager>.instance);
        playTypeDic.Add(PlayType.LW, SingletonMonoBehaviour<LwBelroraManager>.instance);

        // Only managers that also implement IGameEvent are hooked up; the subscriptions are made
        // once and never removed.
        foreach (KeyValuePair<PlayType, IGamePlay> pair in playTypeDic)
        {
            IGameEvent gameEvent = pair.Value as IGameEvent;
            if (gameEvent != null)
            {
                gameEvent.ReayGo += new Action(ReadyGoHandler);
                gameEvent.ShowTime += new Action<bool>(ShowTimeHandler);
                gameEvent.FeverTime += new Action<bool>(FeverTimeHandler);
                gameEvent.BonusShow += new Action<bool>(BonusShowHandler);
                gameEvent.ScoreChange += new Action<int>(ScoreChangeHandler);
                gameEvent.PlayerResult += new Action<CheckType, int>(PlayerResultHandler);
                gameEvent.RoundEnd += new Action<RoundResult>(RoundEndHandler);
                gameEvent.ComboChange += new Action<int>(ComboChangeHandler);
            }

        }
    }
    /// <summary>
    /// Each relay handler null-checks its event, because an event with no subscribers is null and
    /// invoking it would throw.
    /// </summary>
    void ComboChangeHandler(int combo)
    {
        if (ComboChange != null)
        {
            ComboChange(combo);
        }
    }
    /// <summary>
    /// Subscribers are notified before the round's key results are sent to the server.
    /// </summary>
    void RoundEndHandler(RoundResult result)
    {
        if (RoundEnd != null)
        {
            RoundEnd(result);
        }
        CommitRoundResult(result);
    }
    /// <summary>
    /// Every result is forwarded, and a Miss additionally goes through PlayerMiss.
    /// </summary>
    void PlayerResultHandler(CheckType type, int score)
    {
        if (PlayerResult != null)
        {
            PlayerResult(type, score);
        }
        if (type == CheckType.Miss)
        {
            PlayerMiss();
        }
    }
    void ScoreChangeHandler(int score)
    {
        if (ScoreChange != null)
        {
            ScoreChange(score);
        }
    }
    private void ReadyGoHandler()
    {
        if (ReayGo != null)
        {
            ReayGo();
        }
    }
    /// <summary>
    /// ShowTime rounds map to PlayerShowTime and every other round type maps to PlayerShowTimeOver.
    /// </summary>
    void LoveBeatRoundStartHandler(LoveBeat.PlayRound round)
    {
        if (round.Type == LoveBeat.PlayRound.RoundType.ShowTime)
        {
            PlayerShowTime();
        }
        else
        {
            PlayerShowTimeOver();
        }
    }
    /// <summary>
    /// When false and there is no local player, gamePlayContrl must already be set, because its
    /// UIName is read without a null check.
    /// </summary>
    public void ShowTimeHandler(bool visable)
    {
        if (ShowTime != null)
        {
            ShowTime(visable);
        }
        if (visable)
        {
            SingletonBehaviour<CameraManager>.instance.HideUICamera();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.BeginShowTime();
            PlayerShowTime();
        }
        else
        {
            SingletonBehaviour<CameraManager>.instance.ShowUICamera();
            // With no local player the play-type UI is hidden; otherwise the system message panel
            // is hidden.
            if (SingletonMonoBehaviour<StageManager>.instance.MyPlayer == null)
            {
                SingletonBehaviour<UIManager>.instance.HideUI(gamePlayContrl.UIName);
            }
            else
            {
                SingletonBehaviour<UIManager>.instance.HideUI(UIPath.SystemMessagePanel);
            }

            SingletonMonoBehaviour<RalsavoSceneManager>.instance.EndShowTime();

            PlayerShowTimeOver();
        }
    }
    public void FeverTimeHandler(bool visable)
    {
        if (FeverTime != null)
        {
            FeverTime(visable);
        }
    }
    /// <summary>
    /// Closes the loading panel only while the current game state is a ChageStateControl; in any
    /// other state this does nothing. It is needed because that state's own CloseLoadingPanel is
    /// empty.
    /// </summary>
    public void CloseLoading()
    {
        ChageStateControl state = SingletonBehaviour<GameManager>.instance.CurrentState as ChageStateControl;
        if (state != null)
        {

            state.RealClosePanel();
        }
    }
    void PlayerMiss()
    {
    }
    void PlayerShowTime()
    {

    }
    void PlayerShowTimeOver()
    {

    }
    void BonusShowHandler(bool visable)
    {
        if (BonusShow != null)
        {
            BonusShow(visable);
        }
    }
    /// <summary>
    /// A wedding load skips the song and play-type lookups and always attaches a WeddingCGControl.
    /// </summary>
    public bool LoadGame(WeddingCgGameInfo gameInfo)
    {
        if (gameInfo != null)
        {
            mBaseGameInfo = gameInfo;
        }

        if (baseGameInfo == null)
        {
            addLoadError("LoadGame: GameInfo is null!");
            return false;
        }

        // A null or empty player list is replaced with a one-element array holding only the local
        // player's public info.
        if (baseGameInfo.playerInfos == null)
        {
            baseGameInfo.playerInfos = new PlayerPublicInfo[] { SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo };
        }
        if (baseGameInfo.playerInfos.Length <= 0)
        {
            List<PlayerPublicInfo> infos = new List<PlayerPublicInfo>();
            infos.Add(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo);
            baseGameInfo.playerInfos = infos.ToArray();
        }
        // Unity's Destroy takes effect at the end of the frame, so the old and new mode components
        // coexist until then.
        BaseModeControl control = gameObject.GetComponent<BaseModeControl>();
        if (control != null ) GameObject.Destroy(control);
        modeControl = gameObject.AddComponent<WeddingCGControl>();
        return true;
    }
    /// <summary>
    /// Steps run in order and return false at the first failure without undoing earlier ones; for
    /// example, an unknown game mode still leaves currentSong, CurrentType and gamePlayContrl
    /// updated and the old mode component destroyed.
    /// </summary>
    public bool LoadGame(GameInfo gameInfo)
    {
        if (gameInfo != null)
        {
            mBaseGameInfo = gameInfo;
        }

        if (baseGameInfo == null)
        {
            addLoadError("LoadGame: GameInfo is null!");
            return false;
        }

        // When this overload is called with null, the previously stored info must be a GameInfo,
        // because mGameInfo is dereferenced here without a null check.
        if (mGameInfo.playerInfos == null)
        {
            mGameInfo.playerInfos = new PlayerPublicInfo[] { SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo };
        }
        if (mGameInfo.playerInfos.Length <= 0)
        {
            List<PlayerPublicInfo> infos = new List<PlayerPublicInfo>();
            infos.Add(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo);
            mGameInfo.playerInfos = infos.ToArray();
        }

        currentSong = Singleton<MusicInfoManager>.instance.GetSongInfo(mGameInfo.nSongID);
        if (currentSong == null)
        {
            addLoadError("LoadGame: Don't found song (" + mGameInfo.nSongID + ")");
            Debug.LogError("dont found songId:" + mGameInfo.nSongID);
            return false;
        }

        CurrentType = mGameInfo.playType;
        // TryGetValue sets gamePlayContrl to null when the type is missing, so both an
        // unregistered type and a null registered manager fail the check below.
        playTypeDic.TryGetValue(CurrentType, out gamePlayContrl);
        if (gamePlayContrl == null)
        {
            addLoadError("LoadGame: PlayType is error (" + CurrentType + ")");
            return false;
        }

        //先把可能存在的model销毁掉，防止退出的时候还有残留
        BaseModeControl control = gameObject.GetComponent<BaseModeControl>();
        if (control != null)
            GameObject.Destroy(control);

        Type modeType;
        // Same pattern as above: a mode with no registered type leaves modeType null and the load
        // fails.
        PlayModeDic.TryGetValue(mGameInfo.gameMode, out modeType);
        if (modeType == null)
        {
            addLoadError("LoadGame: PlayMode is error (" + mGameInfo.gameMode + ")");
            return false;
        }
        modeControl = gameObject.AddComponent(modeType) as BaseModeControl;
        return true;
    }
    /// <summary>
    /// ShowGame and StartPlayGame do nothing when no mode component is loaded, for example after a
    /// forced stop.
    /// </summary>
    public void ShowGame()
    {
        if (modeControl != null)
            modeControl.ShowGame();
    }
    /// <summary>
    /// startTime is the tick from the start notification; the wedding start passes 0.
    /// </summary>
    public void StartPlayGame(long startTime)
    {
        if (modeControl != null)
        {
            modeControl.StartGameFlow(startTime);
        }
    }
    IEnumerator CStartPlay(int time)
    {
        yield return new WaitForSeconds(time);
    }
    /// <summary>
    /// A timeScale of 0 freezes scaled time, so WaitForSeconds coroutines and Time.deltaTime-driven
    /// motion stall while Update keeps running. UnPause sets 1 instead of restoring any earlier
    /// value.
    /// </summary>
    public void Pause()
    {
        SingletonBehaviour<AudioManager>.instance.PauseBG();
        Time.timeScale = 0;
    }
    public void UnPause()
    {
        SingletonBehaviour<AudioManager>.instance.ResumeBG();
        Time.timeScale = 1;
    }

    /// <summary>
    /// With force, the mode control is stopped, its component is destroyed and the reference is
    /// cleared. The play-type controller is stopped in either case.
    /// </summary>
    public void StopGame(bool force)
    {
        if (force && modeControl != null)
        {
            modeControl.StopGame();
            GameObject.Destroy(modeControl);
            modeControl = null;
        }
        StopGame();
    }
    public void StopGame()
    {
        if (gamePlayContrl != null)
        {
            gamePlayContrl.StopGame();
        }
    }


    /// <summary>
    /// The guide-task check takes priority over rejoining the last room, and the previous state is
    /// the fallback.
    /// </summary>
    public void ExitGame()
    {
        if (Singleton<MissionProxy>.instance.GetGuideTaskCreatroom())
        {
            SingletonBehaviour<GameManager>.instance.SetState(GameState.WorldMap);
        }
        else if (lastGameEndNoti != null && lastGameEndNoti.nRoomIndexSpecified)
        {
            SingletonMonoBehaviour<WaitingRoomManager>.instance.JoinRoomByRoomIndex(lastGameEndNoti.nRoomIndex);
        }
        else
        {
            SingletonBehaviour<GameManager>.instance.PreState();
        }
    }
    /// <summary>
    /// Builds one KeyCommit per key result, with the key cast to int and the combo as its single
    /// option. The WaitForResp object is not kept, so no response is read here.
    /// </summary>
    public void CommitRoundResult(RoundResult result)
    {
        GASCommitOperationReq req = new GASCommitOperationReq();
        foreach (KeyResult re in result.results)
        {
            KeyCommit commit = new KeyCommit();
            commit.nKeyInfo = (int)re.combineKey;
            commit.arrOption.Add(re.combo);
            req.arrKeyCommit.Add(commit);
        }
        req.nRoundIndex = result.index;
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        new WaitForResp<GASCommitOperationReq, GASCommitOperationResp>(req);
    }




    #region Handler
    public void GASCommitOperationNoti(GASCommitOperationNoti noti)
    {

    }
    /// <summary>
    /// Clearing the last end notification stops ExitGame from rejoining a room recorded by an
    /// earlier match.
    /// </summary>
    void GASStartPlayNoti(GASStartPlayNoti noti)
    {
        lastGameEndNoti = null;

        StartPlayGame(noti.nTimeTick);

    }
    void GASStartWeddingNoti(GASStartWeddingNoti noti)
    {
        lastGameEndNoti = null;
        StartPlayGame(0);
    }
    void GASMatchEndNoti(GASMatchEndNoti noti)
    {

    }
    /// <summary>
    /// The notification is always stored for ExitGame, but only a forced-out ending stops and exits
    /// immediately; any other reason leaves the game running.
    /// </summary>
    void GASGameEndNoti(GASGameEndNoti noti)
    {
        lastGameEndNoti = noti;
        if (noti.reason == GameEndReason.GER_Forceout)
        {
            StopGame(true);
            ExitGame();
        }
    }
    #endregion


    #region State
    /// <summary>
    /// Game-state object for the GamePlay state, which drives the loading screen, asset preloading,
    /// progress reports and teardown of a match.
    /// </summary>
    public class ChageStateControl : BaseStateChangeControl
    {

        /// <summary>
        /// Threshold that the computed percent must exceed before another progress report is sent;
        /// reset to 0 on each preload.
        /// </summary>
        int sendPercent = 0;

        public ChageStateControl(GameState lastState)
            : base(GameState.GamePlay, lastState)
        {
        }
        /// <summary>
        /// Asset preloading is skipped when no mode component was attached, for example after a
        /// failed LoadGame.
        /// </summary>
        protected override void PreLoadAssets()
        {
            sendPercent = 0;

            if (SingletonMonoBehaviour<GamePlayManager>.instance.modeControl != null)
                SingletonMonoBehaviour<GamePlayManager>.instance.modeControl.LoadAssets();
        }

        public override void Enter()
        {
            base.Enter();
            ShowLoadingPanel();


        }
        /// <summary>
        /// Which loading panel is added depends on the loaded game mode.
        /// </summary>
        public override void  ShowLoadingPanel()
        {
            Singleton<LoadingManager>.instance.StartTipsMessage(new int[2] { 3, 5 }); 

            string panel = GetGameLoadingPanel();
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(panel);
        }
        /// <summary>
        /// Left empty so the loading panel stays up; RealClosePanel, reached through CloseLoading,
        /// removes it instead.
        /// </summary>
        public override void CloseLoadingPanel()
        {

        }
        public void RealClosePanel()
        {
            Singleton<LoadingManager>.instance.StopTipsMessage();
            string panel = GetGameLoadingPanel();
            SingletonBehaviour<UIManager>.instance.DestroyPanel(panel, false);
        }
        /// <summary>
        /// Team, PK and Suvive modes get the PK loading panel; any other mode, and wedding info
        /// (where mGameInfo is null), gets the general one.
        /// </summary>
        string GetGameLoadingPanel()
        {
            if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo != null)
            {
                if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.Team
                    ||
                    SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.PK
                    ||
                    SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.Suvive
                    )
                {
                    return UIPath.PKGameLoading2Panel;
                }
            }

             return UIPath.GamePlayLoadingPanel;

        }
        protected override void ShowGameObjects()
        {
            base.ShowGameObjects();
            // Only standalone builds stop on load errors; otherwise the game is shown even if
            // errors were recorded.
            if (Const.standAlone && SingletonMonoBehaviour<GamePlayManager>.instance.isLoadError())
            {
                SingletonMonoBehaviour<GamePlayManager>.instance.CloseLoading();
                // Each error is followed by a newline, so the errors "A" and "B" become "A\nB\n".
                string error = String.Empty;
                List<string> errs = SingletonMonoBehaviour<GamePlayManager>.instance.GetLoadErrors();
                foreach (string e in errs)
                {
                    error += e;
                    error += "\n";
                }
                Singleton<MessageBoxManager>.instance.ShowMessageBox("Load Error", error, delegate(MessageBoxManager.Result r)
                {
                    SingletonBehaviour<GameManager>.instance.SetState(GameState.WorldMap);
                }, MessageBoxManager.Style.OnlyOK, true);
            }
            else
            {
                Application.targetFrameRate = Const.GamePlayRate;
                SingletonBehaviour<CameraManager>.instance.HideMouseEffect();
                SingletonMonoBehaviour<GamePlayManager>.instance.ShowGame();

                // The final 100% report is sent here, which is why AssetLoadProgress never sends
                // 100; showError is off so a failed response shows no error.
                GASLoadPercentReq req = new GASLoadPercentReq();
                req.nPercent = 100;
                req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
                WaitForResp<GASLoadPercentReq, GASLoadPercentResp> respone = new WaitForResp<GASLoadPercentReq, GASLoadPercentResp>(req);
                respone.showError = false;
            }
        }
        protected override void AssetLoadProgress()
        {
            base.AssetLoadProgress();

            // Example: 3 of 20 assets loaded gives 0.15, so per is 15.
            float temp = ((float)currentLoadingCount) / ((float)preLoadingCount);
            uint per = (uint)(temp * 100.0f);

            // The threshold grows by 10 per report rather than jumping to the value sent. A jump
            // from 0 to 50 sends 50 and moves the threshold to 10, so 55 is reported next.
            if (per > sendPercent && per != 100)
            {
                GASLoadPercentReq req = new GASLoadPercentReq();
                req.nPercent = per;
                req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
                WaitForResp<GASLoadPercentReq, GASLoadPercentResp> respone = new WaitForResp<GASLoadPercentReq, GASLoadPercentResp>(req);
                respone.showError = false;

                sendPercent += 10;
            }
        }
        /// <summary>
        /// The forced stop runs first so the mode component is gone before scenes, dances and
        /// players are removed. Music and UI refresh run after base.Quit.
        /// </summary>
        public override void Quit()
        {
            SingletonMonoBehaviour<GamePlayManager>.instance.StopGame(true);
            Application.targetFrameRate = Const.FrameRate;
            SingletonBehaviour<CameraManager>.instance.ShowMouseEffect();
            SingletonMonoBehaviour<AnimationManager>.instance.RemoveAllDances();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.ShowGameScene(true);
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.RemoveHiddenScene();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.RemoveShowTimeScene();
            SingletonMonoBehaviour<StageManager>.instance.RemoveAllPlayers();

            // roomInfo is null outside a waiting room; inside one, players still marked readying
            // are reset to not ready.
            if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo != null)
            {
                foreach (RoleRoomDetail detail in SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nRoomPlayers)
                {
                    if (detail.generalInfo.playerRoomState == PlayerRoomState.PRS_READYING)
                    {
                        detail.generalInfo.playerRoomState = PlayerRoomState.PRS_NOTREADY;
                    }
                }
            }
            SingletonBehaviour<UIManager>.instance.ShowUI(UIPath.SystemMessagePanel);
            base.Quit();

            SingletonMonoBehaviour<MusicBoxManager>.instance.TakeOverControl(false);
            SingletonMonoBehaviour<MusicBoxManager>.instance.RandomMusic();
            SingletonMonoBehaviour<RoleManager>.instance.UpdateAssetToUI();
        }
    }
    #endregion
}
