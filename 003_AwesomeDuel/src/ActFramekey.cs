/// <summary>
/// Activity frame modes (ActConfig Mode) that the client treats specially.
/// </summary>
public enum ActFramekey
{
    doubel_cash_act = 1
}
