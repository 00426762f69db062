using RALSAVO;

/// <summary>
/// What every session hands to GamePlayManager.LoadGame: who plays and in which kind of room.
/// </summary>
public class BaseGameInfo
{
    public PlayerPublicInfo[] playerInfos;
    public RoomType roomType;
}
