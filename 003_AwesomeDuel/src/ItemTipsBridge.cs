using System;
using UnityEngine;

/// <summary>
/// Shows an item's tips while the object is pressed: the id is the UserData obj of m_RegardObject
/// (the object itself when unset); a ulong, or any id while m_BagItem is set, is a bag item's
/// instance id (Action_BagItemTips), any other number an item id (Action_ItemTips). ItemTipsProxy handles both.
/// </summary>
public class ItemTipsBridge : MonoBehaviour
{
    public static Action<Transform, UInt32, TipsConfigView, bool> Action_ItemTips;
    public static Action<Transform, ulong, bool, bool> Action_BagItemTips;

    public GameObject m_RegardObject;
    public bool m_NormalView = true;
    public bool m_AvatarView = false;
    public bool m_BagItem = false;

    public static ItemTipsBridge Get(GameObject go)
    {
        ItemTipsBridge bridge = go.GetComponent<ItemTipsBridge>();
        if (bridge == null) bridge = go.AddComponent<ItemTipsBridge>();
        return bridge;
    }

    void Awake()
    {
        Register();
    }

    /// <summary>Makes this bridge the one that answers presses on the object.</summary>
    public void Register()
    {
        UIEventListener.Get(gameObject).onPress = OnPressTips;
    }

    void OnPressTips(GameObject go, bool state)
    {
        GameObject regard = m_RegardObject != null ? m_RegardObject : gameObject;
        UserData data = regard.GetComponent<UserData>();
        if (data == null || data.obj == null) return;
        if (m_BagItem || data.obj is ulong)
        {
            if (Action_BagItemTips != null) Action_BagItemTips(transform, Convert.ToUInt64(data.obj), m_AvatarView, state);
            return;
        }
        TipsConfigView view = new TipsConfigView();
        view.normalView = m_NormalView;
        view.avatarView = m_AvatarView;
        if (Action_ItemTips != null) Action_ItemTips(transform, Convert.ToUInt32(data.obj), view, state);
    }
}
