/*
 * Binds one activity-template row. SetItem copies an ActivityModeItemVo into the labels and
 * textures, styles the value label according to isreceive, enables the buy button by the same
 * flag, and remembers the activity ID. Clicking the button raises the static Action_ModeBuy event
 * with that ID, so a listener must be subscribed before any row is clicked.
 */
using UnityEngine;
using System;

/// <summary>
/// 活动模板开启的物品条目参数
/// </summary>
public class ActivityModeItemVo : WrapVo
{
    public string pro;

    public string desc;

    public string desc1;

    public string desc2;

    public string oldprices;
    public string newprices;

    public string value;

    public string num;

    public string act;

    public string icon;

    public string iconoldprices;
    
    public string iconnewprices;

    /// <summary>
    /// True selects label style 0 and enables the buy button; false selects style 1 and disables
    /// it.
    /// </summary>
    public bool isreceive;

    public uint id;
    
    /// <summary>
    /// 活动ID
    /// </summary>
    public int ID;

    public int SubType;
}

/// <summary>
/// 活动模板开启的条目
/// </summary>
public class ActivityModeItem : WrapItem
{
    /// <summary>
    /// Shared by every row; the listener receives the ID of the row whose button was clicked.
    /// </summary>
    public static event Action<int> Action_ModeBuy;

    public UITexture icon;

    public UILabel num;

    public UILabel desc;

    public UILabel desc1;

    public UILabel desc2;

    public UILabel oldprices;

    public UILabel newprices;

    public UILabel value;

    public UILabel act;

    public UITexture oldpricesprite;

    public UITexture newpricesprite;
    

    public UIButton btn;

    private int ID;
    private int actSubtype;


    public override void SetItem(WrapVo vo)
    {
        ActivityModeItemVo itemVo = vo as ActivityModeItemVo;
        if (itemVo == null)
        {
            return;
        }

        num.text = itemVo.num;
        desc.text = itemVo.pro;
        desc1.text = Singleton<StringTableReader>.instance.GetItem("OldPrice");
        desc2.text = Singleton<StringTableReader>.instance.GetItem("NewPrice");
        oldprices.text = itemVo.oldprices;
        newprices.text = itemVo.newprices;
        value.text = itemVo.value;
        // Both branches expect a UILabelStyles component with at least two styles on the value
        // label's object.
        if (itemVo.isreceive)
        {
            UILabelStyles.CopyStyleToLabel(value, value.gameObject.GetComponent<UILabelStyles>().styles[0]);
        }
        else
        {
            UILabelStyles.CopyStyleToLabel(value, value.gameObject.GetComponent<UILabelStyles>().styles[1]);
        }

        act.text = itemVo.desc;

        NGUIUtil.SetUITexturePath(icon, itemVo.icon);

        // The icon object carries the item id, not the activity ID, for handlers that read
        // UserData from the icon.
        UserData.Get(icon.gameObject).obj = itemVo.id;

        NGUIUtil.SetUITexturePath(oldpricesprite, itemVo.iconoldprices);
        NGUIUtil.SetUITexturePath(newpricesprite, itemVo.iconnewprices);

        btn.isEnabled = itemVo.isreceive;

        ID = itemVo.ID;
        actSubtype = itemVo.SubType;

        // Assigning rather than adding replaces the previous handler, so rebinding a recycled row
        // does not stack clicks.
        UIEventListener.Get(btn.gameObject).onClick = OnBuyClick;
    }
    
    private void OnBuyClick(GameObject go)
    {
        Action_ModeBuy(ID);
    }
    


}
