using RALSAVO;

/// <summary>
/// Red against blue: each side's share of the two teams' total score.
/// </summary>
public class PKModeControl : RPGBaseModeControl
{
    public override string UIName
    {
        get { return UIPath.PKGamePlayPanel; }
    }

    public int redScore
    {
        get { return GetTeamScore(Team.Team_Red); }
    }

    public int blueScore
    {
        get { return GetTeamScore(Team.Team_Blue); }
    }

    public int totalScore
    {
        get { return redScore + blueScore; }
    }

    public float redPercent
    {
        get { return totalScore > 0 ? (float)redScore / totalScore : 0f; }
    }

    public float bluePercent
    {
        get { return totalScore > 0 ? (float)blueScore / totalScore : 0f; }
    }
}
