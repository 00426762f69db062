using UnityEngine;

/// <summary>Holds the VIP level of the role whose photo the object shows.</summary>
public class VipPhotoBridge : MonoBehaviour
{
    public int VipLevel;

    public static VipPhotoBridge Get(GameObject go)
    {
        VipPhotoBridge bridge = go.GetComponent<VipPhotoBridge>();
        if (bridge == null) bridge = go.AddComponent<VipPhotoBridge>();
        return bridge;
    }
}
