using UnityEngine;

/// <summary>
/// A red badge that shows the count of one red-point event type: while enabled it is registered
/// with RedpointProxy, which calls SetPointInfo with the count; its children show when the count
/// is above 0, and a label among them shows the number. With autoPosition it sits at the top-right
/// corner of its parent widget.
/// </summary>
public class RedPoint : MonoBehaviour
{
    public int eventType;
    public bool autoPosition = true;

    bool m_Registered;

    void OnEnable()
    {
        Register();
    }

    void OnDisable()
    {
        if (m_Registered) Singleton<RedpointProxy>.instance.UnRegister(eventType, this);
        m_Registered = false;
    }

    void Register()
    {
        RedpointProxy proxy = Singleton<RedpointProxy>.instance;
        proxy.Register(eventType, this);
        m_Registered = true;
        int num;
        SetPointInfo(proxy.pointnum != null && proxy.pointnum.TryGetValue(eventType, out num) ? num : 0);
    }

    /// <summary>Follows another event type from now on.</summary>
    public void EnumChange(int type)
    {
        if (m_Registered) Singleton<RedpointProxy>.instance.UnRegister(eventType, this);
        m_Registered = false;
        eventType = type;
        if (isActiveAndEnabled) Register();
    }

    public void SetPointInfo(int num)
    {
        for (int i = 0; i < transform.childCount; ++i) transform.GetChild(i).gameObject.SetActive(num > 0);
        UILabel label = GetComponentInChildren<UILabel>(true);
        if (label != null) label.text = num.ToString();
        if (autoPosition && transform.parent != null)
        {
            UIWidget w = transform.parent.GetComponent<UIWidget>();
            if (w != null) transform.localPosition = w.localCorners[2];
        }
    }
}
