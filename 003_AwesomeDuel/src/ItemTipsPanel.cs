/*
 * Wires and fills the item tips dialog. Awake runs InitWidgets, which hooks the exit, count, input
 * and time-slot controls to the static events through DispatchEvent, and m_Inited keeps this to
 * one run. The event handlers then call the setters to fill the widgets. Most setters skip slots
 * the prefab left unassigned. The array setters stop at the shorter of the values and the slots.
 * m_TimeSelectable, set by SetTimeSelectable, decides whether a tap on a time slot does anything.
 */
using System;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// The item tips dialog: the item's icon, name and texts, its price, count or time slots, style
/// bars, attributes, labels and the box contents (m_BoxItems), with up to three menu buttons.
/// SetPanelState shows the button set of its state ("root/itemarea/button/button_N_K", the K-th of
/// N buttons; Other shows none) and runs the given actions on click. The exit button raises
/// Action_Exit, the count buttons Action_CountChanged with +1 or -1, a tap on the count
/// Action_BegingInputCount with the tap in this panel's space, a time slot Action_TimeChanged with
/// its index. ItemTipsProxy and StoreLobbyProxy handle the events.
/// </summary>
public class ItemTipsPanel : BaseDialogPanel
{
    /// <summary>
    /// These events are static, so every instance of this panel raises the same handlers.
    /// </summary>
    public static Action Action_Exit;
    public static Action<int> Action_TimeChanged;
    public static Action<int> Action_CountChanged;
    public static Action<Vector3> Action_BegingInputCount;

    public GameObject m_Exit;
    public UISprite m_RootSprite;
    public Vector2 m_RootSpriteSize;
    public Vector2 m_ItemAreaSize;

    public UITexture m_Icon;
    public UISprite m_Rarity;
    public UILabel m_Name;
    public UILabel m_Tag;
    public UILabel m_Rank;
    public UILabel m_Desc;
    public UILabel m_Strength;

    public UILabel m_MoneyTag;
    /// <summary>
    /// Empty arrays by default let the loops below run zero times when the prefab assigns no slots.
    /// </summary>
    public UISprite[] m_MoneySprites = new UISprite[0];
    public UILabel[] m_MoneyValues = new UILabel[0];

    public GameObject m_CountRoot;
    public GameObject m_QuantityRoot;
    public UILabel m_Count;
    public GameObject m_Add;
    public GameObject m_Sub;
    public GameObject m_Input;

    public GameObject m_TimeRoot;
    public UITable m_TimeTable;
    public GameObject[] m_TimeRoots = new GameObject[0];
    public UILabel[] m_TimeDescs = new UILabel[0];
    public GameObject[] m_TimeSelects = new GameObject[0];

    public GameObject m_CustomRoot;
    public UISlider[] m_StyleBars = new UISlider[0];
    public UILabel[] m_StyleDescs = new UILabel[0];
    public UILabel[] m_Attributes = new UILabel[0];
    public UISprite[] m_Labels = new UISprite[0];

    public GameObject m_BoxItemRoot;
    public UILabel m_GetGain;
    public int m_BoxPoolsCount;
    public GameObject m_BoxItemPrefab;
    public UIWrapContentEx m_BoxItemList;
    public WrapContentImpl<BoxItem> m_BoxItems = new WrapContentImpl<BoxItem>();

    const int MaxButtons = 3;
    /// <summary>
    /// Time slots can be tapped unless SetTimeSelectable(false) is called.
    /// </summary>
    bool m_TimeSelectable = true;

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    public void InitWidgets()
    {
        // InitWidgets is public and also runs from Awake; this guard makes later calls do nothing,
        // so the box list is initialised only once.
        if (m_Inited)
            return;
        if (m_BoxItemList != null)
            m_BoxItems.Init(m_BoxPoolsCount, m_BoxItemPrefab, m_BoxItemList, null, true);
        if (m_Exit != null)
            UIEventListener.Get(m_Exit).onClick = delegate { DispatchEvent(Action_Exit); };
        if (m_Add != null)
            UIEventListener.Get(m_Add).onClick = delegate { DispatchEvent(Action_CountChanged, 1); };
        if (m_Sub != null)
            UIEventListener.Get(m_Sub).onClick = delegate { DispatchEvent(Action_CountChanged, -1); };
        if (m_Input != null)
            UIEventListener.Get(m_Input).onClick = delegate(GameObject go)
            {
                // InverseTransformPoint turns the tapped control's world position into this
                // panel's local space, so the handler can place its input relative to the panel.
                DispatchEvent(Action_BegingInputCount, transform.InverseTransformPoint(go.transform.position));
            };
        for (int i = 0; i < m_TimeRoots.Length; ++i)
        {
            if (m_TimeRoots[i] == null) continue;
            // The for variable is shared by all the closures; copying it gives each slot its own
            // index, so slot 0 does not report m_TimeRoots.Length.
            int index = i;
            UIEventListener.Get(m_TimeRoots[i]).onClick = delegate
            {
                // While slots are locked, a tap changes neither the selection nor raises the
                // event.
                if (!m_TimeSelectable) return;
                SetTimeIndex(index);
                DispatchEvent(Action_TimeChanged, index);
            };
        }
        m_Inited = true;
    }

    static void SetText(UILabel label, string text)
    {
        if (label != null) label.text = text;
    }

    static void SetActive(Component c, bool active)
    {
        if (c != null) c.gameObject.SetActive(active);
    }

    static void SetActive(GameObject go, bool active)
    {
        if (go != null) go.SetActive(active);
    }

    /// <summary>
    /// Shows the button set for state (Button_1..Button_3: one to three buttons, Other: none); the
    /// K-th button shows descs[K-1] and runs actions[K-1]; when grays[K-1] it is greyed and a click
    /// only shows causes[K-1] (if any).
    /// </summary>
    public void SetPanelState(TipsPanelState state, List<Action> actions = null, List<string> descs = null, List<bool> grays = null, List<string> causes = null)
    {
        // Other gives no buttons; any other state's value plus one is the button count. For
        // example, a state of value 2 gives count 3, so only the button_3_K set is shown.
        int count = state == TipsPanelState.Other ? 0 : (int)state + 1;
        // Every set from 1 to MaxButtons is walked so that the sets of other counts are hidden;
        // buttons missing from the prefab are skipped.
        for (int n = 1; n <= MaxButtons; ++n)
        {
            for (int k = 1; k <= n; ++k)
            {
                Transform btn = transform.Find(string.Format("root/itemarea/button/button_{0}_{1}", n, k));
                if (btn == null) continue;
                btn.gameObject.SetActive(n == count);
                if (n != count) continue;
                // Lists shorter than k count as empty: no action, not grey, no cause.
                Action action = actions != null && k <= actions.Count ? actions[k - 1] : null;
                bool gray = grays != null && k <= grays.Count && grays[k - 1];
                string cause = causes != null && k <= causes.Count ? causes[k - 1] : null;
                UIGrayWidget.Get(btn.gameObject).Gray = gray;
                // Assigning onClick replaces the handler from an earlier call. action, gray and
                // cause are declared in the loop body, so each button keeps its own values.
                UIEventListener.Get(btn.gameObject).onClick = delegate
                {
                    if (!gray) { if (action != null) action(); }
                    else if (!string.IsNullOrEmpty(cause)) Singleton<MessageBoxManager>.instance.ShowMessage(cause);
                };
                UILabel label = btn.GetComponentInChildren<UILabel>();
                // Without a desc for this button, the label keeps its old text.
                if (label != null && descs != null && k <= descs.Count) label.text = descs[k - 1];
            }
        }
    }

    public void SetItem(uint itemId, string name, string icon, string rarity, string tag, string rank, string desc, string strength)
    {
        NGUIUtil.SetUITexturePath(m_Icon, icon);
        // A uint in UserData obj is read by ItemTipsBridge as an item id, not a bag instance id.
        if (m_Icon != null) UserData.Get(m_Icon.gameObject).obj = itemId;
        if (m_Rarity != null) m_Rarity.spriteName = rarity;
        SetText(m_Name, name);
        SetText(m_Tag, tag);
        SetText(m_Rank, rank);
        SetText(m_Desc, desc);
        SetText(m_Strength, strength);
    }

    public void SetInsItem(ulong insId, int itemId, string name, string icon, string rarity, string tag, string rank, string desc, string strength)
    {
        SetItem((uint)itemId, name, icon, rarity, tag, rank, desc, strength);
    }

    public void SetMoneyTagValue(string value)
    {
        SetText(m_MoneyTag, value);
    }

    /// <summary>
    /// Fills the money slots in dictionary order, skipping amounts of zero or less; null hides them
    /// all.
    /// </summary>
    public void SetPriceInfo(Dictionary<AssetType, int> prices)
    {
        // Every slot is hidden first, so slots from a previous item do not linger.
        for (int i = 0; i < m_MoneySprites.Length; ++i) SetActive(m_MoneySprites[i], false);
        for (int i = 0; i < m_MoneyValues.Length; ++i) SetActive(m_MoneyValues[i], false);
        if (prices == null)
            return;
        // index counts only the slots filled so far, so skipped prices leave no gap. For example,
        // prices {A: 0, B: 50} put B in slot 0.
        int index = 0;
        foreach (var pt in prices)
        {
            // The loop stops once either array is full, so the remaining prices are not shown.
            if (index >= m_MoneySprites.Length || index >= m_MoneyValues.Length)
                break;
            if (pt.Value <= 0)
                continue;
            SetActive(m_MoneySprites[index], true);
            if (m_MoneySprites[index] != null) m_MoneySprites[index].spriteName = TopMenuUI.GetAssetSpriteName(pt.Key);
            SetActive(m_MoneyValues[index], true);
            SetText(m_MoneyValues[index], pt.Value.ToString());
            index++;
        }
    }

    /// <summary>Time items show the time slots instead of the count.</summary>
    public void SetTimeItem(bool isTime)
    {
        SetActive(m_TimeRoot, isTime);
        // The count and the time slots are never shown together.
        SetActive(m_CountRoot, !isTime);
    }

    public void SetCount(string count)
    {
        SetText(m_Count, count);
    }

    /// <summary>Shows or hides the count's add, subtract and input controls.</summary>
    public void SetQuantityActive(bool active)
    {
        SetActive(m_QuantityRoot, active);
    }

    public void SetTimeSelectable(bool selectable)
    {
        m_TimeSelectable = selectable;
    }

    public void SetTimeIndex(int index)
    {
        // An index outside the selection markers, such as -1, clears every marker.
        for (int i = 0; i < m_TimeSelects.Length; ++i)
            SetActive(m_TimeSelects[i], i == index);
    }

    public void SetTimeTablePaddingX(int x)
    {
        if (m_TimeTable == null) return;
        // Only x changes; Reposition lays the slots out again with the new padding.
        m_TimeTable.padding = new Vector2(x, m_TimeTable.padding.y);
        m_TimeTable.Reposition();
    }

    public void SetGoodTimeInfo(int index, string desc)
    {
        if (index >= 0 && index < m_TimeDescs.Length) SetText(m_TimeDescs[index], desc);
    }

    public void SetTimeRootActive(int index, bool active)
    {
        if (index >= 0 && index < m_TimeRoots.Length) SetActive(m_TimeRoots[index], active);
        // The table is laid out again even when the index is out of range.
        if (m_TimeTable != null) m_TimeTable.Reposition();
    }

    public void SetBarValue(float[] values)
    {
        for (int i = 0; i < values.Length && i < m_StyleBars.Length; ++i)
            if (m_StyleBars[i] != null) m_StyleBars[i].value = values[i];
    }

    public void SetDescValue(string[] values)
    {
        for (int i = 0; i < values.Length && i < m_StyleDescs.Length; ++i)
            SetText(m_StyleDescs[i], values[i]);
    }

    public void SetAttribute(int[] values)
    {
        for (int i = 0; i < values.Length && i < m_Attributes.Length; ++i)
            SetText(m_Attributes[i], values[i].ToString());
    }

    /// <summary>The style area (bars and style descriptions) of clothes and beauty items.</summary>
    public void SetCustomTipsActive(bool active)
    {
        SetActive(m_CustomRoot, active);
    }

    public void SetBoxItemActive(bool active)
    {
        SetActive(m_BoxItemRoot, active);
    }

    public void SetGetGain(string value)
    {
        SetText(m_GetGain, value);
    }

    public void SetRootSpriteSize(Vector2 size)
    {
        if (m_RootSprite == null) return;
        // The casts truncate fractions, so 120.7 becomes 120.
        m_RootSprite.width = (int)size.x;
        m_RootSprite.height = (int)size.y;
    }

    public void ResetLabels()
    {
        for (int i = 0; i < m_Labels.Length; ++i)
            SetActive(m_Labels[i], false);
    }

    /// <summary>Indexes outside the label slots are ignored.</summary>
    public void SetLabelInfo(int index, bool active, string value)
    {
        // A null slot is ignored as well, not only an out-of-range index.
        if (index < 0 || index >= m_Labels.Length || m_Labels[index] == null)
            return;
        m_Labels[index].gameObject.SetActive(active);
        // The value goes to the first UILabel under the label's sprite.
        SetText(m_Labels[index].GetComponentInChildren<UILabel>(), value);
    }
}
