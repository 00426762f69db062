/// <summary>
/// Friend entry with lover data: the declaration is empty when there is no lover info, the label is
/// the "Lover" string-table text, and isMarray is true only when ifMarry equals 1.
/// </summary>
public class LoverVO : FriendVO
{
    public RALSAVO.LoverInfo loverInfo;
    public string LoverDeclaration
    {
        get
        {
            if (loverInfo != null)
            {
                return loverInfo.loveDeclaration;
            }
            return string.Empty;
        }
    }
    public override string NickName
    {
        get
        {
            return base.NickName;
        }
    }
    public override string FriendShipString
    {
        get
        {
            return Singleton<StringTableReader>.instance.GetItem("Lover");
        }
    }
    public bool isMarray
    {
        get
        {
            if (loverInfo == null) return false;
            return loverInfo.ifMarry == 1;
        }
    }
}
