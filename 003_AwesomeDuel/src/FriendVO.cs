/*
 * Friend-list entries: FriendVO adds a description that is always empty, and FaceBookFriendVO
 * shows its own name field with a fixed common gender.
 */
using UnityEngine;

public class FriendVO : RelationVO
{

    public string Desc
    {
        get
        {
            return string.Empty;
        }
    }
}
public class FaceBookFriendVO : RelationVO
{
    public string id;
    public string name;
    public string picture;
    public override uint gender
    {
        get
        {
            return GenderPolicy.COMMON;
        }
    }
    public override string NickName
    {
        get
        {
            return name;
        }
    }
}
