/*
 * Shows a red-versus-blue team match with two total-score labels and a grid of player rows per
 * team. Each UpdateScore runs the base refresh, re-lays both grids and writes both totals from the
 * TeamModeControl. UpdateMySp is overridden with an empty body, so the SP bars are not refreshed
 * here.
 */
using UnityEngine;
using RALSAVO;
public class TeamGamePlayPanel : RPGGamePlayPanel
{
    public ScoreLabel redScore;
    public ScoreLabel blueScore;

    public UIGrid redScoreList;
    public UIGrid blueScoreList;

    private TeamModeControl control
    {
        get
        {
            return modeControl as TeamModeControl;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        RegisterScoreList(redScoreList.gameObject);
        RegisterScoreList(blueScoreList.gameObject);
    }

    protected override void UpdateMySp()
    {
        
    }

    protected override void UpdateScoreRender(GameObject go, int rank)
    {
        base.UpdateScoreRender(go, rank);
    }

    int redPlayerCount = 0;
    int bluePlayerCount = 0;
    /// <summary>
    /// Same row assignment as the PK panel: each team grid needs a pre-built child per player. A
    /// null score leaves go null and the player gets no row.
    /// </summary>
    protected override void AddPlayer(PlayerPublicInfo info)
    {
        RPGGameModeScore score = control.GetRPGScore(info.roleKey);
        GameObject go = null;
        if (score != null)
        {
            // Any team other than red goes to the blue grid.
            if (score.team == Team.Team_Red)
            {
                go = redScoreList.transform.GetChild(redPlayerCount).gameObject;
                ++redPlayerCount;
            }
            else
            {
                go = blueScoreList.transform.GetChild(bluePlayerCount).gameObject;
                ++bluePlayerCount;
            }
        }
        if (go == null)
        {
            return;
        }
        go.SetActive(true);
        UserData userData = UserData.Get(go);
        // The bound score is read back by the base UpdateScoreRender to fill the row.
        userData.obj = score;
        UILabel labelName = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleName");
        if (labelName)
        {
            labelName.text = info.Nick;
        }

        UITexture texture = GameUtils.GetComponentInChildrenByName<UITexture>(go, "RoleIcon");
        if (texture)
        {
            NGUIUtil.SetRolePhotoIcon(texture, info.roleKey);
        }
    }

    protected override void UpdateScore()
    {
        base.UpdateScore();

        // repositionNow makes each NGUI grid lay out its active rows again on its next update.
        redScoreList.repositionNow = true;
        blueScoreList.repositionNow = true;
        UpdateRedTeamScore();
        UpdateBlueTeamScore();
    }

    private void UpdateRedTeamScore()
    {
        // Writes both teams' totals and skips any unassigned label. Does nothing when modeControl
        // is not a TeamModeControl.
        if (control)
        {
            if (redScore)
            {
                redScore.Score = control.redScore;
            }
            if (blueScore)
            {
                blueScore.Score = control.blueScore;
            }
        }
    }

    private void UpdateBlueTeamScore()
    {
        
    }



    protected override void Start()
    {
        base.Start();
    }

    public override void ShowScore(int score)
    {
        
    }

    public void ShowSkill(int skillId)
    {

    }
}
