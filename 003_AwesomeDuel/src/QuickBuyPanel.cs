/*
 * Quick-buy dialog that lists goods in a pooled wrap-content list and forwards clicks to static
 * callbacks. Each row's cart and buy buttons send that row's UserData hashtable to Action_Cart or
 * Action_Buy, and the buy-all button calls Action_BuyAll. InitWidgets does this wiring once,
 * whether it is reached from Start or from an earlier caller.
 */
using UnityEngine;
using System.Collections;
using System;
using RALSAVO;
public class QuickBuyPanel : BaseDialogPanel
{
	public static Action<Hashtable> Action_Cart;
	public static Action<Hashtable> Action_Buy;
	public static Action Action_BuyAll;
	public WrapContentImpl<GoodsItem> m_Goods = new WrapContentImpl<GoodsItem>();
	public int m_GoodsPoolCount;
	public GameObject m_GoodsPrefab;
	public UIWrapContentEx m_GoodsList;
	public GameObject m_Close;
	public GameObject m_BuyAll;
	public void InitWidgets()
	{
		if (m_Inited)
			return;

		m_Goods.Init(m_GoodsPoolCount, 
		             m_GoodsPrefab, 
		             m_GoodsList, 
		             QuickGoodsItem, 
		             true);

		UIEventListener.Get (m_Close).onClick = delegate (GameObject go1) {
			Close();
		};

		UIEventListener.Get(m_BuyAll).onClick = delegate (GameObject go1) {
			if (Action_BuyAll != null)
				Action_BuyAll();
		};
		m_Inited = true;
	}
	public void SetBuyAble(bool able){
		UIGrayWidget.Get(m_BuyAll.gameObject).Gray = !able;
	}
	/// <summary>
	/// Setup callback handed to m_Goods.Init; the lambdas read item.root's UserData only when
	/// clicked, so they send whatever data the row holds at that moment.
	/// </summary>
	void QuickGoodsItem(GoodsItem item)
	{
		UIEventListener.Get (item.addCart.gameObject).onClick = delegate (GameObject go1) {
			if (Action_Cart != null)
				Action_Cart(UserData.Get(item.root).datas);
		};
		UIEventListener.Get (item.buy.gameObject).onClick = delegate (GameObject go1) {
			if (Action_Buy != null)
				Action_Buy(UserData.Get(item.root).datas);
		};
	}
	
	void Start()
	{
		InitWidgets ();
	}
}
