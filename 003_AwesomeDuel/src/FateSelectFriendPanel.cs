using System;

/// <summary>The friend picker of the wish label panel; the chosen friend's id and name go to selectBack.</summary>
public class FateSelectFriendPanel : BasePanel
{
    public Action<long, string> selectBack;

    /// <summary>Hands the chosen friend to selectBack and closes.</summary>
    public void Select(RelationVO friend)
    {
        if (friend == null) return;
        if (selectBack != null) selectBack(friend.RoleId, friend.NickName);
        Close();
    }
}
