/// <summary>Red-point keys (RedpointProxy) under the names some callers use.</summary>
public static class RedpointTerm
{
    /// <summary>The add-friend records, one of the two parts of the Friend point.</summary>
    public const int Friend = (int)PointTypeKey.AddFriendRecord;
}
