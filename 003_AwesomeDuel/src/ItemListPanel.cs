/*
 * A base class for list panels: every list and goods method does nothing by default, and QuickAttr
 * returns null.
 */
using UnityEngine;

public class ItemListPanel : BaseDialogPanel
{

    public virtual void ResetItems(int iCount,bool bRePos)
    { }

    public virtual void SetSelectedItem(int index, bool selected)
    { }

    public virtual void SetItem(ItemItemVO vo)
    { }

    public virtual void ResetGoods(int iCount,bool bRePos)
    { }

    public virtual void SetTryOnGoods(int index,bool tryOn)
    { }

    public virtual void SetTryOnItem(int index, bool tryOn)
    { }

    public virtual void SetSelectGoods(int index,bool selected,bool addAble = false)
    { }

    public virtual void SetGoods(GoodsItemVO vo)
    { }

    public virtual void ResetBagFilterItem(int iCount,bool bRePos)
    { }

    public virtual void ResetStoreFilterItem(int iCount,bool bRePos)
    { }

    public virtual void SetSearchStyle(string style)
    { }

    /// <summary>
    /// Panels without a quick attribute widget return null here. BagPanel overrides this to return
    /// its own instance.
    /// </summary>
    public virtual ItemQuickAttr QuickAttr()
    {
        return null;
    }
}
