/*
 * Drives a collapsible panel of attribute labels and skill cells. Clicking the arrow plays the
 * position and rotation tweens and reports the new shown state through Action_Toggle. Awake also
 * collects the numbered attribute labels and builds a fixed pool of skill cells. Whenever the wrap
 * list binds a pooled cell to a data index, OnSkillItem records which cell holds that index and
 * raises Action_ShowSkillItem, so the owner can answer with SetSkillItem for that index. Tooltips
 * read the skill id and level that SetSkillItem stored on each icon.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemQuickAttr : MonoBehaviour {
  public class PageInfox {
    public GameObject root;
    public UILabel label;
  }
  class SkillItem {
    public GameObject root;
    public UISprite raritybk;
    public UITexture icon;
    public UISprite tagx;
    public UIGrayWidget gray;
    public int index;
  }
  const int ms_SkillCount = 7;

  public System.Action<bool> Action_Toggle;
  public System.Action<AttrQuickPage> Action_AttrQuickPage;
  public System.Action<int, int> Action_ShowSkillItem;
  public System.Action<Transform, int, int, bool> Action_SkillTips;

  public GameObject m_AttrRoot;
  public GameObject m_Arrow;

  private bool m_Show;

  public TweenPosition m_TweenPosRoot;
  public TweenRotation m_TweenRotArrow;

  public SimpleToggle m_TabToggle;
 
  public UIWrapContentEx m_SkillList;
  public GameObject m_SkillPrefab;
  public GameObject m_TipsPosition;

  public UILabel m_Score;

  List<UILabel> m_Attributes = new List<UILabel>();
  Dictionary<GameObject, SkillItem> m_SkillItems = new Dictionary<GameObject, SkillItem>();
  //存储索引
  Dictionary<int, GameObject> m_SkillItemIndexs = new Dictionary<int, GameObject>();

  void Awake() {
    UIEventListener.Get(m_Arrow).onClick += (go) => {
      Toggle();
      if (Action_Toggle != null) {
        Action_Toggle(m_Show);
      }
    };

    // Labels are taken from children "1/state", "2/state" and so on, stopping at the first missing
    // number, so list order follows the numbering and 1000 only caps the search.
    for (int i = 0; i < 1000; ++i) {
      Transform tr = m_AttrRoot.transform.FindChild(string.Format("{0}/state", i + 1));
      if (tr == null) {
        break;
      }
      UILabel state = tr.gameObject.GetComponent<UILabel>();
      m_Attributes.Add(state);
    }

    InitSkill();
  }

  public void SetScore(string score) {
    m_Score.text = score;
  }

  void Toggle() {
    // Passing !m_Show plays the tweens forward when opening and in reverse when closing; the flag
    // flips afterwards, so Action_Toggle receives the new state.
    m_TweenPosRoot.Play(!m_Show);
    m_TweenRotArrow.Play(!m_Show);
    m_Show = !m_Show;
  }



  void InitSkill() {
    for (int i = 0; i < ms_SkillCount; ++i) {
      SkillItem item = new SkillItem();
      // The first cell reuses the prefab itself, so seven cells exist from six clones.
      if (i == 0) {
        item.root = m_SkillPrefab;
      }
      else {
        item.root = NGUITools.AddChild(m_SkillList.gameObject, m_SkillPrefab);
      }
      item.root.name = i.ToString();
      item.icon = item.root.transform.FindChild("icon").GetComponent<UITexture>();
      item.gray = item.icon.GetComponent<UIGrayWidget>();
      item.raritybk = item.root.transform.FindChild("rarity").GetComponent<UISprite>();
      item.tagx = item.root.transform.FindChild("tag").GetComponent<UISprite>();

      // Each lambda captures its own item, and no tip is raised until SetSkillItem has stored both
      // keys on that icon.
      UIEventListener.Get(item.icon.gameObject).onTooltip = (go, state) => {
        UserData data = item.icon.gameObject.GetComponent<UserData>();
        if (data != null && data.datas != null) {
          int skillId = (int)data.datas["skillId"];
          int level = (int)data.datas["level"];
          Action_SkillTips(m_TipsPosition.transform, skillId, level, state);
        }
      };

      m_SkillItems.Add(item.root, item);
    }

    m_SkillList.onInitializeItem = OnSkillItem;
  }

  public void ResetSkills(int iCount, bool bRePos) {
    m_SkillList.ResetContent(iCount, bRePos);
  }

  void OnSkillItem(GameObject go, int realIndex, int rowIndex) {
    if (go == null)
      return;

    int preIndex = -1;
    if (!m_SkillItems.ContainsKey(go)) {
    }
    else {
      preIndex = m_SkillItems[go].index;
      GameObject preGo;
      // The old index is dropped only if it still maps to this cell; if cell A moves from 3 to 10
      // while index 3 already maps to cell B, the entry for B is kept.
      if (m_SkillItemIndexs.TryGetValue(preIndex, out preGo) && preGo == go)
        m_SkillItemIndexs.Remove(preIndex);
    }

    m_SkillItemIndexs[realIndex] = go;
    m_SkillItems[go].index = realIndex;

    if (Action_ShowSkillItem != null) {
      // preIndex is -1 when the cell held no earlier index.
      Action_ShowSkillItem(realIndex, preIndex);
    }
  }

  public void SetSkillItem(int iIndex, int skillId, int level, string raritybk, string icon, string tag, bool gray) {
    // Indexes not bound to a cell right now are ignored, so the owner may call this for any data
    // index.
    if (!m_SkillItemIndexs.ContainsKey(iIndex)) {
      return;
    }
    if (!m_SkillItems.ContainsKey(m_SkillItemIndexs[iIndex]))
      return;

    SkillItem item = m_SkillItems[m_SkillItemIndexs[iIndex]];
    NGUIUtil.SetUITexturePath(item.icon, icon);

    item.gray.Gray = gray;
    item.tagx.spriteName = tag;
    item.raritybk.spriteName = raritybk;
    UserData.Get(item.icon.gameObject).datas["skillId"] = skillId;
    UserData.Get(item.icon.gameObject).datas["level"] = level;
  }

  public void SetAttribute(int[] values, int[] diffValues, bool showResult) {
    if (showResult) {
      // Here only the sum is shown: a value of 50 with a diff of -5 shows "45". Both loops need
      // diffValues to be at least as long as the range they loop over.
      for(int i = 0; i < values.Length && i < m_Attributes.Count; i++) {
        m_Attributes[i].text = string.Format("{0}", values[i] + diffValues[i]);
      }
    }
    else {
      for (int i = 0; i < values.Length && i < m_Attributes.Count; i++) {
        string diffValue = string.Empty;
        if (diffValues[i] != 0) {
          // A diff of +5 on 50 gives "[FFFFFF]50[-][00FF00] +5[-]". A negative number already
          // carries its own minus sign, so no prefix is added, and a zero diff shows the value
          // alone.
          diffValue = string.Format("[{0}] {1}{2}[-]", diffValues[i] > 0 ? "00FF00" : "FD5368", diffValues[i] > 0 ? "+" : string.Empty, diffValues[i]);
        }
        m_Attributes[i].text = string.Format("[FFFFFF]{0}[-]{1}", values[i], diffValue);
      }
    }
  }
}
