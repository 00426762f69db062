/// <summary>
/// Panel for a blessing slip (UIPath.BlessingLabelPanel, the new year's slip): the wish slip's panel
/// for a slip of the new year type, optionally aimed at a friend.
/// </summary>
public class BlessingLabelPanel : WishLabelPanel
{
    protected override RALSAVO.MLotType LotType { get { return RALSAVO.MLotType.NEW_YEAR_LOT; } }
}
