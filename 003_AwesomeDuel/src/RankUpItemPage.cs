/*
 * Drives the widgets of an item rank-up page. On Awake it wires the rank-up button to a static
 * event and collects numbered material slots and attribute rows from child objects named 1, 2, 3
 * and so on, stopping at the first missing number. Outside code then fills the page through the
 * setters: ResetMaterial hides every slot and SetMaterial shows one by index. Item ids are
 * attached to the rarity widgets through UserData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RankUpItemPage : MonoBehaviour
{
    public GameObject m_RankUp;
    public UILabel m_CurrentRank;
    public UILabel m_NextRank;
    public UILabel m_MaxRank;
    public GameObject m_MaterialRoot;
    public GameObject m_MaxRoot;
    public UITexture m_ItemIcon;
    public UISprite m_ItemRarity;
    public UILabel m_Level;
    public UILabel m_ItemName;
    public UILabel m_CurrentLevel;
    public GameObject m_RankUpEffect;
    public UIGrayWidget m_RankUpGray;
    public GameObject m_UpArrow;
    public UILabel m_AddTime;
    public UILabel m_RankUpDesc;
    /// <summary>
    /// Shared by every instance. The click invokes it without a null check, so a handler must be
    /// subscribed before the button can be pressed.
    /// </summary>
    public static event Action Action_RankUp;
    private List<Material> m_Materials = new List<Material>();
    private List<Attribute> m_Attrs = new List<Attribute>();

    public void InitWidgets()
    {
        // Plain assignment replaces any onClick handler already on the button rather than adding
        // to it.
        UIEventListener.Get(m_RankUp).onClick = delegate(GameObject go)
        {
            Action_RankUp();
        };
        InitMaterial();
        InitAttribute();
    }

    private void InitMaterial()
    {
        // Collects slots until the first missing index, so children 1, 2 and 3 give three slots,
        // with 1000 as an upper bound. Each slot child must contain icon, rarity, count and clip.
        for (int i = 0; i < 1000; i++)
        {
            Transform t = transform.FindChild("itemarea/material/" + (i + 1));
            if (t == null)
            {
                return;
            }
            Material m = new Material();
            m.icon = t.FindChild("icon").GetComponent<UITexture>();
            m.rarity = t.FindChild("rarity").GetComponent<UISprite>();
            m.count = t.FindChild("count").GetComponent<UILabel>();
            m.clip = t.FindChild("clip").GetComponent<UISprite>();
            m_Materials.Add(m);
        }
    }

    /// <summary>
    /// Hides all four parts of each slot, so only slots filled afterwards through SetMaterial are
    /// visible.
    /// </summary>
    public void ResetMaterial()
    {
        for (int i = 0; i < m_Materials.Count; i++)
        {
            m_Materials[i].count.gameObject.SetActive(false);
            m_Materials[i].rarity.gameObject.SetActive(false);
            m_Materials[i].icon.gameObject.SetActive(false);
            m_Materials[i].clip.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Out-of-range indexes are ignored. The clip sprite is shown only when clip is true, while the
    /// other three parts are always shown.
    /// </summary>
    public void SetMaterial(int index, string icon, string rarity, string count, uint itemId, bool clip)
    {
        if (index < 0 || index >= m_Materials.Count) return;
        m_Materials[index].count.gameObject.SetActive(true);
        m_Materials[index].rarity.gameObject.SetActive(true);
        m_Materials[index].icon.gameObject.SetActive(true);
        m_Materials[index].clip.gameObject.SetActive(clip);
        m_Materials[index].count.text = count;
        m_Materials[index].rarity.spriteName = rarity;
        NGUIUtil.SetUITexturePath(m_Materials[index].icon, icon);
        UserData.Get(m_Materials[index].rarity.gameObject).obj = itemId;
    }

    public void SetMaterialRootActive(bool active)
    {
        this.m_MaterialRoot.SetActive(active);
    }

    public void SetMaxRootActive(bool active)
    {
        this.m_MaxRoot.SetActive(active);
    }

    /// <summary>
    /// Uses the same numbering rule as InitMaterial. The "next" label is stored as the add field
    /// that SetAttribute fills.
    /// </summary>
    private void InitAttribute()
    {
        for (int i = 0; i < 1000; i++)
        {
            Transform t = transform.FindChild("tipsarea/attr/" + (i + 1));
            if (t == null)
            {
                return;
            }
            Attribute attr = new Attribute();
            attr.desc = t.FindChild("desc").GetComponent<UILabel>();
            attr.current = t.FindChild("current").GetComponent<UILabel>();
            attr.add = t.FindChild("next").GetComponent<UILabel>();
            m_Attrs.Add(attr);
        }
    }

    /// <summary>
    /// Both arrays must have exactly one value per collected row; otherwise no row is updated.
    /// </summary>
    public void SetAttribute(string[] values, string[] addValues)
    {
        if (values.Length != m_Attrs.Count || addValues.Length != m_Attrs.Count) return;
        for (int i = 0; i < values.Length; i++)
        {
            m_Attrs[i].current.text = values[i];
            m_Attrs[i].add.text = addValues[i];
        }
    }

    /// <summary>
    /// curLevel is written to both m_Level and m_CurrentLevel, and the item instance id is attached
    /// to the rarity sprite's object.
    /// </summary>
    public void SetItem(ulong itemInsId, string itemName, string curLevel, string curRank, string nextRank, string maxRank,
        string rarity, string needMoney, string icon)
    {
        m_CurrentRank.text = curRank;
        m_NextRank.text = nextRank;
        m_MaxRank.text = maxRank;
        m_ItemRarity.spriteName = rarity;
        m_Level.text = curLevel;
        m_ItemName.text = itemName;
        m_CurrentLevel.text = curLevel;
        NGUIUtil.SetUITexturePath(m_ItemIcon, icon);
        UserData.Get(m_ItemRarity.gameObject).obj = itemInsId;
    }

    public void SetAddTime(string addTime)
    {
        m_AddTime.text = addTime;
    }

    public void SetRankUpEffectActive(bool active)
    {
        m_RankUpEffect.SetActive(active);
    }

    /// <summary>
    /// Disabling the button greys it out.
    /// </summary>
    public void SetRankUpBtnEnable(bool enable)
    {
        m_RankUpGray.Gray = !enable;
    }

    public void SetUpArrowActive(bool active)
    {
        m_UpArrow.SetActive(active);
    }

    public void SetRankUpDesc(string desc)
    {
        m_RankUpDesc.text = desc;
    }

    void Awake()
    {
        InitWidgets();
    }

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// A struct in a list is copied on read, but its fields are widget references, so setting text
    /// through a copy still updates the real label.
    /// </summary>
    private struct Attribute
    {
        public UILabel desc;
        public UILabel current;
        public UILabel add;
    }

    private struct Material
    {
        public UITexture icon;
        public UISprite rarity;
        public UILabel count;
        public UISprite clip;
    }
}
