/// <summary>
/// The keys a player hit in one round of a song, as the play modes hand them to GamePlayManager
/// (RoundEnd) to be sent to the server. Not the server's RALSAVO.RoundResult, which carries the
/// scores and ranks of a round's end.
/// </summary>
public class RoundResult
{
    public KeyResult[] results;
    public uint index;
}
