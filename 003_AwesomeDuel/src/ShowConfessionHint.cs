/*
 * Carries a confession's role, item, message and name into a panel. When active is true it opens
 * the confession panel, and otherwise the lover confirm panel. FriendManager resolves both panel
 * paths from itemId. The hint passes itself as UIData, and the panel reads its values through the
 * read-only properties.
 */
using UnityEngine;

public class ShowConfessionHint : HintBase
{

    private bool active;
    private long roleId;
    private uint itemId;
    private string message;
    private string roleName;

    /// <summary>
    /// Message and role name are optional and stay null when omitted.
    /// </summary>
    public ShowConfessionHint(long mRoleId, bool mActive, uint mItemid, string mMessage = null,string mRoleName=null)
    {
        roleId = mRoleId;
        active = mActive;
        itemId = mItemid;
        message = mMessage;
        roleName = mRoleName;
    }

    public long RoleId
    {
        get
        {
            return roleId;
        }
    }

    public uint ItemId
    {
        get
        {
            return itemId;
        }
    }

    public string RoleName
    {
        get
        {
            return roleName;
        }
    }

    public string Message
    {
        get
        {
            return message;
        }
    }

    public override void Show()
    {
        base.Show();
        if (active)
        {
            // The same itemId picks different panels depending on active.
            SingletonBehaviour<UIManager>.instance.AddPanelAsync<ShowConfessionHint>(FriendManager.GetConfessionUIPath(itemId), new UIData<ShowConfessionHint>(this));
        }
        else
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync<ShowConfessionHint>(FriendManager.GetLoverConfessionConfirmUIPath(itemId), new UIData<ShowConfessionHint>(this));
        }
    }

    public override bool IsShow()
    {
        // IsShow returns false while MissionCreator reports on.
        return !SingletonMonoBehaviour<MissionCreator>.instance.IsOn();
    }

}
