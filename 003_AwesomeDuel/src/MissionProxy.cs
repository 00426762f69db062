/*
 * Drives the mission (stage and level) flow: it keeps the player's completed tasks, main tasks and
 * achievements as reported by the task server, and uses them to decide which stages and levels are
 * unlocked, how many stars they show and which awards they offer. Server data arrives through
 * Resp_GetCompleteTask, Noti_CompleteTask and Resp_GetPrize, which update m_CompleteTasks,
 * mainTaskDic and achieveDic; every lock, star and counter check reads those dictionaries. Player
 * input flows ClickStage to ShowStage, SetCurrentStage and RefreshLevelPanel, then ClickedLevel to
 * ShowChallengeLevelPanel, then ChallengeLevel through CheckChallenge, Req_ReceiveTask and
 * Resp_ReceiveTask to BeginLevel, which builds the mission object. RegisterEvent must run before
 * server notices arrive, Req_GetResetTaskUse fills the reset price table read by CheckChallenge,
 * and Req_FullStarPrize with type 0 loads the chapter box states read by RefreshStageAward.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using System;
using alvatro;
using LitJson;

/// <summary>
/// Used as Singleton&lt;MissionProxy&gt;.instance, so all UI callbacks and network handlers below
/// share the one set of fields declared here.
/// </summary>
public class MissionProxy : Singleton<MissionProxy> {
    /// <summary>
    /// Confirm and cancel callbacks for the mission box; ShowMissionAcceptBox stores them once the
    /// panel has loaded, and MissionBoxOK or MissionBoxCancel runs one of them and then clears
    /// both.
    /// </summary>
    private System.Action m_Ok;
    private System.Action m_Cancel;
    /// <summary>
    /// Exposed through isNeedRestorePanel; Clear and ShowMissionLobbyPanel set it to false, and no
    /// code in this class sets it to true.
    /// </summary>
    private bool m_NeedRestorePanel = false;
    /// <summary>
    /// Level id currently chosen or being played, -1 when none. Written by ShowChallengeLevelPanel,
    /// BeginLevel and DoAutoPendingLevel, and reset to -1 by Noti_CompleteTask when the finished
    /// task is this level.
    /// </summary>
    private int m_iCurLevel = -1;
    /// <summary>
    /// Position of the shown stage inside m_ListStageIds, -1 until SetCurrentStage succeeds;
    /// MoveStagePage moves relative to it.
    /// </summary>
    private int m_iCurStageIndex = -1;
    /// <summary>
    /// Stage key, not a list position. Star box calls turn it into a zero-based chapter by
    /// subtracting one, so stage 1 maps to m_StageAwards[0].
    /// </summary>
    private int m_iCurStage = 0;
    /// <summary>
    /// m_iPendingStage and m_iAutoPendingLevel are written together by CheckAutoAccept and cleared
    /// together in Noti_CompleteTask once the pending level is reported finished.
    /// </summary>
    private int m_iPendingStage = -1;
    private int m_iAutoPendingLevel = -1;
    /// <summary>
    /// Holds a task id copied from a completion notice for avatar tasks completed for the first
    /// time; RestoreMission compares it with guide trigger values, and BeginLevel resets it to -1.
    /// </summary>
    private int m_iNewCompleteStage = -1;
    /// <summary>
    /// Keys of stages with a name and a nonzero openState, in the order StageInfoReader enumerates
    /// them; filled once in the constructor, and list positions here are the indices used by the
    /// lobby list and m_iCurStageIndex.
    /// </summary>
    private List<int> m_ListStageIds = new List<int>();
    /// <summary>
    /// Level keys of the current stage in the order of stageTable.levels; rebuilt by
    /// SetCurrentStage so ClickedLevel can turn a panel slot index into a level id.
    /// </summary>
    private List<int> m_ListLevelIds = new List<int>();
    /// <summary>
    /// Task id to TaskInfo for tasks whose state is not NotFinish. Having a key here is the test
    /// for "completed" used by unlocks, stars and daily counters, so removing an entry relocks
    /// dependent levels.
    /// </summary>
    private Dictionary<int, TaskInfo> m_CompleteTasks = new Dictionary<int, TaskInfo>();
    /// <summary>
    /// Chapter tasks in state 0 or 1, filled by ParseTask and Noti_CompleteTask; an entry is
    /// removed once its prize is claimed in Resp_GetPrize.
    /// </summary>
    public Dictionary<int, TaskInfo> mainTaskDic = new Dictionary<int, TaskInfo>();
    /// <summary>
    /// Achievement tasks, kept under the same rules as mainTaskDic.
    /// </summary>
    public Dictionary<int, TaskInfo> achieveDic = new Dictionary<int, TaskInfo>();
    /// <summary>
    /// Capped star total of the current stage, recomputed by RefreshStageAward; Req_FullStarPrize
    /// reads it to decide whether a box is claimable, so it is only current after a
    /// RefreshStageAward call.
    /// </summary>
    private int m_totalStar = 0;
    /// <summary>
    /// Invoked after a completion notice and after a prize claim that changed the task
    /// dictionaries.
    /// </summary>
    public System.Action Action_TaskChange = null;

    /// <summary>
    /// Rebuilt each time ShowChallengeLevelPanel fills its panel; an award's position in its list
    /// is the panel slot index passed to DoShowLevelAwards.
    /// </summary>
    public List<Award> m_LevelRanAwards = new List<Award>();
    public List<Award> m_LevelFixAwards = new List<Award>();
    /// <summary>
    /// Records from Req_GetTaskRecord, sorted by the first task score, highest first; the first
    /// three positions get rank icons in ShowFriendRecord.
    /// </summary>
    private List<PlayerMissionList> m_FriendRecords = new List<PlayerMissionList>();

    /// <summary>
    /// Reset price for each reset already used today: entry n is the price of the reset after n
    /// resets. Empty until Req_GetResetTaskUse succeeds.
    /// </summary>
    private List<int> m_ResetUses = new List<int>();
    /// <summary>
    /// Box claim states per chapter, indexed by stage key minus one; replaced wholesale by a type 0
    /// Req_FullStarPrize and patched by a type 1 claim.
    /// </summary>
    private List<ChapterStar> m_StageAwards = new List<ChapterStar>();

    /// <summary>
    /// Stage highlighted in the lobby list; stored in PlayerPrefs under "FightStage" and read back
    /// with 1 as the default.
    /// </summary>
    private int m_LastFightStage = 1;

    /// <summary>
    /// Outcome of the last avatar task notice; ShowStage reads it once to choose an NPC animation
    /// and then puts it back to None.
    /// </summary>
    public enum CompleteMission {
        None,
        Victory,
        Defeat
    };

    /// <summary>
    /// TaskInfo.state values tested by this class; ParseTask keeps only tasks in one of these two
    /// states and skips any other value, such as the 2 tested in GetTaskState.
    /// </summary>
    public enum TaskInfoState {
        NotFinish = 0,
        CanGetPrize = 1
    };

    /// <summary>
    /// Set by Noti_CompleteTask for avatar tasks, reset to None by the ShowStage panel callback
    /// after the animation is chosen.
    /// </summary>
    private CompleteMission m_eNewCompleteMissionRightNow = CompleteMission.None;
    
    /// <summary>
    /// Reads StageInfoReader data and the RoleManager and GuideProxy instances, so these must be
    /// available when the singleton is first created; the stage list is built only here and is not
    /// refreshed later.
    /// </summary>
    public MissionProxy() {
        foreach( KeyValuePair<int, StageInfoReader.TInfo> kvp in Singleton<StageInfoReader>.instance.datas ) {
            // Stages without a name or with openState 0 are left out, so openState 2 stages stay
            // in the list and are shown by ShowStageItem as not yet open.
            if( kvp.Value.name == null || kvp.Value.openState == 0 )
                continue;
            m_ListStageIds.Add( kvp.Key );
        }       

        // Paired with the WeakAction.Remove in the finalizer.
        WeakAction.Add( SingletonMonoBehaviour<RoleManager>.instance.OnRoleLevelChange, NoticLevelChange );
        Singleton<GuideProxy>.instance.m_GuideBegin += GuideBegin;
        Singleton<GuideProxy>.instance.m_GuideOver += GuideOver;

        // 战斗默认停留stage = 1;
        m_LastFightStage = PlayerPrefs.GetInt( "FightStage" , 1 );
    }

    public bool isNeedRestorePanel {
        get{
            return m_NeedRestorePanel;
        }
        set{
            m_NeedRestorePanel = value;
        }
    }

    public int curLevel {
        get{
            return m_iCurLevel;
        }
    }

    public int autoPendingLevel {
        get {
            return m_iAutoPendingLevel;
        }
    }

    /// <summary>
    /// Runs when the garbage collector finalizes the object, not at a fixed point in the game flow.
    /// </summary>
    ~MissionProxy() {
        WeakAction.Remove( SingletonMonoBehaviour<RoleManager>.instance.OnRoleLevelChange, NoticLevelChange );
    }

#region register event
    public Dictionary<int, TaskInfo> CompleteTasks {
        get {
            return m_CompleteTasks;
        }
    }

    /// <summary>
    /// Each call adds every handler again with +=, so a second call would make each UI event and
    /// network reply run its handler twice.
    /// </summary>
    public void RegisterEvent() {
        // Completion notices, prize replies and player action replies arrive through these
        // registered handlers rather than through WaitForResp coroutines.
        SingletonBehaviour<NetworkManager>.instance.Register( Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSK_COMPLETETASK_NOTI), Noti_CompleteTask );
        SingletonBehaviour<NetworkManager>.instance.Register( Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSK_GETPRIZE), Resp_GetPrize );
        SingletonBehaviour<NetworkManager>.instance.Register( Convert.ToUInt16(MSGID_TASKSERVER.MSGID_TSK_PLAYERACTION), Resp_PlayerAction );

        // The UI panels expose static actions; these subscriptions stay in place for the life of
        // the process because nothing here removes them.
        MessageMissionBoxPanel.Action_OK += MissionBoxOK;
        MessageMissionBoxPanel.Action_Cancel += MissionBoxCancel;
        MissionLevel.Action_ClickLevel += ClickedLevel;
        MissionPanel.Action_StagePage += MoveStagePage;
        MissionPanel.Action_StarAward+=ClickStarAward;
        MissionChallengePanel.Action_Exit += MissionChallengePanelExit;
        MissionChallengePanel.Action_Sweep += SweepLevel;
        MissionChallengePanel.Action_MultiSweep += MultiSweepLevel;
        MissionChallengePanel.Action_Challenge += ChallengeLevel;
        MissionChallengePanel.Action_NpcTips += ChallengeNpcTips;

        NewProcess.Action_NewProcSelect += NewProcSelect;

        RegisterMonitor();
    }
#endregion

#region monitor
    public void RegisterMonitor() {
        // Every game state change passes through OnGameStateChanged, which also re-checks the
        // raffle guide.
        WeakAction.Add<GameState,GameState>( SingletonBehaviour<GameManager>.instance.GameStateChangeAction, OnGameStateChanged );       
    }

    /// <summary>
    /// Adding the world map panel closes any open SuperiorGuidePanel; the hall and waiting room
    /// branches do nothing.
    /// </summary>
    private void OnPanelAddHandler( string panelName )
    {
        if ( panelName == UIPath.WorldMapPanel )
        {
            SuperiorGuidePanel superPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SuperiorGuidePanel>( UIPath.SuperiorGuidePanel );
            if ( superPanel != null )
            {
                SingletonBehaviour<UIManager>.instance.DestroyPanel( UIPath.SuperiorGuidePanel ,false);
            }
        }
        
        if ( panelName == UIPath.HallPanel )
        {
            
        }
        if ( panelName == UIPath.WaitingRoomPanel )
        {
         
        }
    }

    private void OnPanelRemoveHandler( string panelName )
    {
        if ( panelName == UIPath.WorldMapPanel )
        {
            // Only while main task 20100000 is still held does closing the world map open the
            // guide panel that points at the task button.
            if( mainTaskDic.ContainsKey( 20100000 ))
            {
                SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<SuperiorGuidePanel>( UIPath.SuperiorGuidePanel,(SuperiorGuidePanel go)=>{ 
                    WorldMapPanel worldmapPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>( UIPath.WorldMapPanel );
                    if( worldmapPanel != null )
                    {
                        Vector2 posScreen = new Vector2();
                        Vector3 posScene = new Vector3();
                       
                        // The pointer is placed only when the widget position lookup reports
                        // success, and it uses the scene position filled in by ref.
                        if(worldmapPanel.GetWidgetScreenPos("UI/LeftMenuComp/LeftMenuComp/TaskBtn", ref posScene, ref posScreen)==true)
                        {
                            
                            go.TriggerPointScreen( 0 , posScene , new Vector3(0,0,0), true ,0);   
                        }
                    }


                });
            }
        }
        if ( panelName == UIPath.HallPanel )
        {
            
        }
        if ( panelName == UIPath.WaitingRoomPanel )
        {
          
        }
    }
    
    /// <summary>
    /// Logs the change, forwards it to MissionCreator, then tries the raffle guide, so any state
    /// change can start that guide once its conditions hold.
    /// </summary>
    public void OnGameStateChanged( GameState oldState, GameState newState )
    {
        alvatro.DebugerLog.Log( "Change State:" + oldState.ToString() + " to " + newState.ToString() );
        SingletonMonoBehaviour<MissionCreator>.instance.OnGameStateChanged( oldState, newState );
        CheckMainTaskGuide();
    }

    private void MissionChallengePanelExit() {
    }

#endregion

#region common


    /// <summary>
    /// Also calls MissionBoxCancel, which runs a stored cancel callback before closing the mission
    /// box.
    /// </summary>
    public void Clear() {
        isNeedRestorePanel = false;
        SingletonMonoBehaviour<MissionCreator>.instance.ClearMission();

        MissionBoxCancel();
    }

    /// <summary>
    /// One sweep of the current level; MultiSweepLevel asks for ten.
    /// </summary>
    private void SweepLevel() {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( DoSweep( m_iCurLevel, 1 ) );
    }

    private void MultiSweepLevel() {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( DoSweep( m_iCurLevel, 10 ) );
    }

    /// <summary>
    /// Returns true when today's remaining attempts (stage times minus completed today) cover
    /// iCount. Example: times 5, 3 done, iCount 10 gives 2 &lt; 10, so it fails; with iCount 1 it
    /// passes. On failure it offers a paid reset if the VIP level allows more resets than used
    /// today, suggests paying for VIP if a higher level allows more, or says no attempts are left.
    /// Every failing branch returns false, and a level without StageReader data is refused
    /// outright.
    /// </summary>
    private bool CheckChallenge( int iLevel, int iCount ) {
        StageReader.TInfo stageConsume = Singleton<StageReader>.instance.GetItem(  new StageReader.TKey(iLevel)  );
        if( stageConsume == null ) {
            return false;
        }

        int iTodayCompletedCnt = 0;
        int iTodayResetCnt = 0;
        // A level with no completion record counts as 0 attempts used and 0 resets used.
        if( m_CompleteTasks.ContainsKey( iLevel ) ) {
            iTodayCompletedCnt = m_CompleteTasks[iLevel].nTodayCompletedCnt;
            iTodayResetCnt = m_CompleteTasks[iLevel].nTodayResetCnt;
        }

        if( stageConsume.times - iTodayCompletedCnt < iCount ) {
            int iVipTotal = VIPReader.GetVipValue( RALSAVO.VIPConfigType.MissionRefreshTimes, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel );
            if( iVipTotal > iTodayResetCnt ) {
                // When the price is 0 (no entry for this reset count, for instance before
                // Req_GetResetTaskUse has run) no box is shown and the call simply returns false.
                int iUse = GetResetCost( iTodayResetCnt );
                if( iUse != 0 ) {
                    Singleton<MessageBoxManager>.instance.ShowMessageBox( string.Empty, string.Format( Singleton<StringTableReader>.instance.GetItem( "reset_challenge_times" ), iVipTotal - iTodayResetCnt, iUse ), UIPath.MessageBox, ( MessageBoxManager.Result result ) => {
                        if ( result == MessageBoxManager.Result.Ok )
                        {
                            // The reset request starts only after OK; Req_ResetTaskCompleteCnt
                            // refreshes the open challenge panel itself.
                            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( Req_ResetTaskCompleteCnt( iLevel ) );
                        }
                    }, MessageBoxManager.Style.OKAndCancle);
                }
            } else {                
                int iVipMax = VIPReader.VipMaxValue( VIPConfigType.MissionRefreshTimes );
                // A VIP maximum above the player's current allowance means a higher VIP level
                // would grant more resets, so the pay prompt is shown.
                if( iVipMax > iVipTotal ) {
                    Singleton<MessageBoxManager>.instance.ShowMessageBox( string.Empty, Singleton<StringTableReader>.instance.GetItem( "CheckVip_Privilege_2" ), UIPath.MessageBox, ( MessageBoxManager.Result result ) => {
                        if( result == MessageBoxManager.Result.Ok ) {
                            Singleton<VipPayProxy>.instance.ShowPayPanel( true );
                        }
                    }, MessageBoxManager.Style.OKAndCancle );
                } else {
                    Singleton<MessageBoxManager>.instance.ShowMessage( Singleton<StringTableReader>.instance.GetItem( "no_challenge_times" ) );
                }
            }
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Runs CheckChallenge first, so sweeping obeys the same daily limit and reset prompts as a
    /// normal challenge. A transport error ends quietly; server error codes are handled in
    /// Resp_SweepTask.
    /// </summary>
    private IEnumerator DoSweep( int iLevel, int iCount ) {                 
        if( !CheckChallenge( iLevel, iCount ) )
            yield break;
        
        WaitForResp<TSKSweepTaskReq, TSKSweepTaskResp> net = new WaitForResp<TSKSweepTaskReq, TSKSweepTaskResp>( new TSKSweepTaskReq() {
            nTaskID = iLevel,
            nTimes = iCount
        }, true );
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( net );
        if( net.error == null ) {
            Resp_SweepTask( net.resp );
        }
    }

    /// <summary>
    /// Example: m_ResetUses [10, 20, 50] with one reset used gives 20; with three used the index is
    /// out of range and the result is 0.
    /// </summary>
    private int GetResetCost( int nTodayResetCnt ) {
        if( nTodayResetCnt >= 0 && nTodayResetCnt < m_ResetUses.Count ) {
            return m_ResetUses[nTodayResetCnt];
        }
        return 0;
    }

    /// <summary>
    /// Error code 0 is success and a positive code shows the server message; any other value shows
    /// nothing.
    /// </summary>
    private void Resp_SweepTask(TSKSweepTaskResp resp) {
        if( resp.nErrorCode == 0 ) {
            Singleton<MessageBoxManager>.instance.ShowMessage( Singleton<StringTableReader>.instance.GetItem( "sweep_finish" ) );

            if( resp.arrPrizeList.Count > 0 ) {
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( Singleton<LuckyDrawMngProxy>.instance.ShowRewardView( resp.arrPrizeList ) );
            }
            
            StageReader.TInfo mc = Singleton<StageReader>.instance.GetItem( new StageReader.TKey(resp.nTaskID) );
            if( mc == null ) {
                return;
            }

            // Only levels already in m_CompleteTasks get their daily count updated. The count is
            // clamped to the daily limit: 3 done plus 10 swept with times 5 stores 5.
            if( m_CompleteTasks.ContainsKey( resp.nTaskID ) ) {
                m_CompleteTasks[resp.nTaskID].nTodayCompletedCnt += resp.nTimes;
                m_CompleteTasks[resp.nTaskID].nTodayCompletedCnt = Math.Min( mc.times, m_CompleteTasks[resp.nTaskID].nTodayCompletedCnt );

                // Redrawing with m_iCurLevel refreshes the remaining-attempts text on an open
                // challenge panel.
                if( SingletonBehaviour<UIManager>.instance.IsPanelActive( UIPath.MissionChallengePanel ) ) {
                    ShowChallengeLevelPanel( m_iCurLevel );
                }
            }
        }else if (resp.nErrorCode > 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage( SingletonBehaviour<NetworkManager>.instance.GetErrorMessage( resp.nErrorCode ) );
        }
    }

    /// <summary>
    /// Two specific levels are gated by role data flags; when the flag is missing the matching
    /// guide plays and the challenge is refused. Every other level passes.
    /// </summary>
    private bool PrevCheckLevel( int iLevel ) {
        if( iLevel == 10100006 ) {
            if( !SingletonMonoBehaviour<RoleManager>.instance.HasDataFlag( GameDataFlag.GDF_StageOpen0_3 ) ) {
                Singleton<NoticProxy>.instance.GuidePlay( PlayerActionDef.PAD_OpenStageOne, true, ()=>{
                } );
                return false;
            }
        } else if( iLevel == 10100010 ) {
            if( !SingletonMonoBehaviour<RoleManager>.instance.HasDataFlag( GameDataFlag.GDF_StageOpen0_4 ) ) {
                Singleton<NoticProxy>.instance.GuidePlay( PlayerActionDef.PAD_OpenStageOne_SecondChapter, true, ()=>{
                } );
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Checks run in this order and any failure stops the challenge: song package for levels at or
    /// above 10100004, guide gates, level data, stage lock, daily attempts, an in-flight receive or
    /// existing mission, and finally stamina when not stand-alone.
    /// </summary>
    private void ChallengeLevel() {        

        if( m_iCurLevel >= 10100004 && !SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage( MultiExternalPackage.Song ) ) {
            return;
        }

        //新手指引判断
        if( !PrevCheckLevel( m_iCurLevel ) )
            return;


        MissionReader.Level curLevel = Singleton<MissionReader>.instance.GetLevel( m_iCurLevel );
        if( curLevel == null )
            return;

        StageInfoReader.TInfo stageInfo = Singleton<StageInfoReader>.instance.GetItem( curLevel.stage );
        if( stageInfo == null || stageInfo.openState == 0 || (stageInfo.needLevel != 0 && stageInfo.needLevel > SingletonMonoBehaviour<RoleManager>.instance.RoleLevel) ) {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage( "stage_lock" );
            return;
        }


        if( !CheckChallenge( m_iCurLevel, 1 ) )
            return;

        // reqing_Receive is true while Req_ReceiveTask waits, which stops a double tap from
        // sending two receive requests.
        if(  reqing_Receive || SingletonMonoBehaviour<MissionCreator>.instance.HasMission() )
            return;

        // Stand-alone mode starts the level at once with no server request and no stamina check.
        if( Const.standAlone ) {            
            BeginLevel( m_iCurLevel );
        } else {
            StageReader.TInfo mc = Singleton<StageReader>.instance.GetItem( m_iCurLevel );
            // If the level has no StageReader entry the stamina check is skipped.
            if( mc != null && SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nStamina < mc.stamina ) {
                Singleton<MessageBoxManager>.instance.ShowStringTableMessage( "not_enough_stamina" );
                return;
            }
            // The guide point is recorded before the request is sent, so it is set even if the
            // server then refuses.
            LevelReceiveStagePoint( m_iCurLevel );
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( Req_ReceiveTask( m_iCurLevel ) );
        }
    }

    /// <summary>
    /// state true shows the NPC tooltip and false hides it. The first six attrs map in order to
    /// nMan, nInt, nDex, nPer, nCha and nFee, so fewer than six entries shows nothing.
    /// </summary>
    private void ChallengeNpcTips( Transform target, int npcId, bool state ) {        
        if( state ) {
            NpcAttrReader.TInfo npcInfo = Singleton<NpcAttrReader>.instance.GetItem( npcId );
            if( npcInfo == null || npcInfo.attrs.Count < 6 )
                return;            

            NpcPropertyBox tips = (NpcPropertyBox)SingletonMonoBehaviour<TooltipsManager>.instance.GetOrCreate( ToolTipType.NpcProperty );
            if( tips == null )
                return;       
            
            PlayerPublicInfo info = new PlayerPublicInfo();
            info.attrInfo = new RoleAttrInfo();
            info.attrInfo.nMan = npcInfo.attrs[0];
            info.attrInfo.nInt = npcInfo.attrs[1];
            info.attrInfo.nDex = npcInfo.attrs[2];
            info.attrInfo.nPer = npcInfo.attrs[3];
            info.attrInfo.nCha = npcInfo.attrs[4];
            info.attrInfo.nFee = npcInfo.attrs[5];

            info.skillInfo = new RoleSkillInfo();
            // Skills and rarities are paired by position and stop at the shorter list: 3 skills
            // with 2 rarities yields 2 skill entries.
            for( int i = 0; i < npcInfo.skills.Count && i < npcInfo.skillRaritys.Count; i++ ) {
                SkillInfo skillInfo = new SkillInfo();
                skillInfo.skillID = (GameSkillID) npcInfo.skills[i];
                skillInfo.rarity = (SkillRarity) npcInfo.skillRaritys[i];
                info.skillInfo.arrSkillInfo.Add( skillInfo );
            }      

            tips.Show( string.Empty );
            tips.SetRole( info );
            SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition( tips,
                                                                           target,
                                                                           target,
                                                                           UIWidget.Pivot.Center );
        } else {
            SingletonMonoBehaviour<TooltipsManager>.instance.Hide( ToolTipType.NpcProperty );
        }
    }
    
    /// <summary>
    /// Replaces the whole completed set: NotFinish tasks are dropped and for a duplicated taskID
    /// only the first is kept. Each kept task fires a lock event, then CheckAutoAccept is given the
    /// req flag.
    /// </summary>
    private void RefreshCompleteTasks( List<TaskInfo> completeTasks , bool req = true) {
        m_CompleteTasks.Clear();
        foreach( TaskInfo task in completeTasks ) {
            if( !m_CompleteTasks.ContainsKey( task.taskID ) && task.state != (byte)TaskInfoState.NotFinish ) {
                m_CompleteTasks.Add( task.taskID, task );

                Singleton<NoticProxy>.instance.RespTriggerLockEvent( task.taskID );
            }
        }
        CheckAutoAccept( req );
    }

    /// <summary>
    /// Acts on the level picked by CheckAutoAccept. With call 1 and the world map shown it points
    /// the MissionChallenge guide at that stage and level; with call 0 it clears any mission and
    /// builds the pending one directly using m_iPendingStage. Nothing happens when FreshType is 1
    /// or no level is pending.
    /// </summary>
    private void DoAutoPendingLevel() {
        if ( SingletonMonoBehaviour<RoleManager>.instance.FreshType == 1 )
            return;

        if( m_iAutoPendingLevel == -1 )
            return;

        AutoAcceptTaskReader.TInfo acceptInfo = Singleton<AutoAcceptTaskReader>.instance.GetItem( m_iAutoPendingLevel );
        if( acceptInfo == null )
            return;

        MissionReader.Level curLevel = Singleton<MissionReader>.instance.GetLevel( m_iAutoPendingLevel );
        if( curLevel == null )
            return;

        if( acceptInfo.call == 1 ) {
            //go to entry
            if( SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap ) {
                MissionChallengeGuide.ms_Stage = curLevel.stage;
                MissionChallengeGuide.ms_Level = m_iAutoPendingLevel;
                Singleton<GuideProxy>.instance.curType = GuideType.MissionChallenge;
            }
        } else if( acceptInfo.call == 0 ) {
            SingletonMonoBehaviour<MissionCreator>.instance.ClearMission();
            
            //自动生成mission
            m_iCurLevel = m_iAutoPendingLevel;
            SingletonMonoBehaviour<MissionCreator>.instance.CreateMission( m_iPendingStage, m_iAutoPendingLevel, null, true );            
        }
    }

    /// <summary>
    /// Picks the first auto-accept entry, in AutoAcceptTaskReader enumeration order, that is not
    /// completed and whose preLevel is 0 or completed, records it as pending and returns its id.
    /// Entries with call 0 also send a receive request at once. Returns -1 when FreshType is 1 or
    /// nothing qualifies.
    /// </summary>
    private int CheckAutoAccept( bool bReq = true ) {
        if( SingletonMonoBehaviour<RoleManager>.instance.FreshType == 1 )
            return -1;        

        foreach( KeyValuePair<int, AutoAcceptTaskReader.TInfo> kvp in Singleton<AutoAcceptTaskReader>.instance.datas ) {
            if( !m_CompleteTasks.ContainsKey( kvp.Key ) ) {                
                MissionReader.Level curLevel = Singleton<MissionReader>.instance.GetLevel( kvp.Key );
                if( curLevel == null )
                    continue;

                if( curLevel.preLevel == 0 || m_CompleteTasks.ContainsKey( curLevel.preLevel ) ) {
                    m_iPendingStage = curLevel.stage;
                    m_iAutoPendingLevel = kvp.Key;

                    if( kvp.Value.call == 0 ) {                        
                        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( Req_ReceiveTask( kvp.Key ) );
                    }
                    return m_iAutoPendingLevel;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Levels with typex 3 or -3 are treated as avatar matches: a pass goes to OnAvatarMatchOK(1),
    /// a failure reports it and clears the mission. A level without StageReader data or of any
    /// other type only reports the pass flag.
    /// </summary>
    public void ContinueFromResult( bool bPass, int taskId ) {
        StageReader.TInfo levelInfo = Singleton<StageReader>.instance.GetItem( new StageReader.TKey(m_iCurLevel) );
        if( levelInfo == null ) {
            SingletonMonoBehaviour<MissionCreator>.instance.OnMissionPass( bPass );
        } else if( levelInfo.typex == 3 || levelInfo.typex == -3) {
            if( bPass ) {
                SingletonMonoBehaviour<MissionCreator>.instance.OnAvatarMatchOK( 1 );
            } else {
                SingletonMonoBehaviour<MissionCreator>.instance.OnMissionPass( bPass );
                SingletonMonoBehaviour<MissionCreator>.instance.ClearMission();
            }
        } else {
            SingletonMonoBehaviour<MissionCreator>.instance.OnMissionPass( bPass );
        }
    }

    /// <summary>
    /// When the level is an auto-accept call 0 entry and GameManager has a state change pending,
    /// only m_iCurLevel is recorded. Otherwise the previous avatar style and mission are cleared,
    /// analytics are logged, the challenge panel is closed and a new mission object is built and
    /// played.
    /// </summary>
    public void BeginLevel( int iLevel ) {
        // Clearing the marker here means RestoreMission's guide checks only react to a completion
        // reported after this level starts.
        m_iNewCompleteStage = -1;
        AutoAcceptTaskReader.TInfo ari = Singleton<AutoAcceptTaskReader>.instance.GetItem( iLevel );
        if( ari != null && ari.call == 0 && SingletonBehaviour<GameManager>.instance.statePending) {
            m_iCurLevel = iLevel;    
        } else {
            Singleton<AvatarStyleProxy>.instance.Clear();
            SingletonMonoBehaviour<MissionCreator>.instance.ClearMission();
            m_iCurLevel = iLevel;
            TalkingDataAngent.OnMissionBegin(iLevel.ToString());
            SingletonBehaviour<UIManager>.instance.DestroyPanel( UIPath.MissionChallengePanel, false );
            StageReader.TInfo levelInfo = Singleton<StageReader>.instance.GetItem( new StageReader.TKey(m_iCurLevel) );
            // Without stage data nothing is built and the guide is not advanced.
            if( levelInfo == null )
                return;

            string templetName = null;
            // A positive typex selects a template name, for example typex 2 gives "templet2"; zero
            // or negative keeps the default null.
            if( levelInfo.typex > 0 )
                templetName = "templet" + levelInfo.typex.ToString();

            // The stage passed in is m_iCurStage, set by the last ShowChallengeLevelPanel or
            // SetCurrentStage call, not looked up from iLevel.
            GameObject goMission = SingletonMonoBehaviour<MissionCreator>.instance.CreateMission( m_iCurStage, iLevel, templetName, false);
            if( goMission != null ) {
                if( levelInfo.typex > 0 ) {
                    LuaComponet luaComponet = goMission.GetComponent< LuaComponet >();
                    if( luaComponet != null ) {
                        if( levelInfo.bg != 0 ) {
                            luaComponet.SetProperty( "storyID", levelInfo.bg );
                        }

                        if( !string.IsNullOrEmpty( levelInfo.bgm ) ) {
                            luaComponet.SetProperty( "BGM", levelInfo.bgm );
                        }

                        // Nonzero lua entries become Lua properties by position: lua[0] sets
                        // "dialogID01" and lua[1] sets "dialogID02".
                        for( int i = 0; i < levelInfo.lua.Length; i++ ) {
                            if( levelInfo.lua[i] != 0 ) {
                                luaComponet.SetProperty( string.Format( "dialogID0{0}", i + 1 ), levelInfo.lua[i] );
                            }
                        }
                    }
                }

                Mission mis = goMission.GetComponent<Mission>();
                if( mis != null ) {
                    mis.Play();
                }
            }

            // Advances the guide only after the mission object has been created and played.
            Singleton<GuideProxy>.instance.Next( true );
        }
            
    }

    public void EndLevel() {
        
    }

    /// <summary>
    /// Fills panel slot index of the fixed or random award row. Item awards get an icon, rarity
    /// frame and quantity text, with the quantity left blank for cloth and beauty items; part
    /// awards get a drop part icon and a fixed background. Out-of-range indices, a closed panel or
    /// missing item data leave the slot untouched.
    /// </summary>
    private void DoShowLevelAwards( int index, int deIndex, bool fix ) {
        List<Award> awards = fix ? m_LevelFixAwards : m_LevelRanAwards;
        if( index < 0 || index >= awards.Count ) {
            return;
        }

        MissionChallengePanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionChallengePanel>( UIPath.MissionChallengePanel , false);
        if( kPanel == null )
            return;

        Award info = awards[index];
        if( info.awardType == (byte)Award.RewardType.Item ) {
            ItemData desTable = Singleton<ItemReader>.instance.GetItem( (uint)info.itemId );
            if( desTable == null )
                return;

            ItemData tTable = Singleton<ItemReader>.instance.GetItem( (uint)info.itemId );
            if( tTable == null )
                return;
           
            string iconPath = StoreProxy.GetItemIconPath( desTable );
            string raritySprite = StoreProxy.GetItemRaritySprite( (uint)info.itemId );
           
            string amount = string.Empty;
            if( !tTable.isCloth && !tTable.isBeauty )
                amount = StoreProxy.GetItemQuantityString( tTable, (uint)info.quantity );
           
            kPanel.SetAward( fix, index, (uint)info.itemId, iconPath, raritySprite, amount, true );
        } else if( info.awardType == (byte)Award.RewardType.Part ) {
            // The cast relies on every entry marked as a part award being a PartAward, which is
            // how ShowChallengeLevelPanel builds them.
            PartAward pa = (PartAward)info;
            ItemDropPartReader.TInfo itemPart = Singleton<ItemDropPartReader>.instance.GetItem( pa.part );
            if( itemPart == null )
                return;

            string iconPath = "Icon/dropParts/" + itemPart.icon;
            kPanel.SetAward( fix, index, pa.part, iconPath, "droppart_bk", string.Empty, false );
        }
    }

    /// <summary>
    /// The player's own record uses their nickname; a friend's record is shown only if the friend
    /// is known and has at least one task. Positions 0, 1 and 2 get the rank1 to rank3 icons, and
    /// the score is that of the first task.
    /// </summary>
    private void ShowFriendRecord( WrapContentImpl<FriendItem> impl, int index, int deIndex ) {
        if( index < 0 || index >= m_FriendRecords.Count ) {
            return;
        }
        
        string name = string.Empty;
        PlayerMissionList record = m_FriendRecords[index];
        if ( record.roleid != SingletonMonoBehaviour<RoleManager>.instance.RoleId )
        {
            FriendVO friend = SingletonMonoBehaviour<FriendManager>.instance.GetFriendVO( record.roleid );
            if( friend == null || record.arrTask.Count == 0)
                return;

           name = friend.NickName;
        }
        else
        {
            name = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick;
        }

      
        string prizeIcon = string.Empty;
        if( index == 0 )
            prizeIcon = "rank1";
        else if( index == 1 )
            prizeIcon = "rank2";
        else if( index == 2 )
            prizeIcon = "rank3";

        FriendItemVo item = new FriendItemVo();
        item.rank = prizeIcon;
        item.name = name;
        item.score = record.arrTask.Count > 0 ? record.arrTask[0].nTaskScore.ToString() : string.Empty;
        impl.SetItem( index, item );
    }

    /// <summary>
    /// Runs the stored OK callback, closes the box, then clears both callbacks so the next box
    /// cannot run them.
    /// </summary>
    private void MissionBoxOK() {
        if( m_Ok != null )
            m_Ok();
        SingletonBehaviour<UIManager>.instance.DestroyPanel( UIPath.MessageMissionBoxPanel, false );
        m_Ok = null;
        m_Cancel = null;
    }

    public void MissionBoxCancel() {
        if( m_Cancel != null )
            m_Cancel();
        SingletonBehaviour<UIManager>.instance.DestroyPanel( UIPath.MessageMissionBoxPanel, false );
        m_Ok = null;
        m_Cancel = null;
    }

    /// <summary>
    /// Does nothing while any guide is active. Auto-accept call 2 for FreshType 0 right after task
    /// 10100003 only checks the raffle guide. Otherwise the lobby and stage are reopened unless a
    /// call 0 level is pending for FreshType 0, the pending level is handled, and the composite or
    /// avatar level-up guide starts when the new completion matches its trigger stage.
    /// </summary>
    public void RestoreMission() {

        if( Singleton<GuideProxy>.instance.curType != GuideType.TypeNull )
             return;
       
        AutoAcceptTaskReader.TInfo acceptInfo = Singleton<AutoAcceptTaskReader>.instance.GetItem( m_iAutoPendingLevel );
        if( acceptInfo != null && acceptInfo.call == 2 && SingletonMonoBehaviour<RoleManager>.instance.FreshType == 0 && m_iNewCompleteStage == 10100003 ) {
            CheckMainTaskGuide();
            return;
        }
        if ( !( acceptInfo != null && acceptInfo.call == 0 && SingletonMonoBehaviour<RoleManager>.instance.FreshType == 0 ) )
        {
            ShowMissionLobbyPanel();
            ShowStage( m_iCurStage );
        }

        DoAutoPendingLevel();

        if (m_iNewCompleteStage == CompositeGuide.ms_Stage)
        {
            Singleton<GuideProxy>.instance.BeginGuide(GuideType.CompositeGuide);
        }

        if (m_iNewCompleteStage == AvatarLevelUpGuide.ms_Stage)
        {
            Singleton<GuideProxy>.instance.BeginGuide(GuideType.AvatarLevelUpGuide);
        }
    }

    // 是否可以接任务
    public bool GetTaskState( int id ) {
        // True when the main task is held and its state is not 2.
        if( mainTaskDic.ContainsKey( id ) && mainTaskDic[id].state != 2 ) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks in mainTaskDic first, then in the completed tasks, and returns 0 when the id is in
    /// neither.
    /// </summary>
    public int GetMainTaskState( int id ) {
        if( mainTaskDic.ContainsKey( id ) ) {
            return mainTaskDic[id].state;
        } else if( m_CompleteTasks.ContainsKey( id ) ) {
            return m_CompleteTasks[id].state;
        }
        return 0;
    }

    // 是否任务开启（不一定接）
    public bool HasMainTask( int id ) {
        // Only checks presence in mainTaskDic, whatever the task's state.
        if( mainTaskDic.ContainsKey( id ) ) {
            return true;
        }
        return false;
    }

    public bool GetGuideTaskCreatroom() {
        // True only while main task 20200001 is in state 1, the CanGetPrize value.
        if( mainTaskDic.ContainsKey( 20200001 ) && mainTaskDic[20200001].state == 1 ) {
            return true;
        }
        return false;
    }

    public void CheckMainTaskGuide() {
        // All conditions must hold: FreshType 0, task 10100003 completed, no active guide, both
        // raffle entries present, and the ten-draw entry with nonzero freeTimes and ifOpen 1. The
        // ContainsKey checks come before the indexer reads, so a missing entry returns false
        // instead of throwing KeyNotFoundException.
        if( SingletonMonoBehaviour<RoleManager>.instance.FreshType == 0 
            && m_CompleteTasks.ContainsKey( 10100003 ) 
            && Singleton<GuideProxy>.instance.curType == GuideType.TypeNull
            && Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey( SpecialActType.SAT_Raffle ) 
            && Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey( SpecialActType.SAT_Raffle_Ten_Really ) 
            && Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.SAT_Raffle_Ten_Really].freeTimes != 0 
            && Singleton<ActProxy>.instance.m_SpecialInfo[SpecialActType.SAT_Raffle_Ten_Really].ifOpen == 1 )
        {
            SingletonBehaviour<UIManager>.instance.DestroyPanel( UIPath.MissionLobbyPanel ) ;
            SingletonBehaviour<UIManager>.instance.DestroyPanel( UIPath.MissionPanel ) ;
            Singleton<GuideProxy>.instance.TryLockAllScreen();
            Singleton<GuideProxy>.instance.taskGuide(GuideType.RaffTenCion );
        }  
    }

    /// <summary>
    /// reposLobbyList is true only when the lobby panel does not exist yet; then the list is
    /// repositioned and the intro tween plays. The GotoMission1 to 3 guides are set to steps 1 to 3
    /// and advanced once the panel has loaded.
    /// </summary>
    public void ShowMissionLobbyPanel() {
        isNeedRestorePanel = false;     
        //reset when no panel exist, means coming to these panel first time
        bool reposLobbyList = (SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionLobbyPanel>( UIPath.MissionLobbyPanel , false) == null);
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<MissionLobbyPanel>( UIPath.MissionLobbyPanel, ( kPanel ) => {
            // Assigns with =, replacing whatever click handler StageItem held before.
            StageItem.Action_ClickStage = ClickStage;
            kPanel.m_Stages.Action_ShowItems = ShowStageItem;
            kPanel.m_StageList.ResetContent( m_ListStageIds.Count, reposLobbyList );
            
            if( reposLobbyList ) {
                kPanel.PlayTween();
            }

            if ( Singleton<GuideProxy>.instance.curType == GuideType.GotoMission1 ) {
                Singleton<GuideProxy>.instance.step = 1;
                Singleton<GuideProxy>.instance.Next( true );
            } else if( Singleton<GuideProxy>.instance.curType == GuideType.GotoMission2 ) {
                Singleton<GuideProxy>.instance.step = 2;
                Singleton<GuideProxy>.instance.Next( true );
            } else if( Singleton<GuideProxy>.instance.curType == GuideType.GotoMission3 ) {
                Singleton<GuideProxy>.instance.step = 3;
                Singleton<GuideProxy>.instance.Next( true );
            }
        } );
    }

    /// <summary>
    /// Builds the view data for one lobby row; a missing or closed stage sets a null item. A stage
    /// is locked when IsStageEnable fails or the role is below needLevel, for example "Lv.15".
    /// openState 2 stages show the "YetOpen" text and "0/0" stars; others show current/maximum
    /// stars such as "8/12".
    /// </summary>
    public void ShowStageItem( WrapContentImpl<StageItem> impl, int index, int deIndex ) {
        if( index < 0 || index >= m_ListStageIds.Count ) {
            return;
        }
        int istageId = m_ListStageIds[index];
        StageInfoReader.TInfo table = Singleton<StageInfoReader>.instance.GetItem( m_ListStageIds[index] );
        if( table == null || table.openState == 0 ) {
            impl.SetItem( index, null );
            return;
        }

        int iCurrentStar = 0;
        int iMaxStar = 0;
        GetStageStar( istageId, ref iCurrentStar, ref iMaxStar );
        StageItemVO item = new StageItemVO();
        item.name = table.name;
        item.nameIndex = string.Format( Singleton<StringTableReader>.instance.GetItem( "stage_index" ), istageId );
        item.locked = !IsStageEnable(istageId) || table.needLevel > SingletonMonoBehaviour<RoleManager>.instance.RoleLevel;
        item.icon = string.Format( "Icon/mission/level_{0}", istageId );
        if (table.openState == 2)
        {
            item.lockCondition = Singleton<StringTableReader>.instance.GetItem("YetOpen");
            item.starValue = "0/0";
        }
        else
        {
            item.lockCondition = item.locked ? string.Format("Lv.{0}", table.needLevel) : string.Empty;
            item.starValue = string.Format("{0}/{1}", iCurrentStar, iMaxStar);
        }
        item.selected = m_LastFightStage == istageId;
        item.stageId = istageId;
        impl.SetItem( index, item );
    }

    /// <summary>
    /// Refuses locked stages, ends any GotoMission guide, saves the choice to PlayerPrefs, redraws
    /// the list so the highlight follows the new stage, then opens it.
    /// </summary>
    public void ClickStage( int stageId ) {
        if( IsStageEnable(  stageId ) == false ) {
            Singleton<MessageBoxManager>.instance.ShowMessage( Singleton<StringTableReader>.instance.GetItem( "unlock_stage" ) );
            return;
        }

        if( Singleton<GuideProxy>.instance.curType == GuideType.GotoMission1 || Singleton<GuideProxy>.instance.curType == GuideType.GotoMission2 || Singleton<GuideProxy>.instance.curType == GuideType.GotoMission3 )
            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;    

        m_LastFightStage = stageId;
        PlayerPrefs.SetInt( "FightStage" , m_LastFightStage );
        MissionLobbyPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionLobbyPanel>( UIPath.MissionLobbyPanel , false);
        if( kPanel != null ) {            
            kPanel.m_StageList.ResetContent( m_ListStageIds.Count, false );
        }

        ShowStage( stageId );
    }

    /// <summary>
    /// Finds the stage's list position by linear search and returns silently if it is absent. Once
    /// MissionPanel loads, the previous stage slides out almost at once (0.01) when it differs, the
    /// new one slides in and its levels are redrawn, the guide advances, and an NPC animation plays
    /// for the last avatar result before that result is reset.
    /// </summary>
    public void ShowStage( int iStage ) {
        int iStageIndex = -1;
        for( int i = 0; i < m_ListStageIds.Count; ++i ) {
            if( iStage == m_ListStageIds[i] ) {
                iStageIndex = i;
                break;
            }
        }
        if( iStageIndex == -1 )
            return;

        SingletonBehaviour<UIManager>.instance.AddPanelAsync( UIPath.MissionPanel, ( go ) => {            
            MissionPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionPanel>( UIPath.MissionPanel , false);
            if ( iStageIndex != m_iCurStageIndex && 
            		m_iCurStageIndex >= 0 && 
            		m_iCurStageIndex < m_ListStageIds.Count ) {
                MissionReader.TInfo last = Singleton<MissionReader>.instance.GetStage( m_ListStageIds[m_iCurStageIndex] );
                if( last != null ) {
                    panel.MoveStageOut( last.key, -1, 0.01f );
                }
            }
            if ( SetCurrentStage( iStageIndex ) ) {
                panel.MoveStageIn( m_ListStageIds[iStageIndex], -1, 0.0f );
                RefreshLevelPanel();				
            }		

            Singleton<GuideProxy>.instance.Next(true);
            
            if (m_eNewCompleteMissionRightNow == CompleteMission.Victory) {
                // The parity of a random value picks one of the two victory animations.
                panel.PlayEntityAnimation(Util.Random(0, 100) % 2 == 0 ? "npc/npc_cat_kaixin" : "npc/npc_cat_zhuanquan");
            } else if (m_eNewCompleteMissionRightNow == CompleteMission.Defeat) {
                panel.PlayEntityAnimation("npc/npc_cat_tiaopi");
            }
            m_eNewCompleteMissionRightNow = CompleteMission.None;
        });
    }

    /// <summary>
    /// Ignores clicks when the current stage has no data or the slot is outside m_ListLevelIds.
    /// </summary>
    private void ClickedLevel( int iLevelIndex ) {
        MissionReader.TInfo curStage = Singleton<MissionReader>.instance.GetStage( m_iCurStage );
        if( curStage == null ) return;

        if( iLevelIndex < 0 || iLevelIndex >= m_ListLevelIds.Count ) return;

        int iLevel = m_ListLevelIds[iLevelIndex];

        ShowChallengeLevelPanel( iLevel );

        Singleton<GuideProxy>.instance.Next( true );
    }

    /// <summary>
    /// Sets a challenge guide point when level 10100002 is opened; LevelReceiveStagePoint sets the
    /// end point when it is challenged.
    /// </summary>
    private void LevelClickStagePoint( int iLevel ) {
        if( iLevel == 10100002 ) {
            SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint( GuideStage.GSID_Challenge_Pos, true );
        }
    }

    private void LevelReceiveStagePoint( int iLevel ) {
        if( iLevel == 10100002 ) {
            SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint( GuideStage.GSID_Challenge_End, true );
        }
    }

    /// <summary>
    /// Validates level and stage data, then unlocks ChallengeLevel by clearing reqing_Receive even
    /// if a receive request is still running. m_iCurLevel and m_iCurStage are set before the panel
    /// loads, and true is returned as soon as the panel request is made, before its contents are
    /// filled.
    /// </summary>
    public bool ShowChallengeLevelPanel( int iLevel ) {
        MissionReader.Level levelTable = Singleton<MissionReader>.instance.GetLevel( iLevel );
        if( levelTable == null ) return false;

        StageReader.TInfo levelStageeTable = Singleton<StageReader>.instance.GetItem(  new StageReader.TKey(iLevel)  );
        if( levelStageeTable == null ) {
            return false;
        }

        reqing_Receive = false;
        
        LevelClickStagePoint( iLevel );

        if( IsLevelEnable( levelTable.id ) == false ) {
            Singleton<MessageBoxManager>.instance.ShowMessage( Singleton<StringTableReader>.instance.GetItem( "unlock_stage" ) );
            return false;
        }

        m_iCurLevel = levelTable.id;
        m_iCurStage = levelTable.stage;


        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync( UIPath.MissionChallengePanel, ( kPanel ) => {
            MissionChallengePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionChallengePanel>( UIPath.MissionChallengePanel , false);
            panel.m_FriendImpl.Action_ShowItems = ShowFriendRecord;

            int roleStamina = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.Stamina;
            // Shown as stage cost over current stamina, for example "6/40".
            string stamina = string.Format( "{0}/{1}", levelStageeTable.stamina, roleStamina );
            int iTodayCompletedCount = 0;
            int iStar = 0;
            if( m_CompleteTasks.ContainsKey( m_iCurLevel ) ) {
                iTodayCompletedCount = m_CompleteTasks[m_iCurLevel].nTodayCompletedCnt;
                iStar = m_CompleteTasks[m_iCurLevel].taskStar;
            }
            // Remaining over daily limit: times 5 with 3 done today shows "2/5".
            string times = string.Format( "{0}/{1}", levelStageeTable.times - iTodayCompletedCount, levelStageeTable.times );


            panel.SetInfo( levelTable.name, stamina, times, levelStageeTable.stamina.ToString() );
            List<string> npcNames = new List<string>();
            for ( int i = 0; i < levelStageeTable.npcIds.Count; ++i )
            {
                NpcAttrReader.TInfo npc = Singleton<NpcAttrReader>.instance.GetItem( levelStageeTable.npcIds[i] );
                if ( npc == null )
                    continue;
                npcNames.Add( npc.namex );
            }
            panel.SetNpcs( npcNames, levelStageeTable.npcIds );

            m_LevelFixAwards.Clear();
            m_LevelRanAwards.Clear();
            bool completed = IsLevelCompleted(iLevel);
            // Completed levels show the agPrices list, uncompleted ones the prices list.
            List<Award> showingPrices = completed ? levelStageeTable.agPrices : levelStageeTable.prices;


  
            // Cloth and beauty items go to the fixed row only if their gender bits overlap the
            // player's (player 1, item 3 gives 1 & 3 = 1, a match); chips are matched on the item
            // they turn into and go to the random row; anything else goes to the fixed row.
            for (int i = 0; i < showingPrices.Count; ++i) {
                Award ad = showingPrices[i];
                ItemData tTable = Singleton<ItemReader>.instance.GetItem( (uint)ad.itemId );
                if ( tTable == null )
                    continue;

                if ( tTable.isCloth || tTable.isBeauty ) {
                    uint gender = tTable.Gender;
                    if( (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender & gender ) != 0 ) {
                        m_LevelFixAwards.Add( ad );
                    }
                } else if( tTable.isChip ) {
                    uint itemId = Singleton<ItemReader>.instance.GetChipToItem( (uint)ad.itemId );
                    ItemData item = Singleton<ItemReader>.instance.GetItem( itemId );
                    if( item == null )
                        continue;

                    uint gender = item.Gender;
                    if( ( SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender & gender ) != 0 ) {
                        m_LevelRanAwards.Add( ad );
                    }
                } else {
                    m_LevelFixAwards.Add( ad );
                }
            }

            // clothList entries always go to the random row when they match the player's gender or
            // have no gender rule.
            for (int i = 0; i < levelStageeTable.clothList.Count; ++i) {
                Award ac = levelStageeTable.clothList[i];
                ItemData tTable = Singleton<ItemReader>.instance.GetItem((uint)ac.itemId);
                if (tTable == null)
                    continue;

                if (tTable.isCloth || tTable.isBeauty) {
                    uint gender = tTable.Gender;
                    if ((SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender & gender) != 0) {
                        m_LevelRanAwards.Add(ac);
                    }
                } else if (tTable.isChip) {
                    uint itemId = Singleton<ItemReader>.instance.GetChipToItem((uint)ac.itemId);
                    ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
                    if (item == null)
                        continue;

                    uint gender = item.Gender;
                    if ((SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender & gender) != 0) {
                        m_LevelRanAwards.Add(ac);
                    }
                } else {
                    m_LevelRanAwards.Add(ac);
                }
            }

			// Each drop part becomes a PartAward with quantity 1, so DoShowLevelAwards can give it
			// the part icon.
			for (int i = 0; i < levelStageeTable.DropParts.Count; ++i) {
				PartAward pa = new PartAward();
				pa.awardType = (byte)Award.RewardType.Part;
				pa.part = levelStageeTable.DropParts[i];
				pa.quantity = 1;
				m_LevelRanAwards.Add( pa );
			}
			
			// Material prizes are added to the random row without any gender filter.
			m_LevelRanAwards.AddRange( levelStageeTable.matePrices );

			panel.ResetAward(); 
			// Slots are filled in list order so each slot index equals the award's list position.
			for( int i = 0; i < m_LevelFixAwards.Count; ++i ) {
				DoShowLevelAwards( i, 0, true );
			}
			for( int i = 0; i < m_LevelRanAwards.Count; ++i ) {
				DoShowLevelAwards( i, 0, false );
			}
			panel.RepositionAward();

			// The friend list stays empty until Req_GetTaskRecord returns and resizes it.
			panel.m_FriendsList.ResetContent( 0 );
			
			// Both sweep controls receive the same iStar < 3 flag and the same "full_star_open"
			// text.
			panel.SetMultiSweepAble( iStar < 3, Singleton<StringTableReader>.instance.GetItem( "full_star_open" ) );
			panel.SetSweepAble( iStar < 3, Singleton<StringTableReader>.instance.GetItem( "full_star_open" ) );
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( Req_GetTaskRecord( m_iCurLevel ) );

			bool standAlone =  SingletonMonoBehaviour<RoleManager>.instance.FreshType == 1;
			AutoAcceptTaskReader.TInfo acceptInfo = Singleton<AutoAcceptTaskReader>.instance.GetItem( m_iCurLevel );
			bool isAutoAcceptCallEntry = acceptInfo != null;
			// The voice line plays for FreshType 1, for levels that are not auto-accept entries,
			// or for levels already completed.
			if( standAlone || !isAutoAcceptCallEntry || IsLevelCompleted( m_iCurLevel ))
			SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect( "voice/kiki_38", true );

		});
        return true;
    }

    /// <summary>
    /// Requests a box preview with type 2 for the current chapter (stage key minus one);
    /// Req_FullStarPrize shows the confirm panel when it answers.
    /// </summary>
    private void ClickStarAward(int index)
    {
        MissionPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionPanel>(UIPath.MissionPanel , false);
        if (panel == null) return;

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_FullStarPrize( 2, index, m_iCurStage - 1 ) );
        
    }

    /// <summary>
    /// The target is the current position minus iDirection, clamped to the list: position 2 with
    /// direction 1 goes to 1, with -1 to 3. At either end the clamp returns the same position and
    /// nothing moves. Locked targets show a message; otherwise both stages slide over 0.3 seconds
    /// and the levels are redrawn.
    /// </summary>
    private void MoveStagePage( int iDirection ) {
        MissionPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionPanel>( UIPath.MissionPanel , false);
        if( panel == null ) return;

        int targetIndex = Mathf.Clamp( m_iCurStageIndex - iDirection, 0, m_ListStageIds.Count - 1 );
        if( targetIndex == m_iCurStageIndex )
            return;

        int newStage = m_ListStageIds[targetIndex];
        if ( IsStageEnable( newStage ) == false )
        {
            Singleton<MessageBoxManager>.instance.ShowMessage( Singleton<StringTableReader>.instance.GetItem( "unlock_stage" ) );
            return;
        }

        if( m_iCurStageIndex >= 0 && m_iCurStageIndex < m_ListStageIds.Count ) {
            MissionReader.TInfo last = Singleton<MissionReader>.instance.GetStage( m_ListStageIds[m_iCurStageIndex] );
            if( last != null ) {
                panel.MoveStageOut( last.key, iDirection, 0.3f );
            }
        }
        if( SetCurrentStage( targetIndex ) ) {
            panel.MoveStageIn( m_ListStageIds[targetIndex], iDirection, 0.3f );

            RefreshLevelPanel();
        }
    }

    /// <summary>
    /// State changes only when the stage has MissionReader data; on success the level id list is
    /// rebuilt in the table's order.
    /// </summary>
    private bool SetCurrentStage( int iStageIndex ) {
        if( iStageIndex < 0 || iStageIndex >= m_ListStageIds.Count )
            return false;

        MissionReader.TInfo stageTable = Singleton<MissionReader>.instance.GetStage( m_ListStageIds[iStageIndex] );
        if( stageTable != null ) {

            m_iCurStageIndex = iStageIndex;
            m_iCurStage = stageTable.key;

            m_ListLevelIds.Clear();
            foreach( KeyValuePair<int, MissionReader.Level> kvp in stageTable.levels ) {
                m_ListLevelIds.Add( kvp.Key );
            }
            return true;
        }
        return false;
    }

    public bool IsLevelCompleted( int level ) {
        if( m_CompleteTasks.ContainsKey( level ) ) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Stand-alone mode unlocks every level. Otherwise a level is open when it is completed, has
    /// preLevel 0, or its preLevel is completed; a level without table data is closed.
    /// </summary>
    public bool IsLevelEnable( int level ) {
        if( Const.standAlone )
            return true;

        bool enable = false;
        if( m_CompleteTasks.ContainsKey( level ) ) {
            enable = true;
        } else {
            MissionReader.Level levelTable = Singleton<MissionReader>.instance.GetLevel( level );
            if( levelTable == null )
                return enable;
            if( levelTable.preLevel == 0 || m_CompleteTasks.ContainsKey( levelTable.preLevel ) ) {
                enable = true;
            }
        }
        return enable;
    }
#region Get star info
    /// <summary>
    /// Each level can give at most 3 stars and stored stars are capped at 3. Example: 4 levels give
    /// max 12; completed levels with 3, 2 and 5 stars give 3 + 2 + 3 = 8.
    /// </summary>
    private bool GetStageStar( int stage, ref int curStar, ref int maxStar )
    {
        curStar = maxStar = 0;
        MissionReader.TInfo stageTable = Singleton<MissionReader>.instance.GetStage(stage);
        if (stageTable == null)
            return false;

        maxStar = 3 * stageTable.levels.Count;
        foreach (KeyValuePair<int, MissionReader.Level> kvp in stageTable.levels)
        {
            if (m_CompleteTasks.ContainsKey(kvp.Key))
            {
                curStar += Math.Min(3, m_CompleteTasks[kvp.Key].taskStar);
            }
        }
        return true;
    }
#endregion
    /// <summary>
    /// A stage must exist, be open and not need a higher role level; then it is open if any of its
    /// levels is completed or unlockable by the same rule as IsLevelEnable.
    /// </summary>
    public bool IsStageEnable( int stage ) {
        if (Const.standAlone)
            return true;

        StageInfoReader.TInfo stageinfo = Singleton<StageInfoReader>.instance.GetItem( stage );
        if( stageinfo == null || stageinfo.openState == 0 || ( stageinfo.needLevel != 0 && stageinfo.needLevel > SingletonMonoBehaviour<RoleManager>.instance.RoleLevel ) ) {
            return false;
        }
        MissionReader.TInfo stageTable = Singleton<MissionReader>.instance.GetStage( stage );
        if( stageTable == null ) {
            return false;
        }
        foreach( KeyValuePair<int, MissionReader.Level> kvp in stageTable.levels ) {
            if( m_CompleteTasks.ContainsKey( kvp.Key ) )
                return true;

            MissionReader.Level levelData = Singleton<MissionReader>.instance.GetLevel( kvp.Key );
            if( levelData == null )
                continue;

            if( levelData.preLevel == 0 || m_CompleteTasks.ContainsKey( levelData.preLevel ) ) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A stage is clear only when every one of its levels is in the completed set.
    /// </summary>
    private bool IsStageClear( int stage ) {
        if( Const.standAlone )
            return true;

        MissionReader.TInfo stageTable = Singleton<MissionReader>.instance.GetStage( stage );
        if( stageTable == null ) {
            return false;
        }
        foreach( KeyValuePair<int, MissionReader.Level> kvp in stageTable.levels ) {
            if( !m_CompleteTasks.ContainsKey( kvp.Key ) )
                return false;
        }
        return true;
    }

    /// <summary>
    /// Each level gets a state: open with 0 stars is "doing", open with stars is "pass", closed is
    /// "unlock". The character marker goes to the last "doing" level, or -1 when there is none, and
    /// the star boxes are refreshed afterwards.
    /// </summary>
    private void RefreshLevelPanel() {
        MissionPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionPanel>( UIPath.MissionPanel , false);
        if( panel == null )
            return;

        MissionReader.TInfo curStage = Singleton<MissionReader>.instance.GetStage( m_iCurStage );
        if( curStage == null ) return;

        panel.ResetLevels( m_iCurStage );

        int iDoingIndex = -1;
        int levelIndex = 0;

        foreach (KeyValuePair<int, MissionReader.Level> kvp in curStage.levels) {

            bool isEnable = IsLevelEnable(kvp.Key);

            int iStar = 0;
            if (m_CompleteTasks.ContainsKey(kvp.Key)) {
                TaskInfo taskInfo = m_CompleteTasks[kvp.Key];
                iStar = Math.Min(3, taskInfo.taskStar);
            }
            
            string state = string.Empty;
            if (isEnable && iStar <= 0) {
                iDoingIndex = levelIndex;
                state = "doing";
            } else {
                state = isEnable ? "pass" : "unlock";
            }

            panel.SetLevelState(m_iCurStage, levelIndex, iStar, isEnable, state, kvp.Key.ToString());
            ++levelIndex;
        }

        panel.ShowEntityPosition( iDoingIndex );

        RefreshStageAward();
    }

    /// <summary>
    /// Three boxes unlock at 10, 20 and 30 stars of the current stage, and the bar shows total/30:
    /// 15 stars fill half. Box i is offered when (i + 1) * 10 &lt;= total and it has not been
    /// claimed.
    /// </summary>
    private void RefreshStageAward()
    {
        MissionPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionPanel>(UIPath.MissionPanel, false);
        if (panel == null)
            return;

        MissionReader.TInfo curStage = Singleton<MissionReader>.instance.GetStage(m_iCurStage);
        if (curStage == null) return;

        m_totalStar = 0;
        foreach (KeyValuePair<int, MissionReader.Level> kvp in curStage.levels)
        {
            if (m_CompleteTasks.ContainsKey(kvp.Key))
            {
                TaskInfo taskInfo = m_CompleteTasks[kvp.Key];
                int iStar = Math.Min(3, taskInfo.taskStar);
                m_totalStar += iStar;
            }
        }
        panel.SetTotalStar(m_totalStar.ToString());

        panel.SetStarBar(m_totalStar / 30.0f);

        for (int i = 0; i < 3; ++i)
        {
            bool canGet = (i + 1) * 10 <= m_totalStar;
            bool gotted = GotFullStarPrize(m_iCurStage - 1, i);
            panel.SetTeasureInfo(i, canGet && !gotted, gotted);
        }
    }

    /// <summary>
    /// Out-of-range chapter or box counts as unclaimed; a state of 1 means claimed.
    /// </summary>
    private bool GotFullStarPrize(int stage, int box)
    {
        if (stage < 0 || stage >= m_StageAwards.Count)
            return false;

        if (box < 0 || box >= m_StageAwards[stage].arrBoxState.Count)
            return false;

        return m_StageAwards[stage].arrBoxState[box] == 1;
    }

    /// <summary>
    /// Returns the position of the level within its stage by comparing Value.id, or -1 when the
    /// stage or level is missing.
    /// </summary>
    public int GetLevelIndex( int iStage, int iLevel ) {
        MissionReader.TInfo stageTable = Singleton<MissionReader>.instance.GetStage( iStage );
        if( stageTable == null ) {
            return -1;
        }

        int iIndex = 0;

        foreach( KeyValuePair<int, MissionReader.Level> kvp in stageTable.levels ) {
            if( iLevel == kvp.Value.id ) {
                return iIndex;
            }

            ++iIndex;
        }

        return -1;
    }

    /// <summary>
    /// An unknown level shows an error box only in debug builds; in other builds nothing is shown.
    /// </summary>
    public void ShowMissionAcceptBox( int stageId, int levelId, System.Action ok = null, System.Action cancel = null ) {
        MissionReader.Level curLevel = Singleton<MissionReader>.instance.GetLevel( levelId );
        if( curLevel == null ) {
            if (UnityEngine.Debug.isDebugBuild)
                ShowMissionAcceptBox( "error stageId = " + stageId.ToString(),
                                  "error levelId = " + levelId.ToString(), ok, cancel );
        } else {
            ShowMissionAcceptBox( curLevel.name, curLevel.desc, ok, cancel );
        }
    }

    /// <summary>
    /// Callbacks are stored only once the panel has loaded; a null cancel greys out the cancel
    /// button.
    /// </summary>
    public void ShowMissionAcceptBox( string title, string target, System.Action ok = null, System.Action cancel = null ) {
      
        SingletonBehaviour<UIManager>.instance.AddPanelAsync( UIPath.MessageMissionBoxPanel, ( go ) => {
            MessageMissionBoxPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessageMissionBoxPanel>( UIPath.MessageMissionBoxPanel );
            panel.SetMission( title, target );
            panel.SetCancelGray( cancel == null );
            m_Ok = ok;
            m_Cancel = cancel;
        } );     
    }
#endregion

#region net logic

    /// <summary>
    /// On success it processes the reply, then waits in 0.1 second steps while a receive request
    /// started meanwhile (for example by CheckAutoAccept) is still running, and finally yields 1; a
    /// transport error yields 0.
    /// </summary>
    public IEnumerator Req_GetCompleteTask() {
        WaitForResp<TSKGetCompleteTaskReq, TSKGetCompleteTaskResp> net = new WaitForResp<TSKGetCompleteTaskReq, TSKGetCompleteTaskResp>( new TSKGetCompleteTaskReq() {
            nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId
        } );
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( net );
        if ( net.error == null )
        {
            Resp_GetCompleteTask(net.resp);

            while (reqing_Receive)
            {
                yield return new WaitForSeconds(0.1f);
            }
            yield return 1;

        }
        else
        {
            yield return 0;
        }        
    }
    
    /// <summary>
    /// The completed set is rebuilt first, which may start an auto-accept receive, and the main and
    /// achievement dictionaries are merged afterwards.
    /// </summary>
    private void Resp_GetCompleteTask( object resp_ ) {
        TSKGetCompleteTaskResp resp = (TSKGetCompleteTaskResp)resp_;
        if( resp.nErrorCode == 0 ) {
            alvatro.DebugerLog.Log( "Resp_GetCompleteTask Success!!!" );

           
            RefreshCompleteTasks(resp.arrTaskList , false);

            ParseTask(resp.arrTaskList);
        } else {
            Singleton<MessageBoxManager>.instance.ShowMessageBox( SingletonBehaviour<NetworkManager>.instance.GetErrorMessage( resp.nErrorCode ) );
        }       
    }

    // 获取重置消耗
    public IEnumerator Req_GetResetTaskUse() {
        // Replaces the whole reset price table on success and yields 1; a transport error leaves
        // the old table and yields 0.
        WaitForResp<TSKGetResetTaskUseReq, TSKGetResetTaskUseResp> net = new WaitForResp<TSKGetResetTaskUseReq, TSKGetResetTaskUseResp>( new TSKGetResetTaskUseReq() {
            nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
        } );
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( net );
        if( net.error == null ) {
            m_ResetUses.Clear();
            m_ResetUses.AddRange( net.resp.nResteUse );
            yield return 1;
        } else {
            yield return 0;
        }
    }

    /// <summary>
    /// On success the local record, if any, gets today's count set to 0 and its reset count raised
    /// by one, and an open challenge panel for the same level is redrawn.
    /// </summary>
    public IEnumerator Req_ResetTaskCompleteCnt( int iLevel ) {
        WaitForResp<TSKResetTaskCompleteCntReq, TSKResetTaskCompleteCntResp> net = new WaitForResp<TSKResetTaskCompleteCntReq, TSKResetTaskCompleteCntResp>( new TSKResetTaskCompleteCntReq() {
            nTaskID = iLevel,
            nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
        } );
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( net );
        if( net.error == null ) {
            if (m_CompleteTasks.ContainsKey(iLevel))
            {
                m_CompleteTasks[iLevel].nTodayCompletedCnt = 0;
                m_CompleteTasks[iLevel].nTodayResetCnt++;
            }
            if( iLevel == m_iCurLevel && SingletonBehaviour<UIManager>.instance.IsPanelActive( UIPath.MissionChallengePanel ) ) {                
                ShowChallengeLevelPanel( m_iCurLevel );
            }
        }
    }

    /// <summary>
    /// 有解析有数据有更新
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private bool ParseTask( List<TaskInfo> info ) {
        
       
        // Inserts or replaces chapter and achievement tasks in state 0 or 1 and returns true if
        // any were written; entries are never removed here. Afterwards, if main task 20100000 is
        // not held, the daily panel handler is called with false.
        bool hasUpdate = false;
       
        foreach (TaskInfo task in info)
        {
            if(task.state!=(byte)TaskInfoState.NotFinish && task.state != (byte)TaskInfoState.CanGetPrize)
                continue;

            if (task.taskType == TaskType.TT_Chapter)
            {
                if( mainTaskDic.ContainsKey(task.taskID) )
                    mainTaskDic[task.taskID] = task;
                else
                    mainTaskDic.Add(task.taskID, task);
                hasUpdate = true;
            }else if (task.taskType == TaskType.TT_Achievement)
            {
                 if( achieveDic.ContainsKey(task.taskID) )
                    achieveDic[task.taskID] = task;
                else
                    achieveDic.Add(task.taskID, task);
                hasUpdate = true;
            }
        }

        if( !mainTaskDic.ContainsKey(20100000) && AddHandPanel.showDailyPanelCompleteHandler != null )
            AddHandPanel.showDailyPanelCompleteHandler( false );
        return hasUpdate;
    }

    /// <summary>
    /// Redraws the lobby stage list in place, without repositioning, when the lobby panel exists.
    /// </summary>
    public void ResetMissionLobby()
    {
        MissionLobbyPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionLobbyPanel>(UIPath.MissionLobbyPanel, false);
        if (kPanel != null)
        {
            kPanel.m_StageList.ResetContent(m_ListStageIds.Count, false);
        }
    }
    /// <summary>
    /// 任务完成
    /// </summary>
    /// <param name="noti_"></param>
    private void Noti_CompleteTask( object noti_ ) {

        // A victory is MissionResult 0. The finished level stops being current.
        TSKCompleteTaskNoti noti = (TSKCompleteTaskNoti)noti_;
        if( m_iCurLevel == noti.nTaskID )
            m_iCurLevel = -1;
        bool canAccept = false;
        bool bVictory = false;
        bool bDefeat = false;

        TaskInfo taskInfo = null;
        // For a known task a victory raises the best star count only if the new one is higher and
        // adds one to today's count; a defeat changes nothing.
        if ( m_CompleteTasks.TryGetValue( noti.nTaskID, out taskInfo ))
        {
            if ( noti.MissionResult == 0)
            {
                if (noti.nTaskStar > m_CompleteTasks[noti.nTaskID].taskStar)
                {
                    m_CompleteTasks[noti.nTaskID].taskStar = noti.nTaskStar;
                }
                m_CompleteTasks[noti.nTaskID].nTodayCompletedCnt += 1;
               
            }
        }
        else
        {
            // A first-time result is stored only on a victory; after a defeat taskInfo stays a
            // detached object. A missing level table logs in debug builds and returns after the
            // record has been added.
            taskInfo = new TaskInfo();
            taskInfo.taskStar = noti.nTaskStar;
            taskInfo.taskID = noti.nTaskID;
            taskInfo.taskGate = noti.nTaskGate;

            if( noti.MissionResult == 0 ) {
                taskInfo.nTodayCompletedCnt = 1;
                m_CompleteTasks.Add( noti.nTaskID, taskInfo );

                if( Singleton<MissionReader>.instance.GetLevel( taskInfo.taskID ) == null ) {
                    if( UnityEngine.Debug.isDebugBuild )
                        UnityEngine.Debug.LogError( taskInfo.taskID );
                    return;
                }

                Singleton<MessageBoxManager>.instance.ShowMessage( Singleton<StringTableReader>.instance.GetItem( "finish_mission" ) + ":" +
                                                                   Singleton<MissionReader>.instance.GetLevel( taskInfo.taskID ).desc );
                
                Singleton<NoticProxy>.instance.NoticUnLockChange( "task", taskInfo.taskID, true );
                Singleton<NoticProxy>.instance.NoticUnLockChange( "guild", taskInfo.taskID, true );

                // The lobby is redrawn when the level unlock check reports a change.
                if (Singleton<NoticProxy>.instance.NoticUnLock_TaskAndLevel(taskInfo.taskID))
                {
                    ResetMissionLobby();
                }               
                canAccept = true;
            }            
        }

        if( noti.MissionResult == 0 ) {
            bVictory = true;
        } else {
            bDefeat = true;
        }


        if( bVictory )
        {
            TalkingDataAngent.OnMissionCompleted(noti.nTaskID.ToString());
        }else{
            TalkingDataAngent.OnMissionFailed(noti.nTaskID.ToString(), string.Empty);
        }
       
        // Clearing the pending level before CheckAutoAccept lets it pick the next one.
        if( m_iAutoPendingLevel == noti.nTaskID ) {
            m_iPendingStage = -1;
            m_iAutoPendingLevel = -1;
        }

        MissionReader.Level curLevel = Singleton<MissionReader>.instance.GetLevel( noti.nTaskID );        
        // When no further auto-accept level qualifies, a hint is shown after 0.5 seconds.
        if ( curLevel != null && CheckAutoAccept() == -1 ) {
            Singleton<HintProxy>.instance.TriggerShow( 0.5f );
        } 

        RefreshLevelPanel();

        if( curLevel == null )
            return;

        // Changes the stored record when one exists or was just added; otherwise only the detached
        // object.
        taskInfo.taskType = (TaskType)curLevel.type;
        taskInfo.state = (byte)TaskInfoState.CanGetPrize;           

        // A separate copy is added to mainTaskDic or achieveDic when the task is not there yet; an
        // existing entry only has its state set.
        TaskInfo itemInfo = new TaskInfo();
        itemInfo.taskStar = noti.nTaskStar;
        itemInfo.taskID = noti.nTaskID;
        itemInfo.taskGate = noti.nTaskGate;
        itemInfo.state = (byte)TaskInfoState.CanGetPrize;

        // The new-completion marker is set only on a first victory, and the outcome is kept for
        // ShowStage. Levels with missionType 0xff05 save the gift data in PlayerListProxy instead
        // of opening PlayerListPanel.
        if( taskInfo.taskType == TaskType.TT_Avatar ) {
            if (canAccept)
            {
                m_iNewCompleteStage = noti.nTaskID;
            }

            if (bVictory)
                m_eNewCompleteMissionRightNow = CompleteMission.Victory;
            else if (bDefeat)
                m_eNewCompleteMissionRightNow = CompleteMission.Defeat;

            if (curLevel.missionType != 0xff05)
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.PlayerListPanel, (go) =>
                {
                    PlayerListPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PlayerListPanel>(UIPath.PlayerListPanel, false);
                    kPanel.SetGift(noti.nTaskID, noti.nTaskStar, noti.MissionResult, noti.arrPrizeList, noti.nActionScore);
                });
            }
            else
            {
                Singleton<PlayerListProxy>.instance.SaveTaskGiftInfo(noti.nTaskID, noti.nTaskStar, noti.MissionResult, noti.arrPrizeList, noti.nActionScore);
            }


        }else if( taskInfo.taskType == TaskType.TT_Chapter )
        {
            if (mainTaskDic.ContainsKey(noti.nTaskID))
            {
                TaskInfo mainTaskInfo = mainTaskDic[noti.nTaskID];
                mainTaskInfo.state = (byte)TaskInfoState.CanGetPrize;
            }
            else
                mainTaskDic.Add(noti.nTaskID, itemInfo);

        }else if( taskInfo.taskType == TaskType.TT_Achievement )
        {
            if (achieveDic.ContainsKey(noti.nTaskID))
            {
                TaskInfo mainTaskInfo = achieveDic[noti.nTaskID];
                mainTaskInfo.state = (byte)TaskInfoState.CanGetPrize;
            }
            else
                achieveDic.Add(noti.nTaskID, itemInfo);
        }
        // Merges the task list sent with the notice, then tells listeners; this point is reached
        // only when the level has table data.
        ParseTask(noti.arrTaskList);
        if ( Action_TaskChange != null )
        {
            Action_TaskChange();
        }
    }

    /// <summary>
    /// reqing_Receive is set before the request and cleared after it whether it failed or not,
    /// which blocks ChallengeLevel and holds Req_GetCompleteTask meanwhile.
    /// </summary>
    public IEnumerator Req_ReceiveTask( int taskId ) {
        WaitForResp<TSKReceiveTaskReq, TSKReceiveTaskResp> net = new WaitForResp<TSKReceiveTaskReq, TSKReceiveTaskResp>( new TSKReceiveTaskReq() {
            nTaskID = taskId
        }, true );
        reqing_Receive = true;
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( net );
        if( net.error == null ) {
            Resp_ReceiveTask( net.resp, taskId );
        }
        reqing_Receive = false;
    }

    private void PreDialogNext( int taskId ) {
        BeginLevel( taskId );
    }

    private bool reqing_Receive = false;
    /// <summary>
    /// On success the level starts only once the guide point has reached GSID_ExperienceMall;
    /// before that a successful reply does nothing here.
    /// </summary>
    private void Resp_ReceiveTask(object resp_, int taskId)
    {
        TSKReceiveTaskResp resp = ( TSKReceiveTaskResp )resp_;
        if ( resp.nErrorCode == 0 )
        {
            alvatro.DebugerLog.Log( "Resp_ReceiveTask Success!!!" );
            if( GotExperienceMall() ) {
                BeginLevel( taskId );          
            }
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox( SingletonBehaviour<NetworkManager>.instance.GetErrorMessage( resp.nErrorCode ) );
        }        
    }

    /// <summary>
    /// 发送action
    /// </summary>
    /// <param name="type"></param>
	public void sendTaskAction(PlayerActionDef type , int param = 0){
		// Sent without waiting for an answer; Resp_PlayerAction only logs a failed reply.
		// nActionScore is set only for a nonzero param.
		if( !checkPlayerAction( type ) )
		    return ;

		if ( SingletonBehaviour<NetworkManager>.instance == null )
			return ;

		TSKPlayerActionReq req = new TSKPlayerActionReq() ;
		req.actionType = type ;
		if ( param != 0 )
			req.nActionScore = param ;

        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
	}

	private bool checkPlayerAction(PlayerActionDef type){
		return true ;
	}
	
	private void Resp_PlayerAction(object resp_){
		TSKPlayerActionResp resp = (TSKPlayerActionResp)resp_;
		if (resp.nErrorCode != 0)
		{
			alvatro.DebugerLog.Log("TSKPlayerActionResp errorCode:" + resp.nErrorCode);
            return;
		}
	}

	/// <summary>
	/// On success it shows the rewards, drops the claimed task from both dictionaries, merges the
	/// updated list and calls Action_TaskChange if anything changed. An error code is ignored.
	/// </summary>
	private void Resp_GetPrize(object resp_)
    {
        alvatro.DebugerLog.Log("Resp_GetPrize");
        TSKGetPrizeResp resp = (TSKGetPrizeResp)resp_;
        if (resp.nErrorCode == 0)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(resp.arrPrizeList));
			bool reset = false;
			if (mainTaskDic.ContainsKey(resp.nTaskID))
			{
				mainTaskDic.Remove(resp.nTaskID);
				reset = true;
			}

			if (achieveDic.ContainsKey(resp.nTaskID))
			{
				achieveDic.Remove(resp.nTaskID);
				reset = true;
			}
           
			bool needRefresh = ParseTask(resp.arrTaskList);
			if(needRefresh || reset ){
				if( Action_TaskChange  != null )
				Action_TaskChange() ;
			}
            
        }
    }
    /// <summary>
    /// Orders by the first task's score, highest first: 120 comes before 80. Null records or
    /// records with no tasks compare equal, and List.Sort does not keep the order of equal items.
    /// </summary>
    private int Sort_MissionRecord( PlayerMissionList a, PlayerMissionList b ) {
        if( a == null || b == null )
            return 0;

        if( a.arrTask.Count == 0 || b.arrTask.Count == 0 )
            return 0;

        if( a.arrTask[0].nTaskScore != b.arrTask[0].nTaskScore ) {
            return a.arrTask[0].nTaskScore > b.arrTask[0].nTaskScore ? -1 : 1;
        }
        return 0;
    }

    /// <summary>
    /// Sends the level id with the role ids of all friends, each added once. On success the records
    /// are replaced and sorted, and the friend list of an open challenge panel is resized to match.
    /// </summary>
    public IEnumerator Req_GetTaskRecord(int level)
    {
        TSKGetTaskRecordReq req = new TSKGetTaskRecordReq();
        req.nTaskID = level;
        FriendVO[] friendList = SingletonMonoBehaviour<FriendManager>.instance.GetAllFriends();
    
        foreach( FriendVO friend in  friendList ) {
            if( !req.arrRoleID.Contains( friend.RoleId ) ) {
                req.arrRoleID.Add( friend.RoleId );
            }
        }

        WaitForResp<TSKGetTaskRecordReq, TSKGetTaskRecordResp> net = new WaitForResp<TSKGetTaskRecordReq, TSKGetTaskRecordResp>( req );
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine( net );
        if ( net.error == null ) {
            m_FriendRecords.Clear();
            m_FriendRecords.AddRange( net.resp.palyerTaskList );
            m_FriendRecords.Sort( Sort_MissionRecord );

            MissionChallengePanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MissionChallengePanel>( UIPath.MissionChallengePanel , false);
            if( kPanel != null ) {
                kPanel.m_FriendsList.ResetContent( m_FriendRecords.Count );
            }
        }
    }

#endregion

#region extra
    /// <summary>
    /// Binds the description and skip callback once the panel has loaded, if it carries a
    /// MissionSkipPanel.
    /// </summary>
    public void ShowSkipPanel( string desc, System.Action skip ) {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync( UIPath.MissionSkipPanel, ( go ) => {
            MissionSkipPanel panel = go.GetComponent<MissionSkipPanel>();
            if( panel != null ) {
                panel.SetSkipAction( desc, skip );
            }
        } );        
    }

    public void HideSkipPanel() {
        SingletonBehaviour<UIManager>.instance.DestroyPanel( UIPath.MissionSkipPanel, false );
    }

    public void ShowNewProcess() {
        // The "Newprocess" string is formatted with the player's nickname.
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync( UIPath.NewProcess, ( go ) => {
            NewProcess panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<NewProcess>( UIPath.NewProcess , false);
            string userName = string.Format(Singleton<StringTableReader>.instance.GetItem( "Newprocess" ), SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick);
            panel.SetDesc(userName);
        } );
    }

    /// <summary>
    /// Switches to the world map first, then records the chosen path as a data flag and guide
    /// point; any other type only changes the state.
    /// </summary>
    public void NewProcSelect( NewProcType type ) {
        SingletonBehaviour<GameManager>.instance.SetState( GameState.WorldMap );
        switch( type ) {
            case NewProcType.newHand:
                SingletonMonoBehaviour<RoleManager>.instance.AddDataFlag( GameDataFlag.GDF_InNewerArea, false );
                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint( GuideStage.GSID_Begin_NewHand, true );
                break;
            case NewProcType.oldHand:
                SingletonMonoBehaviour<RoleManager>.instance.AddDataFlag( GameDataFlag.GDF_InOlderArea, false );
                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint( GuideStage.GSID_Begin_OldHand, true );
                break;
            default:          
                break;
        }
    }

    public bool GotExperienceMall() {
        // True once the guide point is at or past GSID_ExperienceMall.
        return SingletonMonoBehaviour<RoleManager>.instance.guidePoint >= GuideStage.GSID_ExperienceMall;
    }

    public void End_ExperienceAvatar() {
        // Acts only while the guide point is at or before GSID_ExperienceMall. FreshType 0 reopens
        // the mission screens; FreshType 1 plays dialog 2006, whose OK goes to Ok_2006.
        if( SingletonMonoBehaviour<RoleManager>.instance.guidePoint > GuideStage.GSID_ExperienceMall )
            return;

        if( SingletonMonoBehaviour<RoleManager>.instance.FreshType == 0 ) {
            RestoreMission();
        } else if( SingletonMonoBehaviour<RoleManager>.instance.FreshType == 1 ) {
            SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog( 2006, Ok_2006, null,true ,false);
            SingletonMonoBehaviour<DialogMananger>.instance.Play( 2006 );
        }
    }

    /// <summary>
    /// Closes dialog 2006, sets the first-victory guide point and shows the next hint.
    /// </summary>
    private void Ok_2006() {
        Singleton<MissionProxy>.instance.TriggerNewProcessPoint( true );
        SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog( 2006 );
        SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint( GuideStage.GSID_First_Victory, true );

        Singleton<HintProxy>.instance.ShowNext( true );
    }

    private void NoticLevelChange() {
    }

    /// <summary>
    /// Any guide start closes the superior guide panel.
    /// </summary>
    private void GuideBegin( GuideType eType ) {
        SingletonBehaviour<UIManager>.instance.DestroyPanel( UIPath.SuperiorGuidePanel, false );
    }

    private void GuideOver() {
    }

    public void TriggerNewProcessPoint( bool beginEffect ) {
    }

    /// <summary>
    /// type 0 loads every chapter's box states; type 2 fetches a box's prizes and opens a confirm
    /// panel whose callback sends a type 1 claim; any other type marks the box claimed locally,
    /// refreshes the stars if that chapter is shown and displays the rewards. Yields 1 on success
    /// and 0 on a transport error.
    /// </summary>
    public IEnumerator Req_FullStarPrize(int type, int box, int chapter)
    {
        WaitForResp<TSKFullStarPrizeReq, TSKFullStarPrizeResp> net = new WaitForResp<TSKFullStarPrizeReq, TSKFullStarPrizeResp>(new TSKFullStarPrizeReq()
        {
            nType = type,
            nBox = box,
            nChapter = chapter
        });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null)
        {
            if (type == 0)
            {
                // Keeps the response's list object itself as the box state table.
                m_StageAwards = net.resp.arrChapterBox;
            }
            else if (type == 2)
            {
                // A reply for a chapter other than the one shown is ignored, so no stale confirm
                // panel opens.
                if (chapter + 1 == m_iCurStage)
                {
                    bool canGet = (box + 1) * 10 <= m_totalStar;
                    bool gotted = GotFullStarPrize(m_iCurStage - 1, box);
                    ConfirmGift INFO = new ConfirmGift();

                    // The title uses the box threshold: box 1 gives 20 stars.
                    INFO.ttl = Singleton<StringTableReader>.instance.GetItem("n_star_award", (box + 1) * 10);
                    INFO.desc = gotted ? Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_6") : string.Empty;
                    INFO.ID = 0;
                    // AS_OPEN only when claimable and unclaimed; otherwise AS_RECEIVED, which is
                    // also used when there are not enough stars yet.
                    INFO.state = canGet && !gotted ? ActivityState.AS_OPEN : ActivityState.AS_RECEIVED;
                    INFO.num = (box + 1) * 10;
                    INFO.type = 2;
                    INFO.list = net.resp.arrPrizeList;
                    INFO.CallBack = () => {
                        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_FullStarPrize(1, box, m_iCurStage - 1));
                    };
                    Singleton<DailyActiveProxy>.instance.showConfirmPanel(INFO);
                }
            }
            else
            {
                // Bounds are checked so a claim for an unknown chapter or box still shows rewards
                // without touching the table.
                if (chapter >= 0 && chapter < m_StageAwards.Count && box >= 0 && box < m_StageAwards[chapter].arrBoxState.Count)
                {
                    m_StageAwards[chapter].arrBoxState[box] = 1;
                }
                if (chapter + 1 == m_iCurStage)
                {
                    RefreshStageAward();
                }
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(Singleton<ActProxy>.instance.GetPrizeCount(net.resp.arrPrizeList), 0f));
            }
            yield return 1;
        }
        else
        {
            yield return 0;
        }
    }
#endregion
}
