/// <summary>
/// One arrow key of an Au round: its place in the round, its type, the server's key info it
/// stands for, its result, and whether it is the round's beat (space) key.
/// </summary>
public class AuKey
{
    public int index;
    public AUKeyTypeEnum type = AUKeyTypeEnum.NONE;
    public KeyLevelEnum level = KeyLevelEnum.LEVEL_1;
    public RALSAVO.KeyInfo keysource = RALSAVO.KeyInfo.Normal;
    public RoundHitState state = RoundHitState.NONE;
    public bool isSpance;

    public AuKey(int index)
    {
        this.index = index;
    }
}
