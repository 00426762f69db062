using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Greys an object's widgets (and those of its children): Gray = true shows each in grey at its own
/// brightness; false gives back the colours they had.
/// </summary>
public class UIGrayWidget : MonoBehaviour
{
    bool m_Gray = false;
    readonly Dictionary<UIWidget, Color> m_Colors = new Dictionary<UIWidget, Color>();

    public static UIGrayWidget Get(GameObject go)
    {
        UIGrayWidget gray = go.GetComponent<UIGrayWidget>();
        if (gray == null) gray = go.AddComponent<UIGrayWidget>();
        return gray;
    }

    public bool Gray
    {
        get { return m_Gray; }
        set
        {
            if (m_Gray == value) return;
            m_Gray = value;
            if (value)
            {
                foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true))
                {
                    if (!m_Colors.ContainsKey(w)) m_Colors[w] = w.color;
                    Color c = m_Colors[w];
                    float g = c.r * 0.299f + c.g * 0.587f + c.b * 0.114f;
                    w.color = new Color(g, g, g, c.a);
                }
            }
            else
            {
                foreach (KeyValuePair<UIWidget, Color> pair in m_Colors)
                    if (pair.Key != null) pair.Key.color = pair.Value;
                m_Colors.Clear();
            }
        }
    }
}
