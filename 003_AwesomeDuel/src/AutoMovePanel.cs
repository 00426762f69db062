using UnityEngine;

/// <summary>
/// Scrolls the content of a clipping panel through its clip once, at speed pixels per second
/// (a ticker), then runs onFinished. UpdateBounds starts it again for new content.
/// </summary>
public class AutoMovePanel : MonoBehaviour
{
    public delegate void OnFinished();

    public float speed = 100f;
    public OnFinished onFinished;

    UIPanel m_Panel;
    float m_Left;
    bool m_Moving;

    public static AutoMovePanel Get(GameObject go)
    {
        AutoMovePanel move = go.GetComponent<AutoMovePanel>();
        if (move == null) move = go.AddComponent<AutoMovePanel>();
        return move;
    }

    /// <summary>Measures the content and starts moving it from the clip's right edge.</summary>
    public void UpdateBounds()
    {
        m_Panel = GetComponent<UIPanel>();
        if (m_Panel == null) return;
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
        m_Panel.clipOffset = new Vector2(-m_Panel.finalClipRegion.z, m_Panel.clipOffset.y);
        m_Left = b.size.x + m_Panel.baseClipRegion.z;
        m_Moving = true;
    }

    void Update()
    {
        if (!m_Moving || m_Panel == null) return;
        float step = Mathf.Min(m_Left, speed * Time.deltaTime);
        m_Panel.clipOffset = new Vector2(m_Panel.clipOffset.x + step, m_Panel.clipOffset.y);
        m_Left -= step;
        if (m_Left > 0f) return;
        m_Moving = false;
        if (onFinished != null) onFinished();
    }
}
