/// <summary>
/// Panel for a friend slip (UIPath.FriendLabelPanel): the wish slip's panel for a slip of the friend
/// type, optionally aimed at a friend.
/// </summary>
public class FriendLabelPanel : WishLabelPanel
{
    protected override RALSAVO.MLotType LotType { get { return RALSAVO.MLotType.FRIEND_LOT; } }
}
