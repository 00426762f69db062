using System.Collections.Generic;
using UnityEngine;

/// <summary>The panel for adding a label to the role; the fate guide finds its widgets with GetWidgetScreenPos.
/// It opens on the profile's label tab (0: the role's own labels, 1: the labels it looks for in a
/// lover) and lists the label table's labels, each a toggle that is on for a label of that tab; OK
/// sets the tab's labels to the toggles on (FateManager.setLabel), the other tab's kept, and closes.</summary>
public class AddLabelPanel : BasePanel
{
    public UIGrid labelGrid;
    public GameObject labelPrefab;

    int tab;
    readonly Dictionary<uint, UIToggle> labels = new Dictionary<uint, UIToggle>();

    void InitData(UIData<int> data)
    {
        tab = data.data;
    }

    void Start()
    {
        List<uint> held = tab == 0 ? FateManager.instance.myList : FateManager.instance.loverList;
        foreach (LabelTable.TInfo info in LabelTable.instance.datas.Values)
        {
            GameObject row = NGUITools.AddChild(labelGrid.gameObject, labelPrefab);
            row.name = info.id.ToString();
            row.SetActive(true);
            GameUtils.GetComponentInChildrenByName<UILabel>(row, "Label").text = info.name;
            UIToggle toggle = row.GetComponent<UIToggle>();
            toggle.value = held.Contains((uint)info.id);
            labels[(uint)info.id] = toggle;
        }
        labelGrid.Reposition();
    }

    public void OnOKClick()
    {
        List<uint> chosen = new List<uint>();
        foreach (KeyValuePair<uint, UIToggle> label in labels)
            if (label.Value.value) chosen.Add(label.Key);
        FateManager fate = FateManager.instance;
        fate.setLabel(tab == 0 ? chosen : new List<uint>(fate.myList), tab == 1 ? chosen : new List<uint>(fate.loverList));
        Close();
    }
}
