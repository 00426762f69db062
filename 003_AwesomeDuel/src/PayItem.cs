/*
 * Displays one pay entry in the scrolling pay list and reports clicks on its buy button through
 * Action_Pay, passing the RealIndex that the list view assigned before calling SetData. SetData
 * picks the price text, the two highlight objects and whether the button stays enabled from the
 * entry's position and its ActivityState. It also attaches a particle range limiter to the effect
 * object once, using the bounds carried in the data.
 */
using UnityEngine;
using System;
using RALSAVO;

public class PayItem : MonoBehaviour,IWrapContentExItem <PayItemInfo>
{
    public UILabel desc1;
    public UILabel desc2;
    public UISprite icon;
    public UILabel price;
    public UILabel name1;
    public UIButton OnBuy;
    public Action<int> Action_Pay;
    public GameObject eff;
    public GameObject act;
    public GameObject act2;
    public RenderQueueFollow renderFollow;
	public UITable m_table;

	public UITexture m_texture;

	public UIGrayWidget gray;
    public UIScrollView ParentScroll
    {
        get;
        set;
    }

    public int RealIndex { get; set; }

    public int RowIndex { get; set; }


    void Start()
    {        
        UIEventListener.Get(OnBuy.gameObject).onClick = OnClickx;
    }

    void OnEnable() 
    {
        
    }

    void Update() 
    {               

    }

    /// <summary>
    /// Indices 0 and 1 always show act and choose the price text by state: NotGet uses
    /// VipPayProxy4, CanGet leaves the label unchanged, HasGet shows HasBuy and disables the
    /// button, and any other state shows renew. From index 2 on the price is always VipPayProxy4,
    /// NotGet shows act2, and otherwise act shows only past index 4, so index 3 in HasGet shows
    /// neither and index 5 in CanGet shows act.
    /// </summary>
    public void SetData(PayItemInfo data, int realIndex, int rowIndex)
    {
        desc1.text = data.desc1;
        icon.spriteName = data.iconPath;
        icon.MakePixelPerfect();
			
        NGUIUtil.SetUITexturePath (m_texture, Singleton<ItemProxy>.instance.GetItemIconByItemID (ItemQuick.score));
        name1.text = data.name1;
        // Both highlights and the button are reset first because the view is reused for other
        // entries.
        OnBuy.isEnabled = true;
        act.SetActive(false);
        act2.SetActive(false);

        if (realIndex > 1)
        {
            m_texture.gameObject.SetActive(false);
            price.text = Singleton<StringTableReader>.instance.GetItem("VipPayProxy4");
            if (data.desc2 == ActivityState.ActivityState_NotGet)
            {
                act2.SetActive(true);
            }
            else if (realIndex > 4)
            {
                act.SetActive(true);
            }
            
        }
        else 
        {
            m_texture.gameObject.SetActive(false);
            act.SetActive(true);
            
            if(data.desc2 == ActivityState.ActivityState_NotGet)
            {
                price.text = Singleton<StringTableReader>.instance.GetItem("VipPayProxy4");
            }
            else if(data.desc2 == ActivityState.ActivityState_CanGet)
            {
            }
            else if (data.desc2 == ActivityState.ActivityState_HasGet)
            {
                price.text = Singleton<StringTableReader>.instance.GetItem("HasBuy");
                OnBuy.isEnabled = false;
            }
            else
            {
                price.text = Singleton<StringTableReader>.instance.GetItem("renew");
            }
        }


        // The limiter is added only when none exists yet, so a reused view keeps the bounds from
        // the first entry it displayed.
        if (eff != null && eff.GetComponent<LimitParticleRange>() == null)
        {
            var limitRange = eff.AddComponent<LimitParticleRange>();
            limitRange.m_LeftTop = data.left;
            limitRange.m_RightBottom = data.right;
        }

		m_table.repositionNow = true;

    }

    /// <summary>
    /// Reports the index of the entry shown at the time of the click, not the index at the time the
    /// listener was added.
    /// </summary>
    void OnClickx(GameObject go)
    {
        if (Action_Pay != null)
        {
            Action_Pay(RealIndex);
        }
    }
}
