/*
 * End-of-match results panel. The UI framework hands it the match-end notice through InitData, and
 * Start fills the song labels, builds the ranking rows and starts a countdown that closes the
 * panel by itself. DataChange merges player and NPC results, sorts them, and SetBalanceResult
 * writes each into the pre-made row at its sorted position. The local player's row also fills the
 * grade, rewards and win/draw/lose view through UpdateMyResult. Close either opens the mode's next
 * result panel or exits the game, and it refuses to close within 5 s when flop items exist.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SettlementPanel : BaseDialogPanel
{
    /// <summary>
    /// Seconds left before auto-close. Start sets it to 20, and countDownHandler counts it down
    /// once per second.
    /// </summary>
    int countDown = 0;

    public UIButton ShareBtn;
    public UIButton ReceiveBtn;
    public UILabel ReceiveBtnLabel;
    /// <summary>
    /// Parent of the fixed result rows. Row i is used for the i-th sorted result, so there must be
    /// at least as many children as results.
    /// </summary>
    GameObject List;
    public ScoreLabel scoreLabel;
    public UISprite ScoreResult;
    public SmoothProgressBar expProgess;
    public UILabel levelLabel;
    public StackView resultStackView;
    public UILabel SongNameLabel;
    public UILabel SongDiffLabel;
    public UILabel ModeLabel;
    

    RALSAVO.GASMatchEndNoti endNoti;
    /// <summary>
    /// One result row, tagging a server result as coming from a player or an NPC.
    /// </summary>
    class RoleResult
    {
        public RALSAVO.BalanceResult result;
        public RoleKey mkey = new RoleKey();
        public RoleType type;
        /// <summary>
        /// Reuses the one mkey instance, updating its id and type on each get, so callers that keep
        /// the key see later changes.
        /// </summary>
        public RoleKey roleKey
        {
            get
            {
                mkey.roleId = result.nRoleID;
                mkey.type = type;
                return mkey;
            }
        }
    }

    /// <summary>
    /// Stores the match-end notice. DataChange and Close read it, and if it stays null no rows are
    /// filled.
    /// </summary>
    void InitData(UIData<RALSAVO.GASMatchEndNoti> data)
    {
        endNoti = data.data;
    }
	
    float openTime;
    protected override void Awake()
    {
        base.Awake();
        List = GameUtils.FindGameObjectInChildrenByName(gameObject, "List");
    }
	
    void Start()
    {
        EventDelegate.Add(ReceiveBtn.onClick, new EventDelegate.Callback(this.Close));
        if (ShareBtn != null)
        {
            if (ShareProxy.IsOpen())
            {
                Utility.Show(ShareBtn.gameObject, true);
                EventDelegate.Add(ShareBtn.onClick, new EventDelegate.Callback(this.OnShareHandler));
            }
            else
            {
                Utility.Hide(ShareBtn.gameObject);
            }            
        }
        
        // Everything after this needs a running game manager, game info and song info. If any is
        // missing, Start stops, the countdown never starts and openTime stays at its default.
        if (SingletonMonoBehaviour<GamePlayManager>.instance == null)
        {
            return;
        }
        
        countDown = 20;
        GameInfo info = SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo;
        if(info == null)
        {
            return ;
        }
        SongInfo songInfo = Singleton<MusicInfoManager>.instance.GetSongInfo(info.nSongID);
        if(songInfo == null) 
        {
            return ;
        }
        SongNameLabel.text = songInfo.songName;
        SongDiffLabel.text = songInfo.difficultyStr;
        ModeLabel.text = SingletonMonoBehaviour<GamePlayManager>.instance.gamePlayContrl.HumanName;
            
        DataChange();
        openTime = Time.time;
        // Advent matches get no auto-close countdown; the player closes the panel by hand.
        if (!IsAdvente())
        {
            InvokeRepeating("countDownHandler", 1f, 1f);
        }
    }
    void OnShareHandler()
    {
        string content = string.Empty;
        // In competition with a known opponent, shares a win message naming the opponent or a lose
        // message. Otherwise it falls through to the solo text.
        if (IsCompetition())
        {
            RPGBaseModeControl modelControl = SingletonMonoBehaviour<GamePlayManager>.instance.modeControl as RPGBaseModeControl;
            if (modelControl != null && modelControl.Opponent != null)
            {
                // 竞技场
                if (modelControl.IsWin)
                {
                    string name = modelControl.Opponent.Nick;
                    content = Singleton<StringTableReader>.instance.GetItem("sharecontent_battle_win", name);
                }
                else
                {
                    content = Singleton<StringTableReader>.instance.GetItem("sharecontent_battle_lose");
                }
                ShareProxy.ShowScreenshotView(SingletonMonoBehaviour<RoleManager>.instance.RoleGender,
                    SingletonMonoBehaviour<RoleManager>.instance.RoleAvatars, content, 1, null);
                return;
            }
        }

        // 单机
        SongDifficulty diff = SongDifficulty.Easy;
        GameInfo info = SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo;
        if (info != null)
        {
            diff = SongInfo.GetSongDifficultyBySongId(info.nSongID);
        }
        
        // Uses myScore and myGrade, which only UpdateMyResult sets. Without a row for the local
        // player they stay at 0 and empty.
        content = Singleton<StringTableReader>.instance.GetItem("sharecontent_dance", 
            SongInfo.GetDifficultyHumanStr(diff), myScore, myGrade);

        ShareProxy.ShowScreenshotView(SingletonMonoBehaviour<RoleManager>.instance.RoleGender,
                    SingletonMonoBehaviour<RoleManager>.instance.RoleAvatars, content, 1, null);
    }
	
		
    protected override void ForwardAnimation()
    {
        base.ForwardAnimation();
        // Started on the shared CoroutineProvider rather than this panel, so the hint trigger does
        // not depend on this panel's own object staying active.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<HintProxy>.instance.TriggerShow(NoticType.ShowLevelPanel, 0f));
    }

    /// <summary>
    /// Shows the row at index rank and styles it. Team modes use blue or red backgrounds by team,
    /// the local player outside team modes gets a highlight, and anyone else gets no background
    /// sprite. The "me" marker shows only on the local player's row.
    /// </summary>
    GameObject addInfoLists(int rank, bool isSelf, bool showTeam, RALSAVO.Team team)
    {
        GameObject item = List.transform.GetChild(rank).gameObject;
        Utility.Show(item, true);
        UISprite sprite = item.GetComponentInChildrenByName<UISprite>("bg");
        GameObject me = item.FindGameObjectInChildrenByName("me");
        if (showTeam)
        {
            if (team == RALSAVO.Team.Blue)
            {
                sprite.spriteName = "blue_bg";
            }
            else
            {
                sprite.spriteName = "red_bg";
            }
            
        }
        else if (isSelf)
        {
            sprite.spriteName = "self_bg-9";
        }
        else
        {
            sprite.spriteName = null;
        }
        if (isSelf)
        {
            Utility.Show(me, true);
        }
        else
        {
            Utility.Hide(me);
        }
        return item;
    }
	
    void DataChange()
    {
        // Stand-alone mode puts fixed sample values on the score and the experience bar.
        if (Const.standAlone)
        {
            scoreLabel.Score = 1000;
            expProgess.Value = 0.8f;
        }
        
        // Hide child.
        for (int i = 0; i < List.transform.childCount; ++i)
        {
            Transform child = List.transform.GetChild(i);
            Utility.Hide(child.gameObject);
        }
        if (endNoti == null)
        {
            return;
        }
        List<RoleResult> allResult = new List<RoleResult>();
        AddBalanceResults(ref allResult, endNoti.stMatchEndInfo.arrBalanceResult, RoleType.Role);
        AddBalanceResults(ref allResult, endNoti.stMatchEndInfo.arrNPCBalanceResult, RoleType.AINpc);
        RPGBaseModeControl modelControl = SingletonMonoBehaviour<GamePlayManager>.instance.modeControl as RPGBaseModeControl;
        // Sorts by team rank, then by team enum value when the team ranks tie, then by personal
        // rank. For example, two entries with team rank 1 on different teams are ordered by their
        // team values, and entries on the same team by nRank.
        allResult.Sort((RoleResult b1, RoleResult b2) =>
        {
            int team = b1.result.nTeamRank.CompareTo(b2.result.nTeamRank);
            if (team == 0 && modelControl != null)
            {
                RALSAVO.Team t1 = modelControl.GetRPGScore(b1.result.nRoleID).team;
                RALSAVO.Team t2 = modelControl.GetRPGScore(b2.result.nRoleID).team;
                team = (int)t1 - (int)t2;
            }
            if (team == 0)
            {
                return b1.result.nRank.CompareTo(b2.result.nRank);
            }
            return team;
        });
        SetBalanceResult(allResult);
    }
	
    void AddBalanceResults(ref List<RoleResult> allResult, List<RALSAVO.BalanceResult> results, RoleType type)
    {
        foreach (var delta in results)
        {
            RoleResult rr = new RoleResult();
            rr.result = delta;
            rr.type = type;
            allResult.Add(rr);
        }
    }

    /// <summary>
    /// Maps row positions 0, 1 and 2 to the first three sprites; every later position uses "4th".
    /// </summary>
    string GetRankSpriteName(int rank)
    {
        switch(rank)
        {
            case 0:
                return "1st";
            case 1:
                return "2nd";
            case 2:
                return "3rd";
            default:
                return "4th";
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Rewinds every child tween each time the panel is enabled, so the entry animations play
        // again.
        UITweener[] tween = this.GetComponentsInChildren<UITweener>();        
        foreach (var t in tween)
        {
            t.ResetToBeginning();            
        }
    }

    void SetBalanceResult(List<RoleResult> list)
    {
        int i = 0;
        bool showTeam = false;
        // Team, survival and PK modes show team-coloured rows. In those modes modeControl is cast
        // directly, so it must be an RPGBaseModeControl.
        if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.Team ||
        SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.Suvive ||
        SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.PK)
        {
            showTeam = true;
        }
        bool bMyself = false;
        foreach (var result in list)
        {
            var br = result.result;
            GameObject item = null;
            if (showTeam)
            {
                RPGBaseModeControl modelControl = (RPGBaseModeControl)SingletonMonoBehaviour<GamePlayManager>.instance.modeControl;
                RALSAVO.Team team = modelControl.GetRPGScore(br.nRoleID).team;
                item = addInfoLists(i, SingletonMonoBehaviour<RoleManager>.instance.RoleId == br.nRoleID, showTeam, team);
            }
            else
            {
                item = addInfoLists(i, SingletonMonoBehaviour<RoleManager>.instance.RoleId == br.nRoleID, showTeam, RALSAVO.Team.Blue);
            }
            StartCoroutine(SetRoleInfo(result.roleKey, item));
            UILabel exp = item.GetComponentInChildrenByName<UILabel>("exp");
            // PK, tour and survival show nRealScore; other modes show nScore.
            if (
                SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.PK
                || SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.Tour
                || SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.Suvive)
            {
                exp.text = br.nRealScore.ToString(); //  team clamp score
            }
            else
            {
                exp.text = br.nScore.ToString();
            }

            UISprite icon = item.GetComponentInChildrenByName<UISprite>("result");                       
            icon.spriteName = GetGradeSprite(br.danceGrade);
            
            
            UILabel perfectLabel = item.GetComponentInChildrenByName<UILabel>("perfectLabel");
            UILabel comboText = item.GetComponentInChildrenByName<UILabel>("comboText");
            UILabel comboLabel = item.GetComponentInChildrenByName<UILabel>("comboLabel");
            
            UISprite rank = item.GetComponentInChildrenByName<UISprite>("rank");
            rank.spriteName = GetRankSpriteName(i);
            
            // The two Au play types show the general judgement counts with the "连P" label and the
            // nCPerfect value. All other play types show the key judgement counts with "Combo" and
            // the max combo.
            if (SingletonMonoBehaviour<GamePlayManager>.instance.CurrentType != PlayType.Au &&
                SingletonMonoBehaviour<GamePlayManager>.instance.CurrentType != PlayType.AuNew)
            {
                perfectLabel.text = br.nKeyPerfect.ToString();
                comboText.text = "Combo";
                comboLabel.text = br.nMaxComb.ToString();

                UILabel greatLabel = item.GetComponentInChildrenByName<UILabel>("greatLabel");
                greatLabel.text = br.nKeyGreat.ToString();

                UILabel goodLabel = item.GetComponentInChildrenByName<UILabel>("goodLabel");
                goodLabel.text = br.nKeyGood.ToString();

                UILabel missLabel = item.GetComponentInChildrenByName<UILabel>("missLabel");
                missLabel.text = br.nKeyMiss.ToString();
            }
            else
            {
                perfectLabel.text = br.nPerfect.ToString();
                comboText.text = "连P";
                comboLabel.text = br.nCPerfect.ToString();

                UILabel greatLabel = item.GetComponentInChildrenByName<UILabel>("greatLabel");
                greatLabel.text = br.nGreat.ToString();

                UILabel goodLabel = item.GetComponentInChildrenByName<UILabel>("goodLabel");
                goodLabel.text = br.nGood.ToString();

                UILabel missLabel = item.GetComponentInChildrenByName<UILabel>("missLabel");
                missLabel.text = br.nMiss.ToString();
            }
			if (br.nRoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
			{
				UpdateMyResult(br);
                bMyself = true;
			}
            ++i;
        }

        // When the local player has no row, the personal score and experience areas are hidden
        // because UpdateMyResult never ran.
        if (!bMyself)
        {
            GameObject bg = GameUtils.FindGameObjectInChildrenByName(gameObject, "ScoreBg");
            if (bg != null)
            {
                Utility.Hide(bg);
            }

            GameObject expBgNode = GameUtils.FindGameObjectInChildrenByName(gameObject, "expBox");
            if (expBgNode != null)
            {
                Utility.Hide(expBgNode);
            }
            
        }
        
        
    }

    /// <summary>
    /// Fetches the role's public info and then writes the nickname into the row. If no info comes
    /// back, the name is blank.
    /// </summary>
    IEnumerator SetRoleInfo(RoleKey roleKey, GameObject go)
    {
        RefData<PlayerPublicInfo> getRole = new RefData<PlayerPublicInfo>();
        yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRolePublicInfo(roleKey, getRole));
        UILabel RoleName = go.GetComponentInChildrenByName<UILabel>("name");
        if (RoleName != null)
		{
            if (getRole.data != null)
            {
                RoleName.text = getRole.data.Nick;
            }
            else
            {
                RoleName.text = string.Empty;
            }
        }
    }
    
    /// <summary>
    /// -1 为失败，0为平局，1为胜利
    /// </summary>
    /// <returns></returns>
    public int GetMyResult()
    {
        if (endNoti == null)
        {
            return -1;
        }

        // otherRank is only set in team modes. Outside them it stays 0, so rank 1 never counts as
        // a draw.
        int myRank = 0;
        int otherRank = 0;
        if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.Suvive ||
            SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.gameMode == GamePlayMode.Team)
        {
            RALSAVO.Team myTeam = RALSAVO.Team.Red;
            RALSAVO.Team otherTeam = RALSAVO.Team.Blue;
            // If the local role is not found in the start info, myTeam stays Red and otherTeam
            // stays Blue.
            foreach (var me in SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.startInfo.arrRoleMatchStatus)
            {
                if (me.nRoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
                {
                    myTeam = me.team;
                    otherTeam = (myTeam == RALSAVO.Team.Blue) ? RALSAVO.Team.Red : RALSAVO.Team.Blue;
                }
            }
            // Any team entry that is not mine sets otherRank, so with more than two entries the
            // last one seen wins.
            foreach (var br in endNoti.stMatchEndInfo.arrTeamMatchStatus)
            {
                if (br.team == myTeam)
                {
                    myRank = br.nRank;
                }
                else
                {
                    otherRank = br.nRank;
                }
            }
        }
        else
        {
            foreach (var br in endNoti.stMatchEndInfo.arrBalanceResult)
            {
                if (br.nRoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
                {
                    myRank = br.nRank;
                }
            }
        }

        // Only rank 1 counts as a win. For example, team ranks of 1 and 1 give 0 (draw), 1 and 2
        // give 1, and any other own rank gives -1.
        if (myRank == 1)
        {
            return myRank == otherRank ? 0 : 1;
        }
        return -1;
    }
    
	int myScore = 0;
	string myGrade = string.Empty;
    void UpdateMyResult(RALSAVO.BalanceResult result)
    {
        string gradeSprite = GetGradeSprite(result.danceGrade);
        ScoreResult.spriteName = gradeSprite;
		// Keeps an upper-case copy of the grade, for example "s" becomes "S", for the share text.
		myGrade = gradeSprite.ToUpper();
		myScore = result.nScore;

        ScoreLabel GCoinLabel = GameUtils.GetComponentInChildrenByName<ScoreLabel>(gameObject, "GCoinLabel");
        // Each reward line hides its whole row (the label's grandparent) when nothing was gained.
        if (result.nGCoinGained <= 0)
		{
			Utility.Hide(GCoinLabel.transform.parent.parent.gameObject);
        }
        else
        {
            Utility.Show(GCoinLabel.transform.parent.parent.gameObject);
			GCoinLabel.Score = result.nGCoinGained;
        }
        
        ScoreLabel danceLabel = GameUtils.GetComponentInChildrenByName<ScoreLabel>(gameObject, "DanceLabel");
        danceLabel.Score = result.nSkillGained;
        if (result.nSkillGained <= 0)
        {
            Utility.Hide(danceLabel.transform.parent.parent.gameObject);
        }
        else
        {
            Utility.Show(danceLabel.transform.parent.parent.gameObject);
            danceLabel.Score = result.nSkillGained;
        }
        
        ScoreLabel expLabel = GameUtils.GetComponentInChildrenByName<ScoreLabel>(gameObject, "expLabel");
        int tempExp = result.nExpGained;
        if(tempExp <= 0)
        {
            Utility.Hide(expLabel.transform.parent.parent.gameObject);
        }
        else
        {
            Utility.Show(expLabel.transform.parent.parent.gameObject);            
            expLabel.Score = tempExp;
        }

        // Re-lays out the reward grid so that hidden rows leave no gaps.
        UIGrid grid = NGUITools.FindInParents<UIGrid>(GCoinLabel.gameObject);
        if(grid != null)
        {
            grid.Reposition();
        }
        
        GameObject resultWin = GameUtils.FindGameObjectInChildrenByName(gameObject, "resultWin");
        GameObject resultLost = GameUtils.FindGameObjectInChildrenByName(gameObject, "resultLost");
        
        // Result view index 0 is the win page, 1 the draw page, and anything else the loss page.
        int isWin = GetMyResult();
        if (isWin == 1)
        {
            resultStackView.SetIndex(0);
        }
        else if (isWin == 0)
        {
            resultStackView.SetIndex(1);
        }
        else
        {
            resultStackView.SetIndex(2);
        }
               
    }
    
    string GetGradeSprite(RALSAVO.DanceGrade grade)
    {
        switch (grade)
        {
            case RALSAVO.DanceGrade.DG_APerfect: 
                return "a";
            case RALSAVO.DanceGrade.DG_BGood: 
                return "b";
            case RALSAVO.DanceGrade.DG_COrdinary:
                return "c";
            case RALSAVO.DanceGrade.DG_DBad: 
                return "d";
            case RALSAVO.DanceGrade.DG_EWorse: 
                return "e";
            case RALSAVO.DanceGrade.DG_SPerfect:
                return "s";
        }
        // Grades not listed here fall back to "e".
        return "e";
    }
    

    /// <summary>
    /// First called 1 s after Start and then every second. It shows 20, 19 … 00 in the button text,
    /// and on the call after 00 (about 22 s in) countDown is -1 and it calls Close.
    /// </summary>
    void countDownHandler()
    {
        if (countDown < 0)
        {
            Close();
        }
        ReceiveBtnLabel.text = Singleton<StringTableReader>.instance.GetItem("SecendBackStr", countDown.ToString("D2"));
        --countDown;
    }

    bool IsAdvente()
    {
        GameInfo gameInfo = SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo;
        return gameInfo == null ? false : gameInfo.source == GameSource.Res_Advent;
    }

    bool IsCompetition()
    {
        GameInfo gameInfo = SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo;
        return gameInfo == null ? false : gameInfo.source == GameSource.Res_Competition;
    }

    public override void Close()
    {
        // Rejects a close within 5 s of opening when the match dropped flop items, so those
        // results stay on screen for a while. countDownHandler keeps retrying, since its invoke is
        // only cancelled below.
        if (endNoti != null && endNoti.arrFlopItem.Count > 0 && Time.time - openTime <5 )
        {
            return;
        }

        CancelInvoke("countDownHandler");

        // Advent matches move on to the mode's result panel with the same notice. All other
        // sources exit the game.
        if (IsAdvente())
        {   
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(SingletonMonoBehaviour<GamePlayManager>.instance.modeControl.ResultUIName, new UIData<RALSAVO.GASMatchEndNoti>(endNoti));
        }
        else
        {
            SingletonMonoBehaviour<GamePlayManager>.instance.ExitGame();
        }
        CloseRightNow();
    }

    void OnDestroy()
    {

    }
}
