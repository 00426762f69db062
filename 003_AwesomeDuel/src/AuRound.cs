using System.Collections.Generic;

/// <summary>
/// One round of the Au modes: the keys to enter in order, then the beat to hit. roundTime is the
/// round's start (ms of the game clock), state its result.
/// </summary>
public class AuRound
{
    public AURoundTypeEnum type = AURoundTypeEnum.NORMAL_ROUND;
    public int index;
    public float roundTime;
    public RoundHitState state = RoundHitState.NONE;
    private List<AuKey> keys = new List<AuKey>();

    public void addKey(AuKey key, AUKeyTypeEnum keyType, KeyLevelEnum level)
    {
        key.type = keyType;
        key.level = level;
        keys.Add(key);
    }

    public AuKey getKeyByIndex(int i)
    {
        return keys[i];
    }

    public int length
    {
        get { return keys.Count; }
    }
}
