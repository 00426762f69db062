using System;
using UnityEngine;

/// <summary>
/// One worn-item slot of the bag: background, rarity, icon, level, tag and the selected mark from a
/// WearInfoItemVo. A click on the slot raises Action_ClickRoot with its slot, a click on the detail
/// button Action_ClickDetail with the item's instance id (ItemProxy handles both).
/// </summary>
public class WearInfoItem : WrapItem
{
    public static Action<WearAvatarSlot> Action_ClickRoot;
    public static Action<ulong> Action_ClickDetail;

    public UISprite bk;
    public UISprite rarity;
    public UITexture icon;
    public UILabel lv;
    public UISprite tag;
    public GameObject selected;
    public GameObject detail;

    WearInfoItemVo m_Vo;

    void Start()
    {
        UIEventListener.Get(root).onClick = delegate
        {
            if (m_Vo != null && Action_ClickRoot != null) Action_ClickRoot(m_Vo.slot);
        };
        if (detail != null)
            UIEventListener.Get(detail).onClick = delegate
            {
                if (m_Vo != null && Action_ClickDetail != null) Action_ClickDetail(m_Vo.instId);
            };
    }

    public override void SetItem(WrapVo vo_)
    {
        WearInfoItemVo vo = vo_ as WearInfoItemVo;
        if (vo == null) return;
        m_Vo = vo;
        if (bk != null) bk.spriteName = vo.bk;
        if (rarity != null)
        {
            rarity.gameObject.SetActive(!string.IsNullOrEmpty(vo.rarity));
            rarity.spriteName = vo.rarity;
        }
        if (icon != null)
        {
            icon.gameObject.SetActive(!string.IsNullOrEmpty(vo.icon));
            if (!string.IsNullOrEmpty(vo.icon)) NGUIUtil.SetUITexturePath(icon, vo.icon);
        }
        if (lv != null) lv.text = vo.lv;
        if (tag != null)
        {
            tag.gameObject.SetActive(!string.IsNullOrEmpty(vo.tag));
            tag.spriteName = vo.tag;
        }
        if (selected != null) selected.SetActive(vo.selected);
        if (detail != null) detail.SetActive(vo.instId != 0);
    }
}
