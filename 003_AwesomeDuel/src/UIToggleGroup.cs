using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps one of the UIToggles under this object on: turning one on (by a click or SelecedIndex)
/// turns the others off, and each change of the selected one runs OnToggleChange. The toggles' own
/// change handlers already read the new selection.
/// </summary>
public class UIToggleGroup : MonoBehaviour
{
    public List<EventDelegate> OnToggleChange = new List<EventDelegate>();
    public UIToggle selected;

    UIToggle[] m_Toggles;
    bool m_Setting;

    UIToggle[] toggles
    {
        get
        {
            if (m_Toggles == null)
            {
                m_Toggles = GetComponentsInChildren<UIToggle>(true);
                foreach (UIToggle t in m_Toggles)
                {
                    UIToggle toggle = t;
                    // First, so that the toggle's other handlers read the group's new selection.
                    toggle.onChange.Insert(0, new EventDelegate(delegate
                    {
                        if (toggle.value) Select(toggle);
                        else if (toggle == selected && !m_Setting) toggle.value = true;
                    }));
                }
            }
            return m_Toggles;
        }
    }

    // The selected toggle is known from Awake, before the panel around it starts and reads it.
    void Awake()
    {
        foreach (UIToggle t in toggles)
            if (selected == null && t.value) selected = t;
    }

    public int SelecedIndex
    {
        get { return selected == null ? -1 : System.Array.IndexOf(toggles, selected); }
        set
        {
            UIToggle[] list = toggles;
            if (value >= 0 && value < list.Length) Select(list[value]);
        }
    }

    void Select(UIToggle toggle)
    {
        if (m_Setting) return;
        m_Setting = true;
        UIToggle previous = selected;
        selected = toggle;
        toggle.value = true;
        foreach (UIToggle t in toggles)
            if (t != toggle) t.value = false;
        m_Setting = false;
        if (previous == toggle) return;
        EventDelegate.Execute(OnToggleChange);
    }
}
