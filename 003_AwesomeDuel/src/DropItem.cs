/*
 * Displays one way of obtaining an item, choosing among lottery, shop, mission and composition
 * sections by DropItemVo.eWay. Start wires the buttons once. Each handler reads, at click time,
 * the row index that SetItem stored on root's UserData, so a recycled row reports its current
 * data, and forwards it through a static action. Shop rows change quantity through
 * Action_NumberChanged with +1 or -1, and SetItemEx lets a caller refresh the count and price
 * without rebinding the whole row.
 */
using System;
using UnityEngine;

/// <summary>
/// Composition source attached to a DropItemVo through com; it is plain data, not a list entry.
/// </summary>
public class DropCompositionItemVo
{
  public uint itemId;
  public string icon;
  public string rarity;
  public string desc;
  public bool lockx;
}

public class DropItemVo : WrapVo
{
  public DropGainWay eWay; //来源type
  public uint itemid; //物品ID
  public uint goodsId; //商店物品ID
  public int quantity; //物品数量
  public bool showQuantity; //是否显示数量
  public string moneyType;
  public int moneyValue;
  public string shopName;
  public string stageIcon;
  public string stageIndex;
  public string stageName;
  public bool lockx;
  public DropCompositionItemVo com;
}

public class DropItem : WrapItem
{
  /// <summary>
  /// Arguments are the row, its stored index, and the step: +1 from add, -1 from minus.
  /// </summary>
  public static System.Action<DropItem, int, int> Action_NumberChanged;
  public static System.Action<int> Action_Buy;
  public static System.Action<int> Action_Mission;
  public static System.Action Action_Lottery;
  public static System.Action Action_Composition;

  public GameObject lotteryRoot;
  public GameObject lottery;

  public GameObject goodsRoot;
  public GameObject add;
  public GameObject minus;
  public GameObject buy;
  public GameObject countRoot;
  public UILabel count;
  public UISprite moneyType;
  public UILabel moneyValue;
  public UILabel shopName;

  public GameObject dropRoot;
  public UITexture stageIcon;
  public UILabel stageIndex;
  public UILabel stageName;
  public GameObject go;
  public UIGrayWidget grayMissionGo;

  public GameObject comRoot;
  public UITexture comIcon;
  public UISprite comRarity;
  public UILabel comDesc;
  public GameObject comGo;
  public GameObject comItemRoot;

  //方便恢复
  static UIEventListener.VoidDelegate big = null;
  static UIEventListener.VoidDelegate bih = null;

  void Start()
  {
    // Each handler tests its action for null, so clicks with no subscriber are ignored.
    UIEventListener.Get(add).onClick = (GameObject go1) =>
    {
      int uniqueIndex = (int) UserData.Get(root).obj;
      if (Action_NumberChanged != null)
        Action_NumberChanged(this, uniqueIndex, 1);
    };
    UIEventListener.Get(minus).onClick = (GameObject go1) =>
    {
      int uniqueIndex = (int) UserData.Get(root).obj;
      if (Action_NumberChanged != null)
        Action_NumberChanged(this, uniqueIndex, -1);
    };
    UIEventListener.Get(buy).onClick = (GameObject go1) =>
    {
      int uniqueIndex = (int) UserData.Get(root).obj;
      if (Action_Buy != null)
        Action_Buy(uniqueIndex);
    };
    // The mission button forwards the same stored row index as the shop buttons, under the name
    // id.
    UIEventListener.Get(go).onClick = (GameObject go1) =>
    {
      int id = (int) UserData.Get(root).obj;
      if (Action_Mission != null)
        Action_Mission(id);
    };
    UIEventListener.Get(lottery).onClick = (GameObject go1) =>
    {
      if (Action_Lottery != null)
        Action_Lottery();
    };
    UIEventListener.Get(comGo).onClick = (GameObject go1) =>
    {
      if (Action_Composition != null)
        Action_Composition();
    };
  }

  public override void SetItem(WrapVo vo_)
  {
    DropItemVo itemVo = vo_ as DropItemVo;
    if (itemVo == null)
      return;
    // Stored before any branch, so the add, minus, buy and go handlers read this row's index.
    UserData.Get(root).obj = itemVo.index;

    // Exactly one section is shown for the four known ways; any other eWay hides all four.
    lotteryRoot.SetActive(itemVo.eWay == DropGainWay.LotteryWay);
    goodsRoot.SetActive(itemVo.eWay == DropGainWay.ShopWay);
    dropRoot.SetActive(itemVo.eWay == DropGainWay.MissionWay);
    comRoot.SetActive(itemVo.eWay == DropGainWay.CompositionWay);

    if (itemVo.eWay == DropGainWay.ShopWay)
    {
      // With showQuantity false, the count, price sprite and price value are hidden, leaving only
      // the shop name.
      countRoot.SetActive(itemVo.showQuantity);
      moneyType.gameObject.SetActive(itemVo.showQuantity);
      moneyValue.gameObject.SetActive(itemVo.showQuantity);
      moneyValue.text = itemVo.moneyValue.ToString();
      moneyType.spriteName = itemVo.moneyType;
      shopName.text = itemVo.shopName;
      count.text = itemVo.quantity.ToString();
    }
    else if (itemVo.eWay == DropGainWay.MissionWay)
    {
      grayMissionGo.Gray = itemVo.lockx;
      NGUIUtil.SetUITexturePath(stageIcon, itemVo.stageIcon);
      stageIndex.text = itemVo.stageIndex;
      stageName.text = itemVo.stageName;
    }
    else if (itemVo.eWay == DropGainWay.CompositionWay)
    {
      // A null com leaves the composition widgets showing whatever the row held before.
      if (itemVo.com != null)
      {
        NGUIUtil.SetUITexturePath(comIcon, itemVo.com.icon);
        comRarity.spriteName = itemVo.com.rarity;
        comDesc.text = itemVo.com.desc;
        UIGrayWidget.Get(comGo).Gray = itemVo.com.lockx;
        UserData.Get(comItemRoot).obj = itemVo.com.itemId;
      }
    }
  }

  /// <summary>
  /// Touches only the shop widgets; for example, SetItemEx(3, sprite, "300") shows count 3 and
  /// price text 300.
  /// </summary>
  public void SetItemEx(int quantity, string spriteName, string moneyInfo)
  {
    moneyValue.text = moneyInfo;
    moneyType.spriteName = spriteName;
    count.text = quantity.ToString();
  }
}
