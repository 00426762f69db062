using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// A player's state in the versus (RPG) modes, from the server's RoleMatchStatus: team, mana
/// (MP), skill points (SP, in two bars: up to the middle value, then up to the maximum), the
/// score change of the last round and the last skill cast.
/// </summary>
public class RPGGameModeScore : GamePlayModeScore, IRPGScore
{
    private Team mTeam;
    public int mp;
    public int maxMp;
    public int sp;
    public int maxSp1;
    public int maxSp2;
    public bool alive = true;
    public int lastScore;
    public int LastSkillId;
    public List<SkillInfo> skills = new List<SkillInfo>();

    public Team team
    {
        get { return mTeam; }
        set { mTeam = value; }
    }

    public float manaPercent
    {
        get { return maxMp > 0 ? (float)mp / maxMp : 0f; }
    }

    public float sp1Percent
    {
        get { return maxSp1 > 0 ? System.Math.Min(1f, (float)sp / maxSp1) : 0f; }
    }

    public float sp2Percent
    {
        get
        {
            if (maxSp2 <= maxSp1)
            {
                return 0f;
            }
            return System.Math.Max(0f, System.Math.Min(1f, (float)(sp - maxSp1) / (maxSp2 - maxSp1)));
        }
    }

    /// <summary>Takes a status from the server; lastScore is the change of the total score.</summary>
    public void SetStatus(RoleMatchStatus status)
    {
        team = status.team;
        lastScore = status.nTotalScore - score;
        score = status.nTotalScore;
        mp = status.nMP;
        maxMp = status.nMaxMP;
        sp = status.nSP;
        maxSp1 = status.nMidSP;
        maxSp2 = status.nMaxSP;
        alive = status.bAlive;
        buffer = new List<ItemBuffer>(status.arrMatchBuf);
    }

    public SkillRarity GetSkillRarity(int skillId)
    {
        foreach (SkillInfo info in skills)
        {
            if ((int)info.skillID == skillId)
            {
                return info.rarity;
            }
        }
        return SkillRarity.NoRarity;
    }

    public void ClearLastData()
    {
        lastScore = 0;
        LastSkillId = 0;
    }
}
