/// <summary>
/// Four room change kinds, numbered 0 to 3.
/// </summary>
public enum ChangeRoomType
{
    ChangeMusic,
    ChangeScene,
    ChangePlayType,
    ChangePlayMode
}
