/*
 * Relation entry labelled with the "blacklist" string-table text, plus a plain record of a role id
 * and name.
 */
using UnityEngine;

public class BlankListFriendVO : RelationVO {

    public override string FriendShipString
    {
        get
        {
            return Singleton<StringTableReader>.instance.GetItem("blacklist");
        }
    }
}
public class AddFriendRecordVO
{
    public long roleId;
    public string roleName;
}
