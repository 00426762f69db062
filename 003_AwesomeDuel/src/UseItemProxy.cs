using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Action cards under way on the roles of a room (a role using an action card plays its action
/// and may not be moved meanwhile).
/// </summary>
public class UseItemProxy : MonoBehaviour
{
    private HashSet<long> mActions = new HashSet<long>();

    public bool HasAction(long roleId)
    {
        return mActions.Contains(roleId);
    }

    /// <summary>
    /// Ends a role's action card (e.g. when the role leaves the room).
    /// </summary>
    public void InterruptActionCard(long roleId)
    {
        mActions.Remove(roleId);
    }
}
