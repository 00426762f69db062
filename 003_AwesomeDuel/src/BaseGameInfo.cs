using RALSAVO;

/// <summary>
/// What every session hands to GamePlayManager.LoadGame: who plays and in which kind of room.
/// </summary>
public class BaseGameInfo
{
    public PlayerPublicInfo[] playerInfos;
    public RoomType roomType;

    /// <summary>The player with this role id, or null when none plays.</summary>
    public PlayerPublicInfo FindPlayerInfo(long roleId)
    {
        return System.Array.Find(playerInfos, info => info.RoleID == roleId);
    }
}
