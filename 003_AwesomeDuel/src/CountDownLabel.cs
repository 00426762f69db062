using System;
using UnityEngine;

/// <summary>
/// A label on the same object that shows the time left (h:mm:ss) until time, in server seconds;
/// when it reaches 0 CountDownOver runs once.
/// </summary>
public class CountDownLabel : MonoBehaviour
{
    public Action CountDownOver;

    int m_Time;
    bool m_Over = true;
    UILabel m_Label;

    public int time
    {
        get { return m_Time; }
        set
        {
            m_Time = value;
            m_Over = false;
        }
    }

    void Update()
    {
        if (m_Over) return;
        long left = m_Time - (long)Singleton<TimeManager>.instance.GetServerSeconds();
        if (left < 0) left = 0;
        if (m_Label == null) m_Label = GetComponent<UILabel>();
        if (m_Label != null) m_Label.text = string.Format("{0}:{1:D2}:{2:D2}", left / 3600, left / 60 % 60, left % 60);
        if (left > 0) return;
        m_Over = true;
        if (CountDownOver != null) CountDownOver();
    }
}
