/*
 * Init must run once before SetItem. It looks up the row's widgets under root by fixed child names
 * and binds the clicks. SetItem then fills those widgets from a PayGoodsItemVo each time the wrap
 * list reuses the row. The click handlers read index only when a click happens, so a recycled row
 * always reports the position it shows at that moment. The delete button's UserData datas carry
 * the entry's index and id. Init fills them in, and the delete handler hands them on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// One row of the goods to pay for (PayGoodsPanel, AskForPanel): name, icon, rarity, up to two
/// prices, and either the time options of a time item or the count box with add and minus. The
/// row's clicks go to the handlers given to Init with the row's current index.
/// </summary>
public class PayGoodsItem : WrapItem
{
    public UISprite rarity;
    public UILabel namex;
    public UITexture icon;
    public UISprite delete;
    public UISprite[] moneyTypes = new UISprite[2];
    public UILabel[] moneyValues = new UILabel[2];
    public SimpleToggle times;
    public UITable timeTable;
    public UISprite[] timeBtn = new UISprite[4];
    public UILabel[] timeDesc = new UILabel[4];
    public GameObject countRoot;
    public UILabel inputCount;
    public UISprite add;
    public UISprite minus;
    public UISprite inputbk;

    /// <summary>
    /// Returns null when either the parent or the child at the path is missing. Because of this,
    /// any widget field may stay null, and each use below checks for that.
    /// </summary>
    T Find<T>(Transform parent, string path) where T : Component
    {
        Transform t = parent != null ? parent.Find(path) : null;
        return t != null ? t.GetComponent<T>() : null;
    }

    /// <summary>Binds the row's widgets by their names and its clicks to the handlers.</summary>
    public void Init(Action<int, uint, int> quantityChange, Func<int, uint, int, bool> prevQuantityChange,
        Action<int, int> numberChanged, Action<Hashtable> deleteGoods)
    {
        Transform t = root.transform;
        namex = Find<UILabel>(t, "name");
        icon = Find<UITexture>(t, "icon");
        delete = Find<UISprite>(t, "delete");
        rarity = Find<UISprite>(t, "rarity");
        for (int i = 0; i < moneyTypes.Length; ++i)
        {
            // Child names start at 1: slot 0 binds to money1 and value1, and slot 1 binds to
            // money2 and value2.
            moneyTypes[i] = Find<UISprite>(t, string.Format("money{0}", i + 1));
            moneyValues[i] = Find<UILabel>(t, string.Format("value{0}", i + 1));
        }
        // The toggle and the table that lays out its options both live on the same child, named
        // "time".
        times = Find<SimpleToggle>(t, "time");
        timeTable = Find<UITable>(t, "time");
        if (times != null)
        {
            for (int i = 0; i < timeBtn.Length; ++i)
            {
                // Options are the children "0" to "3" under the toggle, and each has a "value"
                // label.
                timeBtn[i] = Find<UISprite>(times.transform, i.ToString());
                timeDesc[i] = Find<UILabel>(times.transform, i + "/value");
            }
            // The toggle's UserData holds the item id, each option's UserData its time value.
            times.Init(delegate(GameObject go)
            {
                UserData src = times.GetComponent<UserData>();
                UserData dst = go.GetComponent<UserData>();
                if (src == null || dst == null) return;
                // The toggle's item id and the chosen option's time value are cast to uint and
                // int, so both UserData objects must hold values of those types.
                if (quantityChange != null) quantityChange(index, (uint)src.obj, (int)dst.obj);
            });
            // Its result goes back to the toggle before the option changes. When either UserData
            // or the handler is missing, it answers false.
            times.onPrevToggleEvent = delegate(GameObject go)
            {
                UserData src = times.GetComponent<UserData>();
                UserData dst = go.GetComponent<UserData>();
                if (src == null || dst == null || prevQuantityChange == null) return false;
                return prevQuantityChange(index, (uint)src.obj, (int)dst.obj);
            };
        }
        Transform count = t.Find("count");
        countRoot = count != null ? count.gameObject : null;
        // Find on a null parent returns null, so a row without a "count" child has no count label,
        // add, minus or input background from it.
        inputCount = Find<UILabel>(count, "inputbk/count");
        add = Find<UISprite>(count, "add");
        minus = Find<UISprite>(count, "minus");
        inputbk = Find<UISprite>(count, "inputbk");
        // When no input background exists, an empty sprite is added under root, so inputbk is not
        // null below.
        if (inputbk == null) inputbk = NGUITools.AddChild(root).AddComponent<UISprite>();
        // Add sends a step of +1 and minus sends -1, each with the row's current index.
        if (add != null) UIEventListener.Get(add.gameObject).onClick = delegate { if (numberChanged != null) numberChanged(index, 1); };
        if (minus != null) UIEventListener.Get(minus.gameObject).onClick = delegate { if (numberChanged != null) numberChanged(index, -1); };
        if (delete != null)
        {
            UserData.Get(delete.gameObject);
            UIEventListener.Get(delete.gameObject).onClick = delegate(GameObject go)
            {
                // The handler receives the datas table of the clicked button, which SetItem fills
                // with "index" and "id".
                if (deleteGoods != null) deleteGoods(UserData.Get(go).datas);
            };
        }
    }

    public override void SetItem(WrapVo vo_)
    {
        // Any value other than a PayGoodsItemVo leaves the row unchanged.
        PayGoodsItemVo vo = vo_ as PayGoodsItemVo;
        if (vo == null) return;
        if (namex != null) namex.text = vo.name;
        if (icon != null) NGUIUtil.SetUITexturePath(icon, vo.icon);
        // Both price slots are hidden first, so a row reused for goods with fewer prices shows no
        // stale price from the earlier goods.
        for (int j = 0; j < moneyTypes.Length; ++j)
        {
            if (moneyTypes[j] != null) moneyTypes[j].gameObject.SetActive(false);
            if (moneyValues[j] != null) moneyValues[j].gameObject.SetActive(false);
        }
        if (vo.kGoodsPrices != null)
        {
            int n = 0;
            // Prices fill the slots in the dictionary's enumeration order. With three prices, only
            // the first two enumerated are shown.
            foreach (KeyValuePair<AssetType, int> price in vo.kGoodsPrices)
            {
                if (n >= moneyTypes.Length) break;
                if (moneyTypes[n] != null)
                {
                    moneyTypes[n].gameObject.SetActive(true);
                    moneyTypes[n].spriteName = TopMenuUI.GetAssetSpriteName(price.Key);
                }
                if (moneyValues[n] != null)
                {
                    moneyValues[n].gameObject.SetActive(true);
                    moneyValues[n].text = price.Value.ToString();
                }
                ++n;
            }
        }
        // A time item shows the time options and hides the count box, and any other item does the
        // opposite.
        if (countRoot != null) countRoot.SetActive(!vo.bTimeItem);
        if (times != null)
        {
            times.gameObject.SetActive(vo.bTimeItem);
            if (vo.bTimeItem)
            {
                SetTimes(vo);
                UserData.Get(times.gameObject).obj = vo.iItemId;
                // For a time item the selected quantity picks the toggle option. For other items
                // it is written into the count label below.
                times.ToggleButton(vo.iSelectedQuantity);
                times.m_bSelectable = vo.bSelectable;
            }
        }
        if (!vo.bTimeItem && inputCount != null) inputCount.text = vo.iSelectedQuantity.ToString();
        // Add, minus and the input background are enabled only when the row is both selectable and
        // count-changeable. Their objects stay active either way.
        bool countable = vo.bSelectable && vo.bCountChangeable;
        if (add != null) add.enabled = countable;
        if (minus != null) minus.enabled = countable;
        if (inputbk != null) inputbk.enabled = countable;
        if (delete != null)
        {
            delete.gameObject.SetActive(vo.bDeteleable);
            UserData data = UserData.Get(delete.gameObject);
            // These are rewritten on every SetItem, so a reused row's delete reports the entry it
            // shows now.
            data.datas["index"] = vo.index;
            data.datas["id"] = vo.iItemId;
        }
        if (rarity != null)
        {
            rarity.spriteName = vo.rarity;
            UserData.Get(rarity.gameObject).obj = vo.iItemId;
        }
    }

    void SetTimes(PayGoodsItemVo vo)
    {
        // Each of the three arrays may differ in length from the four options. Only the overlap is
        // written, and options past an array's end keep the values they had before.
        if (vo.times != null)
            for (int j = 0; j < vo.times.Length && j < timeBtn.Length; ++j)
                if (timeBtn[j] != null) UserData.Get(timeBtn[j].gameObject).obj = vo.times[j];
        if (vo.descs != null)
            for (int j = 0; j < vo.descs.Length && j < timeDesc.Length; ++j)
                if (timeDesc[j] != null) timeDesc[j].text = vo.descs[j];
        if (vo.grays != null)
            for (int j = 0; j < vo.grays.Length && j < timeBtn.Length; ++j)
                if (timeBtn[j] != null) timeBtn[j].gameObject.SetActive(!vo.grays[j]);
        // The table is repositioned after options are hidden, so the remaining options close up.
        if (timeTable != null) timeTable.Reposition();
    }
}
