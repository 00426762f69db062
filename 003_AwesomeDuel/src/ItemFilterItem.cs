/*
 * Draws one filter button, storing its ItemFilterType on root's UserData and switching sprites and
 * label colours by select.
 */
using UnityEngine;

public class ItemFilterItemVo : WrapVo
{
    public ItemFilterType eType;
    public string sprite;
    public string label;
    public bool select;
}

public class ItemFilterItem : WrapItem
{
    public UISprite rootSprite;
    public UISprite sprite;
    public UILabel label;
    
    void Start()
    {

    }

    public override void SetItem(WrapVo vo_)
    {
        ItemFilterItemVo itemVo = vo_ as ItemFilterItemVo;
        if(itemVo == null)
        {
            return;
        }

        UserData.Get(root).obj = itemVo.eType;
        rootSprite.spriteName = itemVo.select ? "btn_yellow_up" : "btn_red_up";
        // The icon name gets a suffix, so sprite "food" becomes "food (2)" when selected and "food
        // (1)" otherwise; both sprites must exist in the atlas.
        sprite.spriteName = itemVo.sprite + (itemVo.select ? " (2)" : " (1)");
        label.text = itemVo.label;

        label.gradientTop = itemVo.select ? new Color(114 / 255f, 63 / 255f, 0f) : new Color(1f, 1f, 1f);
        label.gradientBottom = itemVo.select ? new Color(84 / 255f, 51 / 255f, 0 / 255f) : new Color(1f, 193 / 255f, 204 / 255f);

        label.effectColor = itemVo.select ? new Color(1f,222/255f, 53/255f) : new Color(143/255f, 33/255f, 47 / 255f);
    }
}
