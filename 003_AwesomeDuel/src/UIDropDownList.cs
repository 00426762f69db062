using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A drop-down choice: a click on it opens the list of items (the children of ItemParent), a click
/// on an item selects it, closes the list, shows the item's label in TextLabel and runs OnChanged.
/// While disabled it does not open.
/// </summary>
public class UIDropDownList : MonoBehaviour
{
    public UILabel TextLabel;
    public Transform ItemParent;
    public List<EventDelegate> OnChanged = new List<EventDelegate>();

    int m_Selected = -1;

    void Start()
    {
        if (ItemParent == null) return;
        for (int i = 0; i < ItemParent.childCount; ++i)
        {
            int index = i;
            UIEventListener.Get(ItemParent.GetChild(i).gameObject).onClick = delegate(GameObject go)
            {
                SelectedIndex = index;
                ItemParent.gameObject.SetActive(false);
            };
        }
        ItemParent.gameObject.SetActive(false);
    }

    void OnClick()
    {
        if (!enabled || ItemParent == null) return;
        ItemParent.gameObject.SetActive(!ItemParent.gameObject.activeSelf);
    }

    public int SelectedIndex
    {
        get { return m_Selected; }
        set
        {
            if (ItemParent == null || value < 0 || value >= ItemParent.childCount || value == m_Selected) return;
            m_Selected = value;
            if (TextLabel != null) TextLabel.text = GetSelectItemLabel();
            EventDelegate.Execute(OnChanged);
        }
    }

    public GameObject SelectedItem
    {
        get { return ItemParent != null && m_Selected >= 0 && m_Selected < ItemParent.childCount ? ItemParent.GetChild(m_Selected).gameObject : null; }
    }

    /// <summary>The text of the selected item's label, empty when nothing is selected.</summary>
    public string GetSelectItemLabel()
    {
        GameObject item = SelectedItem;
        UILabel label = item != null ? item.GetComponentInChildren<UILabel>(true) : null;
        return label != null ? label.text : string.Empty;
    }
}
