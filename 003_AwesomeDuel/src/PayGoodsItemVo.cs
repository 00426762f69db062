using RALSAVO;
using System.Collections.Generic;
using UnityEngine;

public class PayGoodsItemVo : WrapVo
{
	public uint iItemId;
	public string name;
	public string rarity;
	public string icon;
	/// <summary>
	/// 货币和价格
	/// </summary>
	public Dictionary<AssetType, int> kGoodsPrices;
	/// <summary>
	/// 限时商品
	/// </summary>
	public bool bTimeItem = false;
	/// <summary>
	/// 已购买数量
	/// </summary>
	public int iSelectedQuantity;
	/// <summary>
	/// 可否购买
	/// </summary>
	public bool bSelectable;
	/// <summary>
	/// 是否可以删除
	/// </summary>
	public bool bDeteleable = true;
	/// <summary>
	/// 购买数量能否增减
	/// </summary>
	public bool bCountChangeable = true;
	/// <summary>
	/// 时间大小，从大到小
	/// </summary>
	public int[] times;
	/// <summary>
	/// 时间对应的描述
	/// </summary>
	public string[] descs;
	/// <summary>
	/// 购买数量的灰化状态
	/// </summary>
	public bool[] grays;
}
