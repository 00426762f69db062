using System;
using UnityEngine;

/// <summary>
/// Opens the drop ways of an item when the object is clicked; the item id is the object's UserData
/// obj. ItemDropProxy handles Action_ItemDrop.
/// </summary>
public class ItemDropBridge : MonoBehaviour
{
    public static Action<uint> Action_ItemDrop;

    void OnClick()
    {
        UserData data = GetComponent<UserData>();
        if (data == null || data.obj == null) return;
        if (Action_ItemDrop != null) Action_ItemDrop(Convert.ToUInt32(data.obj));
    }
}
