using UnityEngine;

/// <summary>Ties a player's avatar object to the role it shows (by role key or role id).</summary>
public class VipPlayerBridge : MonoBehaviour
{
    public RoleKey roleKey;
    public long roleId;

    public static VipPlayerBridge Get(GameObject go)
    {
        VipPlayerBridge bridge = go.GetComponent<VipPlayerBridge>();
        if (bridge == null) bridge = go.AddComponent<VipPlayerBridge>();
        return bridge;
    }

    public void BindRoleKey(RoleKey key)
    {
        roleKey = key;
    }

    public void BindRoleId(long id)
    {
        roleId = id;
    }
}
