/*
 * Adds up mana over the scored players of one team at a time. Sum walks playerScoreDic and counts
 * only RPGGameModeScore entries of the given team. The red and blue properties call it for current
 * or full mana, and the progress properties divide one by the other for the team bars.
 */
using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// Survival between two teams: a team's life is the mana (MP) its players have left, out of their
/// full mana.
/// </summary>
public class SuviveModeControl : RPGBaseModeControl
{
    public override bool isTeam
    {
        get { return true; }
    }

    public override string UIName
    {
        get { return "UI/gameMode/SuviveGamePlayPanel"; }
    }

    /// <summary>
    /// Recomputed on every call: entries of another score type or team add nothing, so a team with
    /// no players sums to 0.
    /// </summary>
    private int Sum(Team team, bool full)
    {
        int total = 0;
        foreach (KeyValuePair<RoleKey, GamePlayModeScore> kv in playerScoreDic)
        {
            RPGGameModeScore score = kv.Value as RPGGameModeScore;
            if (score != null && score.team == team)
            {
                total += full ? score.maxMp : score.mp;
            }
        }
        return total;
    }

    public int redScore
    {
        get { return Sum(Team.Team_Red, false); }
    }

    public int redFullScore
    {
        get { return Sum(Team.Team_Red, true); }
    }

    public int blueScore
    {
        get { return Sum(Team.Team_Blue, false); }
    }

    public int blueFullScore
    {
        get { return Sum(Team.Team_Blue, true); }
    }

    /// <summary>
    /// A zero full total gives 0. For example, red players with 30 and 50 mana out of 100 and 100
    /// give 80 / 200 = 0.4.
    /// </summary>
    public float redProgress
    {
        get { return redFullScore > 0 ? (float)redScore / redFullScore : 0f; }
    }

    public float blueProgress
    {
        get { return blueFullScore > 0 ? (float)blueScore / blueFullScore : 0f; }
    }
}
