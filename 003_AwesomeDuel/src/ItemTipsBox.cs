/*
 * Item detail tooltip built from scene children. Awake caches the icon widgets under m_ItemRoot
 * and the numbered label slots under m_LabelRoot. Callers then fill name, level, attributes,
 * comparison arrows, style bars and labels through the setters and call Show, which lays out the
 * table and refits the background. Setters taking arrays write only up to the shorter of the input
 * and widget arrays, so surplus widgets keep their previous state.
 */
using UnityEngine;
using System.Collections.Generic;

//显示物品信息
public class ItemTipsBox : UIBaseTooltips {
	public UITable m_Table;
    public UILabel m_NameX;
    public UILabel m_AddInfo;
    public Transform m_ItemRoot;
    public UILabel m_ItemDesc;
    public GameObject m_AttrRoot;
    public UILabel[] m_Attributes;
    public UISprite[] m_AttrTag;
    public GameObject m_StyleRoot;
    public UISlider[] m_StyleBars;
    public GameObject m_LabelRoot;
    public UILabel[] m_StyleDescs;

    private Item m_Item = new Item();
    private List<ItemLabel> m_Labels = new List<ItemLabel>();

    void Awake()
    {
        InitItem();
        InitLabels();
    }

	public override void Show (string text)
	    {
        gameObject.SetActive(true);
        mTarget = 1;
        // Order matters: anchors are reset, the table is repositioned, then anchors are updated so
        // the background follows the new layout.
        background.ResetAnchors();
        m_Table.Reposition();
        background.UpdateAnchors();
    }

    public override void Hide ()
    {
        gameObject.SetActive(false);
    }
	//设置装备位置
	public void SetTag(string[] tags){
		// m_TagDesc has three slots; tags beyond that are ignored, and slots without a matching
		// tag keep their old text.
		for(int i = 0; i < m_Item.m_TagDesc.Length && i < tags.Length; ++i)
		{
			m_Item.m_TagDesc[i].text = tags[i];
		}
	}

    private void InitItem()
    {
        // Expects children named rarity, icon, lv and tag1 to tag3 under m_ItemRoot, each with the
        // component requested here.
        m_Item.rarity = m_ItemRoot.FindChild("rarity").GetComponent<UISprite>();
        m_Item.icon = m_ItemRoot.FindChild("icon").GetComponent<UITexture>();
        m_Item.lv = m_ItemRoot.FindChild("lv").GetComponent<UILabel>();
        for (int i = 0; i < m_Item.m_TagDesc.Length; ++i)
        {
            // i + 1 yields the names tag1, tag2, tag3.
            m_Item.m_TagDesc[i] = m_ItemRoot.FindChild("tag" + (i + 1)).GetComponent<UILabel>();
        }
    }

    public void SetItem(string raritySprite, string icon, string namex, string addInfo, string lv)
    {
        m_Item.rarity.spriteName = raritySprite;
        NGUIUtil.SetUITexturePath(m_Item.icon, icon);
        m_Item.lv.text = lv;
        m_NameX.text = namex;
        m_AddInfo.text = addInfo;
    }

    public void SetAttributeActive(bool active)
    {
        m_AttrRoot.SetActive(active);
    }

    public void SetAttribute(int[] values)
    {
        // A null array blanks every attribute label, while a short array leaves the remaining
        // labels unchanged.
        if (values == null)
        {
            for (int i = 0; i < m_Attributes.Length; ++i)
            {
                m_Attributes[i].text = "";
            }
        }
        else
        {
            for (int i = 0; i < values.Length && i < m_Attributes.Length; ++i)
            {
                m_Attributes[i].text = values[i].ToString();
            }
        }
    }

    public void ResetAttrTag()
    {
        for (int i = 0; i < m_AttrTag.Length; ++i)
        {
            m_AttrTag[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sign picks the arrow: for {5, 0, -2} you get up, hidden, down. A zero hides the tag and
    /// keeps its old sprite. Tags past the array's length are untouched, which is why ResetAttrTag
    /// exists to clear them first.
    /// </summary>
    public void SetAttrTag(int[] diffValues)
    {   
        for (int i = 0; i < diffValues.Length && i < m_AttrTag.Length; ++i)
        {
            m_AttrTag[i].gameObject.SetActive(diffValues[i] != 0);
            if (diffValues[i] > 0)
            {
                m_AttrTag[i].spriteName = "arrow_up";
            }
            else if (diffValues[i] < 0)
            {
                m_AttrTag[i].spriteName = "arrow_down";
            }
        }
    }
    public void SetItemDesc(string desc)
    {
        m_ItemDesc.text = desc;
    }

    public void SetStyleBarActive(bool active)
    {
        m_StyleRoot.SetActive(active);
    }

    public void SetStyleBarValue(float[] values)
    {
        for (int i = 0; i < values.Length && i < m_StyleBars.Length; ++i)
        {
            m_StyleBars[i].value = values[i];
        }
    }

    public void SetDescValue(string[] values)
    {
        for (int i = 0; i < values.Length && i < m_StyleDescs.Length; ++i)
        {
            m_StyleDescs[i].text = values[i];
        }
    }

    private void InitLabels()
    {
        // Collects children named "1", "2", … and stops at the first missing name or after 1000.
        // Each must have a UISprite and a child "Label" with a UILabel.
        for (int i = 0; i < 1000; ++i)
        {
            Transform t = m_LabelRoot.transform.FindChild((i + 1).ToString());
            if (t == null)
            {
                break;
            }
            ItemLabel il = new ItemLabel();
            il.bg = t.GetComponent<UISprite>();
            il.label = il.bg.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
            m_Labels.Add(il);
        }
    }

    public void SetLabelInfo(int index, bool active, string labelValue)
    {
        // Out-of-range indices are ignored, so callers can pass more values than there are slots.
        if (index < 0 || index >= m_Labels.Count)
        {
            return ;
        }
        m_Labels[index].bg.gameObject.SetActive(active);
        m_Labels[index].label.text = labelValue;
    }

    public void SetTypeRoot(bool active)
    {
        m_LabelRoot.SetActive(active);
    }

    /// <summary>
    /// Only hides the backgrounds; label text stays until SetLabelInfo overwrites it.
    /// </summary>
    public void ResetLabels()
    {
        for (int i = 0; i < m_Labels.Count; ++i)
        {
            m_Labels[i].bg.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Cached widgets of the item icon. The fixed length of m_TagDesc sets how many tags InitItem
    /// finds and SetTag fills.
    /// </summary>
    public class Item
    {
        public UISprite rarity = null;
        public UITexture icon = null;
        public UILabel lv = null;
        public UILabel[] m_TagDesc = new UILabel[3];
    }

    public class ItemLabel
    {
        public UISprite bg = null;
        public UILabel label = null;
    }
}
