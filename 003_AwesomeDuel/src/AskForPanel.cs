/*
 * Runs a payment-request dialog: it shows the requesting role, the cost and a pooled scrolling
 * list of goods items, and it passes user actions out through static delegates. InitWidgets,
 * called from Awake, builds the goods pool and wires the toggle and buttons. Each pooled
 * PayGoodsItem gets the quantity, number and delete delegates, and its input background reports a
 * panel-local click position. Close and OnDisable notify other systems: the exit listener fires,
 * and the hint queue is asked to show its next entry.
 */
using System;
using System.Collections;
using RALSAVO;
using UnityEngine;

public class AskForPanel : BaseDialogPanel
{
    public static System.Action Action_Exit;
    /// <summary>
    /// The static delegates are handed to pooled items in InitGoods, so they should be assigned
    /// before the panel awakes.
    /// </summary>
    public static System.Action<Hashtable> Action_Delete;
    public static System.Action<int,uint,int> Action_QuantityChange;
    public static System.Func<int, uint, int, bool> Action_PrevQuantityChange;
    public static System.Action Action_Buy;
    public static System.Action<int, int> Action_NumberChanged;
    public static System.Action<int, Vector3> Action_BegingInput;
    public static System.Action Action_DetailInfo;
    public static System.Action Action_Reject;
    public static System.Action Action_Pay;
    /// <summary>
    /// Written by SetPriceInfo, separate from m_MoneyValue, which SetInfo writes.
    /// </summary>
    public UILabel moneyValue;
    public static System.Action<bool> Action_Ingore;

    public UILabel m_TargetName;
    public UILabel m_TargetDesc;

    public GameObject m_Exit;
    public GameObject m_DetailInfo;
    public GameObject m_Reject;
    public GameObject m_Pay;
    public UILabel m_MoneyValue;
    public UILabel m_InfoTag;

    public WrapContentImpl<PayGoodsItem> m_Goods = new WrapContentImpl<PayGoodsItem>();

    public int ms_PoolsCount;
    public GameObject m_GoodsPrefab;
    public UIWrapContentEx m_GoodsList;

    public UIToggle m_ToggleReject;


    public void InitWidgets()
    {
        if (m_Inited) return;
        InitGoods();
        EventDelegate.Add(m_ToggleReject.onChange, delegate
        {
            // Passes the toggle's new checked state on each change.
            if (Action_Ingore != null) Action_Ingore(m_ToggleReject.value);
        });
        UIEventListener.Get(m_Exit).onClick = delegate (GameObject go)
        {
            // The exit button goes through Close, so Action_Exit also fires from here.
            this.Close();
        };
        UIEventListener.Get(m_DetailInfo).onClick = delegate (GameObject go)
        {
            if (Action_DetailInfo != null) Action_DetailInfo();
        };
        UIEventListener.Get(m_Reject).onClick = delegate (GameObject go)
        {
            if (Action_Reject != null) Action_Reject();
        };
        UIEventListener.Get(m_Pay).onClick = delegate (GameObject go)
        {
            if (Action_Pay != null) Action_Pay();
        };
        m_Inited = true;
    }

    /// <summary>
    /// Any close, by button or by outside code calling Close, fires Action_Exit after the base
    /// close.
    /// </summary>
    public override void Close()
    {
        base.Close();
        if (Action_Exit != null) Action_Exit();
    }

    public override void OnDisable()
    {
        base.OnDisable();
        // On each disable, the hint queue is asked to show its next entry.
        Singleton<HintProxy>.instance.ShowNext(true);
    }

    public void SetPriceInfo(string money)
    {
        moneyValue.text = money;
    }

    private void InitGoods()
    {
        // Sets up the pooled goods list with ms_PoolsCount copies of m_GoodsPrefab. The delegate
        // runs for each pooled item created.
        m_Goods.Init(ms_PoolsCount, m_GoodsPrefab, m_GoodsList, delegate(PayGoodsItem item)
        {
            item.Init(Action_QuantityChange, Action_PrevQuantityChange, Action_NumberChanged, Action_Delete);
            UIEventListener.Get(item.inputbk.gameObject).onClick = delegate(GameObject go1)
            {
                // Converts the input field's world position into this panel's local space, so a
                // listener can place an input pad next to the field.
                Vector3 pos = this.transform.InverseTransformPoint(go1.transform.position);
                if (Action_BegingInput != null) Action_BegingInput(item.index, pos);
            };
        }, false);
    }

	/// <summary>
	/// Unlike AnswerPanel, this calls base.Awake before wiring widgets.
	/// </summary>
	protected override void Awake()
	{
        base.Awake();
		InitWidgets();
	}

	public void SetInfo(string roleName, string desc, string moneyCost, string moneyDesc)
	{
		m_TargetName.text = roleName;
		m_TargetDesc.text = desc;
		m_MoneyValue.text = moneyCost;
		m_InfoTag.text = moneyDesc;
	}

    void Start()
    {

    }

    void Update()
    {
    }
}
