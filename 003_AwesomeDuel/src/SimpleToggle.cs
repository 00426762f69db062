using UnityEngine;

/// <summary>
/// A row of tab buttons (the object's children, in order) of which one is selected. A click on
/// button i selects it and hands it to the Init callback; onPrevToggleEvent may refuse the change;
/// while m_bSelectable is false a click goes to onToggleDisableEvent instead. ToggleButton(i) shows
/// button i selected, as the owner's code sets it, without calling back.
/// </summary>
public class SimpleToggle : MonoBehaviour
{
    public delegate void ToggleEvent(GameObject go);
    public delegate bool PrevToggleEvent(GameObject go);

    public bool m_bSelectable = true;
    public ToggleEvent onToggleDisableEvent;
    public PrevToggleEvent onPrevToggleEvent;

    ToggleEvent m_OnToggle;
    int m_Selected = -1;

    public void Init(ToggleEvent onToggle)
    {
        m_OnToggle = onToggle;
        for (int i = 0; i < transform.childCount; ++i)
        {
            int index = i;
            UIEventListener.Get(transform.GetChild(i).gameObject).onClick = delegate(GameObject go) { Clicked(index); };
        }
    }

    void Clicked(int index)
    {
        GameObject go = transform.GetChild(index).gameObject;
        if (!m_bSelectable)
        {
            if (onToggleDisableEvent != null) onToggleDisableEvent(go);
            return;
        }
        if (onPrevToggleEvent != null && !onPrevToggleEvent(go)) return;
        ToggleButton(index);
        if (m_OnToggle != null) m_OnToggle(go);
    }

    public void ToggleButton(int index)
    {
        if (index < 0 || index >= transform.childCount) return;
        m_Selected = index;
        for (int i = 0; i < transform.childCount; ++i)
        {
            UIToggle t = transform.GetChild(i).GetComponent<UIToggle>();
            if (t != null) t.value = i == m_Selected;
        }
    }

    public void SetButtonActive(int index, bool active)
    {
        if (index >= 0 && index < transform.childCount) transform.GetChild(index).gameObject.SetActive(active);
    }
}
