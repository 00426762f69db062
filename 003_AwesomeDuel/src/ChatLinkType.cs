/// <summary>
/// Seven link kinds numbered 1 to 7, so 0 names none.
/// </summary>
public enum ChatLinkType
{
    Record = 1,
    RoleInfo,
    BuyGood,
    ItemTip,
    Web,
    Private,
    OpenBottle
}
