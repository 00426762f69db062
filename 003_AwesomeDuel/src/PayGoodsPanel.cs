/*
 * Shopping-cart dialog with a pooled, scrolling list of PayGoodsItem rows, as many price slots as
 * the prefab provides, and Send, Ask, Buy, Cancel and Exit buttons. Every outward event goes
 * through static delegates that the owning code assigns and that all instances share. Row-level
 * delegates are handed to each row when WrapContentImpl initializes it, and Action_ShowCartGoods
 * asks the owner to fill rows by index. The owner drives the view through SetPriceInfo, SetDesc
 * and the setters that grey or hide buttons. InitWidgets runs once, from Awake.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

public class PayGoodsPanel : BaseDialogPanel
{
    public static System.Action Action_Exit;
    public static System.Action<System.Collections.Hashtable> Action_Delete;
    public static System.Action<int, uint, int> Action_QuantityChange;
    public static System.Func<int, uint, int, bool> Action_PrevQuantityChange;
    public static System.Action Action_ShowSend;
    public static System.Action Action_ShowAsk;
    public static System.Action Action_Buy;
    public static System.Action<int, int> Action_ShowCartGoods;
    public static System.Action<int, int> Action_NumberChanged;
    public static System.Action<int, Vector3> Action_BegingInput;

    public GameObject m_Exit;
    public GameObject m_ShowSend;
    public GameObject m_ShowAsk;
    public GameObject m_Buy;
    public GameObject m_Cancel;
    public UILabel m_Desc;
    /// <summary>
    /// Number of row objects WrapContentImpl creates for recycling.
    /// </summary>
    public int ms_PoolsCount;
    public GameObject m_GoodsPrefab;
    public UIWrapContentEx m_GoodsList;
    public GameObject m_AskSendPos;

    private List<PriceInfo> m_prices = new List<PriceInfo>();
    public WrapContentImpl<PayGoodsItem> m_Goods = new WrapContentImpl<PayGoodsItem>();

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        InitGoods();


        // Collects the pairs bottom/price/money{n} and value{n} from n = 1 up to the first missing
        // node or component. For example, money1, value1, money2 and value2 with no money3 gives
        // two slots; 1000 is only an upper bound.
        for (int i = 0; i < 1000; ++i)
        {
            PriceInfo kInfo = new PriceInfo();
			Transform kTransform = transform.FindChild(string.Format("bottom/price/money{0}", i + 1));
            if (kTransform == null)
            {
                break;
            }

            kInfo.moneySprite = kTransform.gameObject.GetComponent<UISprite>();
            if (kInfo.moneySprite == null)
            {
                break;
            }

			kTransform = transform.FindChild(string.Format("bottom/price/value{0}", i + 1));
            if (kTransform == null)
            {
                break;
            }

            kInfo.moneyValue = kTransform.gameObject.GetComponent<UILabel>();
            if (kInfo.moneyValue == null)
            {
                break;
            }

            m_prices.Add(kInfo);
        }
        

        UIEventListener.Get(m_Exit).onClick = (GameObject go) =>
        {
            Close();
        };

        UIEventListener.Get(m_Cancel).onClick = (GameObject go) =>
        {
            Close();
        };

        UIEventListener.Get(m_ShowSend).onClick = (GameObject go) =>
        {
            if (Action_ShowSend != null)
            {
                Action_ShowSend();
            }
        };

        UIEventListener.Get(m_ShowAsk).onClick = (GameObject go) =>
        {
            if (Action_ShowAsk != null)
            {
                Action_ShowAsk();
            }
        };

        UIEventListener.Get(m_Buy).onClick = (GameObject go) =>
        {
            if (Action_Buy != null)
            {
                Action_Buy();
            }
        };

        m_Inited = true;
    }

    public override void Close()
    {
        base.Close();
        if (Action_Exit != null)
        {
            Action_Exit();
        }
    }

    void ResetPrice()
    {
        for (int i = 0; i < m_prices.Count; ++i)
        {
            m_prices[i].moneySprite.gameObject.SetActive(false);
            m_prices[i].moneyValue.gameObject.SetActive(false);
        }
    }

    public void SetDesc(string desc)
    {
        m_Desc.text = desc;
    }

    /// <summary>
    /// Shows one slot per positive price, in dictionary enumeration order. Zero or negative prices
    /// use no slot, and prices beyond the slot count are dropped. With two slots and {A:100, B:0,
    /// C:5}, slot 1 shows A 100 and slot 2 shows C 5. A null map leaves every slot hidden.
    /// </summary>
    public void SetPriceInfo(Dictionary<AssetType, int> kGoodsPrices)
    {
        ResetPrice();
        if (kGoodsPrices == null)
        {
            return;
        }
        int index = 0;
        foreach (var pt in kGoodsPrices)
        {
            if (index >= m_prices.Count)
            {
                break;
            }

            if (pt.Value<=0)
            {
                continue;
            }
            
            string asset = TopMenuUI.GetAssetSpriteName(pt.Key);
            m_prices[index].moneySprite.gameObject.SetActive(true);
            m_prices[index].moneySprite.spriteName = asset;
			// MakePixelPerfect resizes the sprite for its new image; restoring the saved
			// localScale keeps the prefab's scale.
			Vector3 oldSize = m_prices[index].moneySprite.transform.localScale;
            m_prices[index].moneySprite.MakePixelPerfect();
			m_prices[index].moneySprite.transform.localScale = oldSize;

            m_prices[index].moneyValue.gameObject.SetActive(true);
            m_prices[index].moneyValue.text = pt.Value.ToString();
            index++;
        }
    }
    /// <summary>
    /// Screen coordinates of the anchor, the form that SetRootPosition on the ask and send panels
    /// accepts.
    /// </summary>
    public Vector3 GetAskSendScreenPos()
    {
        return m_kCamera.WorldToScreenPoint(m_AskSendPos.transform.position);
    }

    public void SetAskable(bool able)
    {
		UIGrayWidget.Get(m_ShowAsk).Gray = !able;
    }

    public void SetSendActive(bool active)
    {
         m_ShowSend.SetActive( active);
    }
    public void SetAskActive(bool active)
    {
        m_ShowAsk.SetActive( active);
    }

    public void SetBuyable(bool able)
    {
		UIGrayWidget.Get(m_Buy).Gray = !able;
    }


    void InitGoods()
    {
        m_Goods.Init(ms_PoolsCount, m_GoodsPrefab, m_GoodsList, (PayGoodsItem item) =>
        {
            // The lambda reads the static delegates when a row is initialized. A row keeps the
            // value passed here, so a delegate assigned later does not reach rows that are already
            // initialized.
            item.Init(
                Action_QuantityChange,
                Action_PrevQuantityChange,
                Action_NumberChanged,
                Action_Delete
                );

            UIEventListener.Get(item.inputbk.gameObject).onClick = (go1) =>
            {
                // Reports the input box position in this panel's local space, together with the
                // row's index.
                Vector3 pos = transform.InverseTransformPoint(go1.transform.position);
                if (Action_BegingInput != null)
                {
                    Action_BegingInput(item.index, pos);
                }
            };

        }, false);
        // A cart that fills its rows by index (Action_ShowCartGoods) gets each row shown; an owner
        // may set its own Action_ShowItems instead.
        m_Goods.Action_ShowItems = (impl, index, deIndex) =>
        {
            if (Action_ShowCartGoods != null)
            {
                Action_ShowCartGoods(index, deIndex);
            }
        };
    }

    /// <summary>
    /// Reads and writes the goods list's scroll bar value.
    /// </summary>
    public float goodsBarValue
    {
        get
        {
            return m_GoodsList.barValue;
        }
        set
        {
            m_GoodsList.barValue = value;
        }
    }
    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// One currency slot: its icon and its amount label, shown or hidden together.
    /// </summary>
    public class PriceInfo
    {
        public UISprite moneySprite;
        public UILabel moneyValue;
    }
}
