using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// Base of the versus modes (PK, Team, Tour, Survive): every player gets an RPGGameModeScore,
/// kept up to date from the role states of the start info and of each round end; a full SP bar
/// casts the player's skill at the opponent (GASCastSkillReq).
/// </summary>
public class RPGBaseModeControl : NormalModeControl
{
    public virtual bool isTeam
    {
        get { return false; }
    }

    protected override void Init()
    {
        base.Init();
        GameInfo gameInfo = GamePlayManager.instance.mGameInfo;
        if (gameInfo != null && gameInfo.startInfo != null)
        {
            ParseRoleState(gameInfo.startInfo.arrRoleMatchStatus);
            ParseRoleState(gameInfo.startInfo.arrNPCMatchStatus);
        }
    }

    protected override GamePlayModeScore CreatePlayerScore(RoleKey key)
    {
        if (GetScore(key) == null)
        {
            RPGGameModeScore score = new RPGGameModeScore();
            score.roleKey = key;
            PlayerPublicInfo info;
            if (playerInfoDic.TryGetValue(key.roleId, out info) && info.skillInfo != null)
            {
                score.skills.AddRange(info.skillInfo.arrSkillInfo);
            }
            playerScoreDic.Add(key, score);
        }
        return base.CreatePlayerScore(key);
    }

    public RPGGameModeScore GetRPGScore(RoleKey key)
    {
        return GetScore(key) as RPGGameModeScore;
    }

    public RPGGameModeScore GetRPGScore(long roleId)
    {
        return GetScore(roleId) as RPGGameModeScore;
    }

    /// <summary>The first player on another team than the local player's.</summary>
    public PlayerPublicInfo Opponent
    {
        get
        {
            RPGGameModeScore mine = GetRPGScore(RoleManager.instance.RoleId);
            if (mine == null)
            {
                return null;
            }
            foreach (PlayerPublicInfo info in GetAllRoleInfo())
            {
                RPGGameModeScore score = GetRPGScore(info.roleKey);
                if (score != null && score.team != mine.team)
                {
                    return info;
                }
            }
            return null;
        }
    }

    protected override void ParseRoleState(List<RoleMatchStatus> states)
    {
        foreach (RoleMatchStatus status in states)
        {
            RPGGameModeScore score = GetRPGScore(status.nRoleID);
            if (score != null)
            {
                score.SetStatus(status);
            }
        }
    }

    /// <summary>Sum of the scores of one team's players.</summary>
    protected int GetTeamScore(Team team)
    {
        int total = 0;
        foreach (KeyValuePair<RoleKey, GamePlayModeScore> kv in playerScoreDic)
        {
            RPGGameModeScore score = kv.Value as RPGGameModeScore;
            if (score != null && score.team == team)
            {
                total += score.score;
            }
        }
        return total;
    }

    public void UseSp()
    {
        GASCastSkillReq req = new GASCastSkillReq();
        req.nRoleID = RoleManager.instance.RoleId;
        PlayerPublicInfo opponent = Opponent;
        if (opponent != null)
        {
            req.nTargetID = opponent.RoleID;
        }
        new WaitForResp<GASCastSkillReq, GASCastSkillResp>(req);
    }

    private void GASCastSkillNoti(GASCastSkillNoti noti)
    {
        RPGGameModeScore score = GetRPGScore(noti.nRoleID);
        if (score != null)
        {
            score.LastSkillId = (int)noti.gameSkillID;
        }
        WeakAction.Execute(OnScoreChangeAction);
    }

    /// <summary>A round end also carries every player's state; the results go as in the normal mode.</summary>
    private void GASRoundEndNoti(GASRoundEndNoti noti)
    {
        if (noti == null || noti.stRoundEndInfo == null)
        {
            return;
        }

        ParseRoleState(noti.stRoundEndInfo.arrRoleMatchStatus);
        ParseRoleState(noti.stRoundEndInfo.arrNPCMatchStatus);
        ParseRoundResult(noti.stRoundEndInfo.arrRoundResult);
        ParseRoundResult(noti.stRoundEndInfo.arrNPCRoundResult);
        CheckSwapPlayers();

        WeakAction.Execute(OnScoreChangeAction);
    }
}
