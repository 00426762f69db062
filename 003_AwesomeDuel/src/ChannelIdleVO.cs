/// <summary>
/// Channel contact entry that shows the nickname FriendManager stores for RoleId, falling back to
/// the channel role name, and takes its gender from the channel role info when that exists.
/// </summary>
public class ChannelIdleVO : RelationVO
{
	public RALSAVO.RoleChannelIdleInfo roleInfo;
    public override string NickName
    {
        get
        {
            string name = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(RoleId);
            if (string.IsNullOrEmpty(name))
            {
                name = roleInfo.szRoleName;
            }
            return name;
        }
    }
    public override uint gender
    {
        get
        {
            if (roleInfo != null)
            {
                return (uint)roleInfo.gender;
            }
            return base.gender;
        }
    }
}
