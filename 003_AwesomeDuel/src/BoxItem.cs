/*
 * Fills one reward-box row from a BoxItemVo, hiding the rarity frame when its sprite name is empty
 * and storing the item id on both the root and the rarity object.
 */
using UnityEngine;

public class BoxItemVo : WrapVo
{
  public uint id;
  public string namex;
  public string icon;
  public string rarity;
  public string count;
  /// <summary>
  /// 碎片状态
  /// </summary>
  public bool chip;
}

public class BoxItem : WrapItem
{
  public UITexture icon;
  public UISprite rarity;
  public UILabel namex;
  public UILabel count;
  public UISprite chip;

  public override void SetItem(WrapVo vo)
  {
    BoxItemVo itemVo = vo as BoxItemVo;
    if (itemVo == null)
      return;
    NGUIUtil.SetUITexturePath(icon, itemVo.icon);
    rarity.gameObject.SetActive(itemVo.rarity != string.Empty);
    rarity.spriteName = itemVo.rarity;
    namex.text = itemVo.namex;
    count.text = itemVo.count;
    // The chip marker is optional, so rows whose prefab lacks it still bind.
    if (chip != null)
      chip.gameObject.SetActive(itemVo.chip);
    UserData.Get(root).obj = itemVo.id;
    UserData.Get(rarity.gameObject).obj = itemVo.id;
  }
}
