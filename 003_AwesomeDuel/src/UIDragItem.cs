using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row that a sideways drag opens (shows its hidden part) or closes; each change runs onChange
/// with current set to this row. Open and Close do it from code, with or without a tween.
/// </summary>
public class UIDragItem : MonoBehaviour
{
    public static UIDragItem current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    /// <summary>How far the row moves aside when open.</summary>
    public float openOffset = -150f;

    bool m_Opened;
    Vector3 m_Closed;
    bool m_Init;

    public bool Opened { get { return m_Opened; } }

    void Init()
    {
        if (m_Init) return;
        m_Init = true;
        m_Closed = transform.localPosition;
    }

    void OnDrag(Vector2 delta)
    {
        if (delta.x < 0f && !m_Opened) Open(true);
        else if (delta.x > 0f && m_Opened) Close(true);
    }

    public void Open(bool animate)
    {
        Set(true, animate);
    }

    public void Close(bool animate)
    {
        Set(false, animate);
    }

    void Set(bool open, bool animate)
    {
        Init();
        Vector3 pos = m_Closed + (open ? new Vector3(openOffset, 0f, 0f) : Vector3.zero);
        if (animate) TweenPosition.Begin(gameObject, 0.2f, pos);
        else transform.localPosition = pos;
        if (m_Opened == open) return;
        m_Opened = open;
        UIDragItem prev = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = prev;
    }
}
