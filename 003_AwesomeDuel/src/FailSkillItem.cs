/*
 * Shows one skill with its level and, on hover, a skill tooltip. SetItem writes the skill id and
 * level into root's UserData datas. The tooltip handler registered in Start reads them back as int
 * to look the skill up in GameSkillReader.
 */
using UnityEngine;

public class FailSkillVo : WrapVo
{
  public int id;
  public int level;
  public string icon;
  public string bk;
  public string namex;
  public bool on;
}

public class FailSkillItem : WrapItem
{
  public UISprite bk;
  public UITexture icon;
  public UILabel namex;
  public UILabel levelx;
  public GameObject on;

  void Start()
  {
    UIEventListener.Get(root.gameObject).onTooltip = (GameObject go, bool state) =>
    {
      if (state)
      {
        UserData userData = root.gameObject.GetComponent<UserData>();
        if (userData != null && userData.datas != null)
        {
          // These unboxes match the int values SetItem stores; if the lookup returns null, no
          // tooltip is shown.
          int skillid = (int) userData.datas["skillId"];
          int level = (int) userData.datas["level"];
          var info = Singleton<GameSkillReader>.instance.GetItem(skillid, level);
          if (info != null)
          {
            SingletonMonoBehaviour<TooltipsManager>.instance.Show(info);
            SingletonMonoBehaviour<TooltipsManager>.instance.AutoPosition(gameObject.transform,
                                                                          UIWidget.Pivot.TopLeft);
          }
        }
      }
      else
      {
        // Any false state hides the shared tooltip, whichever row showed it.
        SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
      }
    };
  }

  public override void SetItem(WrapVo vo)
  {
    FailSkillVo itemVo = vo as FailSkillVo;
    if (itemVo == null)
      return;
    NGUIUtil.SetUITexturePath(icon, itemVo.icon);
    bk.spriteName = itemVo.bk;
    namex.text = itemVo.namex;
    // For level 3 this shows "LV.3".
    levelx.text = string.Format("LV.{0}", itemVo.level);
    on.SetActive(itemVo.on);
    UserData.Get(root).obj = itemVo.id;
    UserData.Get(root).datas["skillId"] = itemVo.id;
    UserData.Get(root).datas["level"] = itemVo.level;
  }
}
