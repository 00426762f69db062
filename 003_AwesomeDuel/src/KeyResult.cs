using RALSAVO;

/// <summary>
/// One judged key of a round: which key, its result and the hits it counted; GamePlayManager
/// commits key and result as one KeyInfo (combineKey).
/// </summary>
public class KeyResult
{
    public KeyInfo key;
    public KeyInfo result;
    public int combo;

    public KeyInfo combineKey
    {
        get { return key | result; }
    }
}
