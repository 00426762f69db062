using UnityEngine;

/// <summary>
/// Moves the progress bar on its object towards Value at speed (of the whole bar per second);
/// SetValue(v) puts it there at once.
/// </summary>
public class SmoothProgressBar : MonoBehaviour
{
    public float speed = 1f;

    float m_Target;
    UIProgressBar m_Bar;

    UIProgressBar bar
    {
        get
        {
            if (m_Bar == null) m_Bar = GetComponent<UIProgressBar>();
            return m_Bar;
        }
    }

    public float Value
    {
        get { return m_Target; }
        set { SetValue(value, true); }
    }

    public void SetValue(float value, bool smooth = false)
    {
        m_Target = Mathf.Clamp01(value);
        if (!smooth && bar != null) bar.value = m_Target;
    }

    void Update()
    {
        if (bar == null || bar.value == m_Target) return;
        bar.value = Mathf.MoveTowards(bar.value, m_Target, speed * Time.deltaTime);
    }
}
