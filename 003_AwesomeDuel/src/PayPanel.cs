/*
 * Dialog that holds the first-pay and VIP panel. Clicks on its two tab objects and its closing are
 * passed to outside code through static events. Outside code fills the pay list one entry at a
 * time with SetPayItem, sets the VIP labels and the progress bar, and can gray out the pay table.
 * Closing raises Action_Exit before the base close and then asks the hint queue to show its next
 * entry.
 */
using UnityEngine;
using System;

//首冲界面
public class PayPanel : BaseDialogPanel
{
    public static event Action Action_Exit;
    public static event Action Action_Vip;
    public static event Action Action_FirstPay;

    public GameObject m_Vip;
    public GameObject m_FirstPay;
    public PayItemView ContentItemView;

    public GameObject left;
    public GameObject right;

    public UIProgressBar m_VipBar;
    public UILabel m_ShowDesc;
    public UILabel m_CurVip;
    public UILabel m_VipDesc;
    public UILabel m_NextVip;

    public GameObject m_TableRoot;


    public void InitWidgets()
    {
        // InitWidgets runs from Awake and can be called again; the flag stops the += handlers from
        // being added a second time, which would raise each event twice per click.
        if (m_Inited)
        {
            return;
        }

        UIEventListener.Get(m_Vip).onClick += (go) => { Action_Vip(); };
        UIEventListener.Get(m_FirstPay).onClick += (go) => { Action_FirstPay(); };

        m_Inited = true;
    }



    public override void Close()
    {
        Action_Exit();
        base.Close();

		Singleton<HintProxy>.instance.ShowNext(true);
       
    }

    protected override void OnEnable()
    {
        
    }

    public void OnDestroy()
    {
       
    }

    public void SetPayRootEnable(bool enable)
    {
        // Only active UIGrayWidget components are found, and each one is grayed when enable is
        // false.
        var grays = m_TableRoot.GetComponentsInChildren<UIGrayWidget>();
        for (var i = 0; i < grays.Length; ++i)
        {
            grays[i].Gray = !enable;
        }
    }

    public void SetPayItem(int index, string name1, string name2, string desc1, RALSAVO.ActivityState state, string iconSprite, float iconScale, string price)
    {
        // The fields are set one by one without new, which compiles only because PayItemInfo is a
        // value type, so each call builds a separate copy.
        PayItemInfo info;
        info.desc1 = desc1;
        info.desc2 = state;        
        info.price = price;
        info.iconPath = iconSprite;       
        info.name1 = name1;
        info.name2 = name2;
        info.left = left;
        info.right = right;
        // The left and right objects travel with each entry so that every PayItem can limit its
        // particle effect to the panel's area.
        ContentItemView.SetData(index, info, true);
       
    }

    protected override void  Awake()
    {
        base.Awake();
        InitWidgets();
    }

    public void SetVipInfo(string current, string next, string vipDesc)
    {
        // If any label is not assigned, nothing is updated, so a missing widget turns the call
        // into a no-op rather than a partial update.
        if (m_CurVip == null || m_NextVip == null || m_VipDesc == null)
        {
            return;
        }
        m_CurVip.text = current;
        m_NextVip.text = next;
        m_VipDesc.text = vipDesc;
    }

    public void SetVipProgress(float fPercent, string showValue)
    {
        if (m_VipBar == null || m_ShowDesc == null )
        {
            return;
        }
        m_VipBar.value = fPercent;
        m_ShowDesc.text = showValue;
    }
}
