using UnityEngine;

/// <summary>
/// A label on the same object that counts seconds (mm:ss) from Time: up, or down to 0 when
/// countDown is set.
/// </summary>
public class TimeLabel : MonoBehaviour
{
    public bool countDown = false;

    float m_Time;
    UILabel m_Label;

    public float Time
    {
        get { return m_Time; }
        set { m_Time = value; }
    }

    void Update()
    {
        float dt = UnityEngine.Time.deltaTime;
        m_Time = countDown ? Mathf.Max(0f, m_Time - dt) : m_Time + dt;
        if (m_Label == null) m_Label = GetComponent<UILabel>();
        int s = Mathf.CeilToInt(m_Time);
        if (m_Label != null) m_Label.text = string.Format("{0:D2}:{1:D2}", s / 60, s % 60);
    }
}
