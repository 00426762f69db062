using System;
using System.Collections;
using UnityEngine;


/// <summary>
/// One key of the rhythm tutorials. From Init its ring closes in over m_ApproachTime (Step closes
/// it at once); when the ring meets the key it reports its perfect point. A guided key
/// ("guide" in the load parameters) then shows the hand and waits for the finger; any other key
/// takes the finger within m_HitWindow seconds of the perfect point. The finger must touch the key
/// (Normal), touch it twice (Double), hold it m_HoldTime seconds (Hold) or drag it m_DragDistance
/// pixels within 25 degrees of "dragdeg", 0 being up (Drag). The key then reports 1 (hit) or 0
/// (miss) once; the panel's sounds and combo hang on m_ActionComplete.
/// </summary>
public class OSUGuideKey : MonoBehaviour
{
    public OSUGuideKeyType m_Type;
    public GameObject m_Zoom;
    public GameObject m_Hand;
    public float m_ApproachTime = 1f;
    public float m_HitWindow = 0.3f;
    public float m_HoldTime = 1f;
    public float m_DragDistance = 100f;

    [NonSerialized]
    public int m_Key;
    public Action<int> m_ActionPerfectPoint;
    public Action<int, int> m_ActionComplete;

    // Set by Init; the key waits for it.
    private bool m_Running;
    private bool m_Guide;
    private float m_DragDeg;
    private bool m_Done;
    // Seconds since Init; the perfect point is at m_ApproachTime.
    private float m_Time;
    private bool m_AtPerfectPoint;
    private int m_Touches;
    private bool m_Pressed;
    private float m_PressTime;
    private Vector2 m_DragDelta;

    public void Init(OSUGuidePanel panel, Hashtable param)
    {
        m_Running = true;
        m_Guide = param != null && param.ContainsKey("guide") && (bool)param["guide"];
        m_DragDeg = param != null && param.ContainsKey("dragdeg") ? (float)param["dragdeg"] : 0f;
        if (m_Hand != null)
        {
            m_Hand.SetActive(false);
        }
        UIEventListener listener = UIEventListener.Get(gameObject);
        listener.onPress += OnPressKey;
        listener.onDrag += OnDragKey;
    }

    public void Step()
    {
        m_Time = Mathf.Max(m_Time, m_ApproachTime);
    }

    void Update()
    {
        if (!m_Running || m_Done)
        {
            return;
        }
        if (!(m_Guide && m_AtPerfectPoint))
        {
            m_Time += Time.deltaTime;
        }
        if (m_Zoom != null)
        {
            // The ring starts at twice the key's size and meets it at the perfect point.
            float scale = 1f + Mathf.Max(0f, 1f - m_Time / m_ApproachTime);
            m_Zoom.transform.localScale = new Vector3(scale, scale, 1f);
        }
        if (!m_AtPerfectPoint && m_Time >= m_ApproachTime)
        {
            m_AtPerfectPoint = true;
            if (m_Hand != null)
            {
                m_Hand.SetActive(m_Guide);
            }
            if (m_ActionPerfectPoint != null)
            {
                m_ActionPerfectPoint(m_Key);
            }
        }
        if (m_Type == OSUGuideKeyType.Hold && m_Pressed && Time.time - m_PressTime >= m_HoldTime)
        {
            Complete(1);
        }
        else if (!m_Guide && !m_Pressed && m_Time > m_ApproachTime + m_HitWindow)
        {
            Complete(0);
        }
    }

    private bool CanTouch()
    {
        return m_Running && !m_Done && (m_Guide ? m_AtPerfectPoint : Mathf.Abs(m_Time - m_ApproachTime) <= m_HitWindow);
    }

    private void OnPressKey(GameObject go, bool pressed)
    {
        if (!pressed)
        {
            if (m_Pressed && !m_Done && m_Type != OSUGuideKeyType.Normal && m_Type != OSUGuideKeyType.Double)
            {
                // A hold let go early, or a drag that did not go far enough.
                Complete(0);
            }
            m_Pressed = false;
            return;
        }
        if (!CanTouch())
        {
            return;
        }
        m_Pressed = true;
        m_PressTime = Time.time;
        m_DragDelta = Vector2.zero;
        m_Touches++;
        if (m_Type == OSUGuideKeyType.Normal || (m_Type == OSUGuideKeyType.Double && m_Touches >= 2))
        {
            Complete(1);
        }
    }

    private void OnDragKey(GameObject go, Vector2 delta)
    {
        if (!m_Pressed || m_Done || m_Type != OSUGuideKeyType.Drag)
        {
            return;
        }
        m_DragDelta += delta;
        if (m_DragDelta.magnitude < m_DragDistance)
        {
            return;
        }
        float angle = OSUTool.GetAngle(Vector3.zero, new Vector3(m_DragDelta.x, m_DragDelta.y, 0f));
        float off = Mathf.Abs(angle - m_DragDeg);
        Complete(off <= 25 || off > 360 - 25 ? 1 : 0);
    }

    private void Complete(int result)
    {
        if (m_Done)
        {
            return;
        }
        m_Done = true;
        if (m_Hand != null)
        {
            m_Hand.SetActive(false);
        }
        if (m_ActionComplete != null)
        {
            m_ActionComplete(m_Key, result);
        }
    }
}
