/// <summary>
/// Judgements: Miss 0 to Perfect 3, NoKey 4, None -1, Lost 255.
/// </summary>
public enum CheckType
{
    None = -1,
    NoKey = 4,
    Miss = 0,
    Good,
    Great,
    Perfect,
    Lost = 255
}
