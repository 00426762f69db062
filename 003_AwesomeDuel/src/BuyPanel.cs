/*
 * Shows a buy dialog and reports its actions through static events. Awake runs InitWidgets once,
 * which wires the exit, buy and vow buttons found by fixed child paths. It also tags each numbered
 * quantity option so that a click passes its UserData.datas to Action_PriceChanged. SetItem then
 * fills the name, currency sprite, price text and icon.
 */
using System;
using UnityEngine;
using System.Collections;

public class BuyPanel : BaseDialogPanel
{
    public static event System.Action<Hashtable> Action_PriceChanged;
    


    public static event System.Action Action_Exit;
    
    public static event System.Action Action_Buy;
    
    public static event System.Action Action_Vow;
    
    public class Item
    {
        public Transform root;
        public UILabel name;
        public UISprite moneyType;
        public UILabel moneyValue;
        public UITexture icon;
        
    }
    private Item m_Item = new Item();

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        InitPrice();
        InitItem();

        Transform trans = transform.FindChild("bg/exit");
        UIEventListener.Get(trans.gameObject).onClick = Exit;

        trans = transform.FindChild("bg/bottom/buy");
        UIEventListener.Get(trans.gameObject).onClick = Buy;

        trans = transform.FindChild("bg/bottom/vow");
        UIEventListener.Get(trans.gameObject).onClick = Vow;

        m_Inited = true;
        return;
    }

    void Buy(GameObject go)
    {
        Action_Buy();
    }

    void Vow(GameObject go)
    {
        Action_Vow();
    }

    void Exit(GameObject go)
    {
        Action_Exit();
    }

    /// <summary>
    /// Child "quantity1" gets index 0, "quantity2" gets index 1, and so on. The loop stops at the
    /// first missing number.
    /// </summary>
    void InitPrice()
    {
        for (int i = 0; i < 10000; i++)
        {
            Transform item = transform.FindChild("bg/goods/grid/quantity" + (i + 1).ToString());

            if (item == null)
            {
                break;
            }
            UserData data = item.gameObject.AddComponent<UserData>();
            data.datas["index"] = i;
            UIEventListener.Get(item.gameObject).onClick = SelectedPrice;
        }
    }

    /// <summary>
    /// The whole datas Hashtable is passed on, so the handler reads "index" itself. Objects without
    /// UserData are ignored.
    /// </summary>
    void SelectedPrice(GameObject go)
    {
        UserData data = go.GetComponent<UserData>();
        if (data == null)
        {
            return;
        }
        Action_PriceChanged(data.datas);
    }

    void InitItem()
    {
        m_Item.root = transform.FindChild("bg/goods");

        m_Item.name = m_Item.root.FindChild("name").GetComponent<UILabel>();

        m_Item.moneyType = m_Item.root.FindChild("moneytype").GetComponent<UISprite>();
        m_Item.moneyValue = m_Item.root.FindChild("moneyvalue").GetComponent<UILabel>();

        m_Item.icon = m_Item.root.FindChild("icon").GetComponent<UITexture>();
    }

    /// <summary>
    /// iItemId is accepted but not shown on any widget here.
    /// </summary>
    public void SetItem(UInt32 iItemId,string name, string moneyType, string moneyValue, string icon)
    {
        m_Item.name.text = name;

        m_Item.moneyType.spriteName = moneyType;
        m_Item.moneyValue.text = moneyValue;

        NGUIUtil.SetUITexturePath(m_Item.icon,icon);
    }      

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    void Start()
    {
    }


    // Update is called once per frame
    void Update()
    {

    }
}
