/*
 * Only shows the VIP screen; it makes no decisions. Clicks wired in Awake and the end of MoveOut's
 * tween raise the static Action fields. The handler then fills the panel through the Set methods.
 * Two pieces of state join these paths: m_BuyLevel, stored by SetBuyButton and sent with each buy
 * click, and m_PagePos, the page's rest position that both slides are measured from.
 */
using System;
using UnityEngine;

/// <summary>
/// The VIP panel: progress to the next level, the browsed level's privileges (a scroll view of
/// labels), its gift and buy items, price and buy button. The pay button raises Action_Pay, the buy
/// button Action_Buy with the browsed level, the arrows Action_PrivilegePage with -1 or 1; MoveOut
/// slides the privilege page out and then raises Action_PrivilegePageMoveOutOver, MoveIn slides it
/// back. VipPayProxy handles the events.
/// </summary>
public class VipPanel : BaseDialogPanel
{
    /// <summary>
    /// These are static, so every VipPanel raises the same handlers. While one is null, its button
    /// does nothing.
    /// </summary>
    public static Action<bool> Action_Pay;
    public static Action<int> Action_Buy;
    public static Action<int> Action_PrivilegePage;
    public static Action<int> Action_PrivilegePageMoveOutOver;

    public UIProgressBar m_Progress;
    public UILabel m_ProgressDesc;
    public UILabel m_CurVip;
    public UILabel m_NextVip;
    public UILabel m_VipDesc;
    public ScrollViewImpl m_ScrollViewImpl;
    public GameObject m_Left;
    public GameObject m_Right;
    public GameObject m_Pay;
    public GameObject m_PrivilegePage;
    /// <summary>
    /// The local distance the page travels off-screen; m_MoveTime is the length of each slide in
    /// seconds.
    /// </summary>
    public float m_PageWidth = 800f;
    public float m_MoveTime = 0.2f;
    public UITexture[] m_GiftIcons = new UITexture[0];
    public UILabel[] m_GiftQuantitys = new UILabel[0];
    public UITexture[] m_BuyIcons = new UITexture[0];
    public UILabel[] m_BuyQuantitys = new UILabel[0];
    public UIButton m_BuyBtn;
    public UILabel m_BuyDesc;
    public UILabel m_Price;
    public UISprite m_PriceIcon;
    public UITexture m_GoldIcon;
    public UITexture m_GoldIcon2;
    public UILabel m_VipTitle;
    public UILabel m_PrivileDesc;

    /// <summary>
    /// Stays 0 until SetBuyButton runs, so a buy click before that sends level 0.
    /// </summary>
    int m_BuyLevel;
    /// <summary>
    /// Read once in Awake, before any slide moves the page. Because MoveOut and MoveIn both aim
    /// relative to it, a slide that starts during another still ends at the same place.
    /// </summary>
    Vector3 m_PagePos;

    protected override void Awake()
    {
        base.Awake();
        if (m_PrivilegePage != null) m_PagePos = m_PrivilegePage.transform.localPosition;
        if (m_Pay != null) UIEventListener.Get(m_Pay).onClick += delegate { if (Action_Pay != null) Action_Pay(true); };
        if (m_Left != null) UIEventListener.Get(m_Left).onClick += delegate { if (Action_PrivilegePage != null) Action_PrivilegePage(-1); };
        if (m_Right != null) UIEventListener.Get(m_Right).onClick += delegate { if (Action_PrivilegePage != null) Action_PrivilegePage(1); };
        // The level is read when the click happens, so the most recent SetBuyButton call decides
        // what Action_Buy gets.
        if (m_BuyBtn != null) UIEventListener.Get(m_BuyBtn.gameObject).onClick += delegate { if (Action_Buy != null) Action_Buy(m_BuyLevel); };
    }

    static void SetText(UILabel label, string text)
    {
        if (label != null) label.text = text;
    }

    static void SetItem(UITexture[] icons, UILabel[] quantitys, int i, string icon, string quantity, uint itemId)
    {
        // An index outside the icon array or an empty slot is skipped silently. The quantity is
        // written only when the label array reaches that index.
        if (i < 0 || i >= icons.Length || icons[i] == null) return;
        icons[i].gameObject.SetActive(true);
        NGUIUtil.SetUITexturePath(icons[i], icon);
        // The item id goes on the icon's UserData so the icon's click handlers can find which item
        // it shows.
        UserData.Get(icons[i].gameObject).obj = itemId;
        if (i < quantitys.Length) SetText(quantitys[i], quantity);
    }

    static void HideItems(UITexture[] icons)
    {
        foreach (UITexture icon in icons)
            if (icon != null) icon.gameObject.SetActive(false);
    }

    public void SetVipProgress(float value, string desc)
    {
        if (m_Progress != null) m_Progress.value = value;
        SetText(m_ProgressDesc, desc);
    }

    public void SetVipInfo(string cur, string next, string desc)
    {
        SetText(m_CurVip, cur);
        SetText(m_NextVip, next);
        SetText(m_VipDesc, desc);
    }

    public void ClearScrollView()
    {
        if (m_ScrollViewImpl != null) m_ScrollViewImpl.Reset();
    }

    public void SetScrollViewLabel(string text, int spaceY, Color color, int fontSize, UIWidget.Pivot pivot)
    {
        if (m_ScrollViewImpl == null) return;
        m_ScrollViewImpl.AddLabel(text, spaceY, color, fontSize, pivot);
        m_ScrollViewImpl.End();
    }

    public void SetLeftActive(bool active)
    {
        if (m_Left != null) m_Left.SetActive(active);
    }

    public void SetRightActive(bool active)
    {
        if (m_Right != null) m_Right.SetActive(active);
    }

    public void ResetGiftItem()
    {
        HideItems(m_GiftIcons);
    }

    public void ResetBuyItem()
    {
        HideItems(m_BuyIcons);
    }

    public void SetVipGiftItem(int i, string icon, string quantity, uint itemId, int vipLevel)
    {
        SetItem(m_GiftIcons, m_GiftQuantitys, i, icon, quantity, itemId);
    }

    public void SetVipBuyItem(int i, string icon, string quantity, uint itemId)
    {
        SetItem(m_BuyIcons, m_BuyQuantitys, i, icon, quantity, itemId);
    }

    public void SetBuyButton(bool canBuy, string desc, int vipLevel)
    {
        m_BuyLevel = vipLevel;
        if (m_BuyBtn != null) m_BuyBtn.isEnabled = canBuy;
        SetText(m_BuyDesc, desc);
    }

    public void SetPrice(string price, string iconIndex, string goldIcon, string goldIcon2)
    {
        SetText(m_Price, price);
        if (m_PriceIcon != null) m_PriceIcon.spriteName = iconIndex;
        if (m_GoldIcon != null) NGUIUtil.SetUITexturePath(m_GoldIcon, goldIcon);
        if (m_GoldIcon2 != null) NGUIUtil.SetUITexturePath(m_GoldIcon2, goldIcon2);
    }

    public void SetVipTitle(string title)
    {
        SetText(m_VipTitle, title);
    }

    public void SetPrivileDesc(string desc)
    {
        SetText(m_PrivileDesc, desc);
    }

    /// <summary>Slides the privilege page out against iDirection, then raises Action_PrivilegePageMoveOutOver.</summary>
    public void MoveOut(int iDirection)
    {
        // With no page to animate, the handler still gets the direction straight away, so the page
        // change goes on without a slide.
        if (m_PrivilegePage == null)
        {
            if (Action_PrivilegePageMoveOutOver != null) Action_PrivilegePageMoveOutOver(iDirection);
            return;
        }
        // With width 800, MoveOut(1) aims the page at rest x minus 800 (leaving to the left), and
        // MoveOut(-1) aims at plus 800.
        TweenPosition tp = TweenPosition.Begin(m_PrivilegePage, m_MoveTime, m_PagePos - new Vector3(iDirection * m_PageWidth, 0f, 0f));
        tp.SetOnFinished(delegate { if (Action_PrivilegePageMoveOutOver != null) Action_PrivilegePageMoveOutOver(iDirection); });
    }

    /// <summary>Slides the privilege page back in from the iDirection side.</summary>
    public void MoveIn(int iDirection)
    {
        if (m_PrivilegePage == null) return;
        // The page starts on the side opposite MoveOut's exit: MoveIn(1) puts it at rest x plus
        // 800 and slides it back. So MoveOut(1) followed by MoveIn(1) reads as one continuous
        // swipe to the left.
        m_PrivilegePage.transform.localPosition = m_PagePos + new Vector3(iDirection * m_PageWidth, 0f, 0f);
        TweenPosition.Begin(m_PrivilegePage, m_MoveTime, m_PagePos);
    }
}
