using UnityEngine;

/// <summary>
/// Player is 0 and System is 1; the horn kinds follow.
/// </summary>
public enum ChatType
{
    Player,
    System,
    // Horn (speaker) cards by kind, as ChatHornProxy sorts them: small, big (legend), zone and
    // ultimate speakers, and the paid big (Lb) and small (Ls) ones. ChatHornPanel names them by horn.
    Normal,
    Legend,
    Zone,
    U,
    Lb,
    Ls,
    SmallHorn = Normal,
    BigHorn = Legend,
    ZoneHorn = Zone,
    ultimateSpeaker = U,
    BigHornFee = Lb,
    SmallHornFee = Ls
}
