using UnityEngine;

/// <summary>A label on the same object that shows Score, counting up to it at speed points per second.</summary>
public class ScoreLabel : MonoBehaviour
{
    public float speed = 10000f;
    public string format = "{0}";

    int m_Score;
    float m_Shown;
    UILabel m_Label;

    public int Score
    {
        get { return m_Score; }
        set
        {
            m_Score = value;
            if (value < m_Shown) m_Shown = value;
        }
    }

    void Update()
    {
        if (m_Label == null) m_Label = GetComponent<UILabel>();
        if (m_Label == null) return;
        m_Shown = Mathf.MoveTowards(m_Shown, m_Score, speed * Time.deltaTime);
        m_Label.text = string.Format(format, (int)m_Shown);
    }
}
