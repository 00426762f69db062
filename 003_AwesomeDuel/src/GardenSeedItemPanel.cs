/*
 * A seed slot view used in two modes, recorded as 0 or 1 on m_Root's UserData. ChangeSeedItem sets
 * mode 0 for the garden seed menu and SetItem sets mode 1 for wrap-list entries. The click handler
 * raises Action_SelectSeed or Action_SeedAll according to that mode.
 */
using UnityEngine;

public class SeedItemVo: WrapVo
{
    public uint seedid;
    public string seedIcon;
    public string seedname;
    public Color seedColor;
    public bool click;
}

public class SeedItem : WrapItem
{
    public static System.Action<uint, Vector3> Action_SelectSeed;
    public static System.Action<uint> Action_SeedAll;

    public GameObject m_SeedRoot;
    public GameObject m_Root;
    public UITexture m_Seed;
    
    public UILabel m_SeedName;
    public UILabel m_SeedSum;
    
	public uint id;
    public uint seedid;

	// Use this for initialization
    void Start()
    {

        UIEventListener.Get(m_Root).onClick = delegate(GameObject go)
        {
            // The mode is read at click time, so whichever setter ran last decides which hook
            // fires.
            if((int)UserData.Get(m_Root).obj == 1)
            {
				if (Action_SeedAll != null) {
					Action_SeedAll (seedid);
				}
            }else if((int)UserData.Get(m_Root).obj == 0)
            {
				if (Action_SelectSeed != null) {
					Action_SelectSeed (id, m_Root.transform.position);
				}
            }
        };
    }

    public void ChangeSeedItem(SeedItemVo vo, bool flag)
    {
        if (flag)
        {
            // With flag false the slot is hidden, and its id and texture are left as they were.
            UserData.Get(m_Root).obj = 0;
            id = vo.seedid;
            NGUIUtil.SetUITexturePath(m_Seed, vo.seedIcon);
            m_SeedName.text = vo.seedname;
            // Shows how many of this seed the player holds.
            m_SeedSum.text = ItemProxy.instance.GetItemCountByItemID((int)vo.seedid).ToString();
            m_Root.SetActive(true);
        }
        else
        {
            m_Root.SetActive(false);
        }
    }

    public void SetFalse(bool flag)
    {
        m_Root.SetActive(false);
    }

    public override void SetItem(WrapVo vo_)
    {
        UserData.Get(m_Root).obj = 1;
        SeedItemVo vo = (SeedItemVo)vo_;
        seedid = vo.seedid;
        NGUIUtil.SetUITexturePath(m_Seed, vo.seedIcon);
        m_SeedSum.text = vo.seedname;
		m_SeedSum.color = vo.seedColor;
        // Entries with click false are grayed but keep mode 1.
        UIGrayWidget.Get(m_Root).Gray = !vo.click;
    }
}
