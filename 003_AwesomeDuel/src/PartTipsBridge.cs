using System;
using UnityEngine;

/// <summary>
/// Shows a drop part's tips while the object is pressed; the part id is the object's UserData obj.
/// ItemTipsProxy handles Action_ItemPartTips.
/// </summary>
public class PartTipsBridge : MonoBehaviour
{
    public static Action<Transform, uint, bool> Action_ItemPartTips;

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
        UserData data = GetComponent<UserData>();
        if (data == null || data.obj == null) return;
        if (Action_ItemPartTips != null) Action_ItemPartTips(transform, Convert.ToUInt32(data.obj), state);
    }
}
