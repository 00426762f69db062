using RALSAVO;

/// <summary>Teams red and blue dance for the higher sum of their players' scores.</summary>
public class TeamModeControl : RPGBaseModeControl
{
    public override bool isTeam
    {
        get { return true; }
    }

    public override string UIName
    {
        get { return UIPath.TeamGamePlayPanel; }
    }

    public int redScore
    {
        get { return GetTeamScore(Team.Team_Red); }
    }

    public int blueScore
    {
        get { return GetTeamScore(Team.Team_Blue); }
    }
}
