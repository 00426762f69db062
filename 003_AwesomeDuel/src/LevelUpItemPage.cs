/*
 * Item level-up page that only displays values and reports clicks. Awake wires both buttons to
 * static events and collects the attribute rows, and the owner then pushes text, icons and button
 * states through the Set methods. Button enabling is shown by graying the widget, and the page
 * itself never changes any item.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelUpItemPage : MonoBehaviour
{
    public GameObject m_LevelUp;
    public UIGrayWidget m_LevelUpGray;
    public GameObject m_OneKeyUp;
    public UIGrayWidget m_OneKeyUpGray;

    public UITexture m_ItemIcon;
    public UISprite m_Rarity;
    public UILabel m_CurrentLevel1;
    public UILabel m_CurrentRank;
    public UILabel m_Desc;
    public UILabel m_ItemName;
    public UILabel m_CurrentLevel2;
    public UILabel m_NextLevel;
    public UILabel m_NeedCoin;
    public GameObject m_UpArrow;
    public GameObject m_LevelUpEffect;

    public static event System.Action Action_LevelUp;
    public static event System.Action Action_OneKeyUp;
    public void InitWidgets()
    {
        // Click handlers pass no data; subscribers must read the current item from their own
        // state.
        UIEventListener.Get(m_LevelUp).onClick = (GameObject go) => { Action_LevelUp(); };
        UIEventListener.Get(m_OneKeyUp).onClick = (GameObject go) => { Action_OneKeyUp(); };
        InitAttribute();
    }

    List<Attribute> m_Attrs = new List<Attribute>();
    /// <summary>
    /// Children under "tipsarea/attr/" are named 1, 2, 3 and so on. Collection stops at the first
    /// missing number, with 1000 as the upper limit.
    /// </summary>
    void InitAttribute()
    {
        for (int i = 0; i < 1000; i++)
        {
            Transform tf = this.transform.FindChild("tipsarea/attr/" + (i + 1));
            if (tf == null)
            {
                break;
            }
            Attribute attr;
            attr = new Attribute();
            attr.desc = tf.FindChild("desc").GetComponent<UILabel>();
            attr.current = tf.FindChild("current").GetComponent<UILabel>();
            attr.add = tf.FindChild("next").GetComponent<UILabel>();
            m_Attrs.Add(attr);
        }
    }

    /// <summary>
    /// Nothing is written unless both arrays have exactly one entry per collected row. For three
    /// rows, a values array of length 2 leaves every label unchanged.
    /// </summary>
    public void SetAttribute(string[] values, string[] addValues)
    {
        if (values.Length != m_Attrs.Count || addValues.Length != m_Attrs.Count)
        {
            return;
        }
        for (int i = 0; i < values.Length; i++)
        {
            m_Attrs[i].current.text = values[i];
            m_Attrs[i].add.text = addValues[i];
        }
    }

    public void SetItem(ulong itemInsId, string itemName, string curLevel, string nextLevel, string rank, string desc, string needCoin, string icon, string rarity)
    {
        m_CurrentLevel1.text = curLevel;
        m_CurrentLevel2.text = curLevel;
        m_NextLevel.text = nextLevel;
        m_Desc.text = desc;
        m_CurrentRank.text = rank;
        m_ItemName.text = itemName;
        m_NeedCoin.text = needCoin;
        NGUIUtil.SetUITexturePath(m_ItemIcon, icon);
        m_Rarity.spriteName = rarity;
        // The item instance ID is stored on the rarity sprite's object through UserData.
        UserData.Get(m_Rarity.gameObject).obj = itemInsId;
    }

    public void SetLevelUpBtnEnable(bool enable)
    {
        // Gray is the inverse of enable, so passing true removes the gray.
        m_LevelUpGray.Gray = !enable;
    }

    public void SetOneKeyUpBtnEnable(bool enable)
    {
        m_OneKeyUpGray.Gray = !enable;
    }

    public void SetUpArrowActive(bool active)
    {
        m_UpArrow.SetActive(active);
    }

    public void SetLevelUpEffectActive(bool bActive)
    {
        m_LevelUpEffect.SetActive(bActive);
    }
    void Awake()
    {
        InitWidgets();
    }

    /// <summary>
    /// One attribute row; SetAttribute writes current and add, while desc keeps the text set in the
    /// scene.
    /// </summary>
    struct Attribute
    {
        public UILabel desc;
        public UILabel current;
        public UILabel add;
    }
}
