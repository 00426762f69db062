using UnityEngine;

/// <summary>A small item icon with its rarity frame and chip mark; the item id goes on its UserData for the tips.</summary>
public class SmallItem : MonoBehaviour
{
    public UITexture icon;
    public UISprite rarity;
    public GameObject chip;

    public void SetItem(SmallItemVo vo)
    {
        if (vo == null) return;
        if (icon != null) NGUIUtil.SetUITexturePath(icon, vo.icon);
        if (rarity != null) rarity.spriteName = vo.rarity;
        if (chip != null) chip.SetActive(vo.chip);
        UserData.Get(gameObject).obj = vo.id;
    }
}
