using RALSAVO;

/// <summary>
/// Where a game was started from, as the room's SourceChannel carries it (the adventure keeps
/// the channel's value; the others lie past the channel's own values).
/// </summary>
public enum GameSource
{
    Res_Advent = (int)SourceChannel.enmSourceChannel_Advente,
    eMatch = 40,
    GWS_AOTU_BATTLE = 41,
    Res_Competition = 42,
    game_source_stage = 43,
}
