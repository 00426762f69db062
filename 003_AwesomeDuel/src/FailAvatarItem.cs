/*
 * Shows one avatar suggestion on a failure screen, with its button behaviour set by
 * FailAvatarState. SetItem stores either the template id (uint) or the instance id (ulong) on
 * root's UserData, depending on the state. The click handler in Start unboxes according to the
 * same state, so the two must stay in step, because unboxing to the other type throws. The tips
 * bridge is flagged as a bag item exactly when an instance id is stored.
 */
using System;
using UnityEngine;

public class FailAvatarVo : WrapVo
{
  public uint id;
  public ulong insId;
  public string icon;
  public string rarity;
  public string btnSprite;
  public string btnLabel;
  public string desc;
  public FailAvatarState statex;
}

public class FailAvatarItem : WrapItem
{
  public static System.Action<uint> Action_Gain;
  public static System.Action<uint> Action_Put;
  public static System.Action<ulong> Action_Rank;
  public UITexture icon;
  public UISprite rarity;
  public UISprite btn;
  public UILabel btnLabel;
  public UILabel desc;
  public GameObject on;
  public FailAvatarState statex;

  void Start()
  {
    UIEventListener.Get(btn.gameObject).onClick = (GameObject go1) =>
    {
      // States other than the three listed do nothing on click; have_not_put and puting both raise
      // Action_Rank.
      switch (statex)
      {
        case FailAvatarState.not_have:
        {
          uint id = (uint) UserData.Get(root).obj;
          if (Action_Gain != null)
            Action_Gain(id);
        }
          break;
        case FailAvatarState.have_not_put:
        {
          ulong insId = (ulong) UserData.Get(root).obj;
          if (Action_Rank != null)
          {
            Action_Rank(insId);
          }
        }
          break;
        case FailAvatarState.puting:
        {
          ulong insId = (ulong) UserData.Get(root).obj;
          if (Action_Rank != null)
            Action_Rank(insId);
        }
          break;
      }
    };
  }

  public override void SetItem(WrapVo vo)
  {
    FailAvatarVo itemVo = vo as FailAvatarVo;
    if (itemVo == null)
      return;
    NGUIUtil.SetUITexturePath(icon, itemVo.icon);
    btn.spriteName = itemVo.btnSprite;
    btnLabel.text = itemVo.btnLabel;
    desc.text = itemVo.desc;
    // The on marker appears only while the state is puting.
    on.SetActive(itemVo.statex == FailAvatarState.puting);

    statex = itemVo.statex;
    if (statex == FailAvatarState.puting || statex == FailAvatarState.have_not_put)
    {
      UserData.Get(root).obj = itemVo.insId;
      var itemTipsBridge = ItemTipsBridge.Get(root);
      itemTipsBridge.m_BagItem = true;
    }
    else
    {
      UserData.Get(root).obj = itemVo.id;
      var itemTipsBridge = ItemTipsBridge.Get(root);
      itemTipsBridge.m_BagItem = false;
    }
  }
}
