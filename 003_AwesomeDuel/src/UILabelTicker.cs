using UnityEngine;

/// <summary>A label on the same object that shows the time left (d h:mm:ss) until EndTime, in server seconds.</summary>
public class UILabelTicker : MonoBehaviour
{
    public long EndTime;

    UILabel m_Label;

    void Update()
    {
        if (m_Label == null) m_Label = GetComponent<UILabel>();
        if (m_Label == null) return;
        long left = System.Math.Max(0L, EndTime - Singleton<TimeManager>.instance.GetServerSeconds());
        m_Label.text = left >= 86400
            ? string.Format("{0}d {1}:{2:D2}:{3:D2}", left / 86400, left / 3600 % 24, left / 60 % 60, left % 60)
            : string.Format("{0}:{1:D2}:{2:D2}", left / 3600, left / 60 % 60, left % 60);
    }
}
