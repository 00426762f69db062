/*
 * Binds one level row of a love-token table from LoveTokenItemVo, setting the level and
 * required-level labels and the two icon sprites.
 */
using UnityEngine;

public class LoveTokenItemVo : WrapVo
{
    public string level;
    public string icon1;
    public string needPoint;
    public string needLevel;
    public string icon2;
}



public class LoveTokenItem : WrapItem
{
    public UILabel level;
    
    public UISprite icon1;

    public UILabel needPoint;

    public UILabel needLevel;

    public UISprite icon2;
    
    void Start()
    {

    }

    public override void SetItem(WrapVo vo_)
    {
        // A vo of another type is ignored, leaving earlier values on a recycled row.
        LoveTokenItemVo itemVo = vo_ as LoveTokenItemVo;
        if (itemVo == null)
        {
            return;
        }

        level.text = itemVo.level;
        icon1.spriteName = itemVo.icon1;
        needLevel.text = itemVo.needLevel;
        icon2.spriteName = itemVo.icon2;
    }
}
