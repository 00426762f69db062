/// <summary>
/// A role's dance skill level (publicInfo.nDance), the key of DanceSkillReader.
/// </summary>
public enum DanceSkillLevel
{
}
