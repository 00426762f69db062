/// <summary>
/// Common base for contact entries, holding a role ID and an optional friend record; its properties
/// fall back to fixed defaults when that record is null, and subclasses override the name, gender
/// and label.
/// </summary>
public abstract class RelationVO
{
    public long chatTime;
	public long RoleId;
	public RALSAVO.FriendInfo friendShip;
    /// <summary>
    /// Prefers the friend's nickname, then their name; returns empty when neither is set or there
    /// is no record.
    /// </summary>
    public virtual string NickName
    {
        get
        {
            if (friendShip != null)
            {
                if (string.IsNullOrEmpty(friendShip.friendNickName) == false)
                {
                    return friendShip.friendNickName;
                }
                if (string.IsNullOrEmpty(friendShip.friendName) == false)
                {
                    return friendShip.friendName;
                }
            }
            return string.Empty;
        }
    }
    /// <summary>
    /// Without a record the label is the string-table text for "stranger"; otherwise it is the
    /// record's intimacy title.
    /// </summary>
    public virtual string FriendShipString
    {
        get
        {
            if (friendShip == null)
            {
                return Singleton<StringTableReader>.instance.GetItem("stranger");
            }
            return friendShip.IntimacyLevelTitle;
        }
    }
    /// <summary>
    /// Defaults when no record exists: intimacy 0, level 1 and female gender.
    /// </summary>
    public int Intimacy
    {
        get
        {
            if (friendShip == null) return 0;
            return friendShip.friendIntimacy;
        }
    }
    public int level
    {
        get 
        {
            if (friendShip == null) return 1;
            return friendShip.level;
        }
    }
    public virtual uint gender
    {
        get
        {
            if (friendShip != null)
            {
                return (uint)friendShip.gender;
            }
            return GenderPolicy.FEMALE;
        }
    }
    /// <summary>
    /// Takes only friendShip and RoleId from the source; chatTime and subclass fields are left
    /// unchanged.
    /// </summary>
    public void CopyForm(RelationVO source)
    {
        friendShip = source.friendShip;
        RoleId = source.RoleId;
    }
}
