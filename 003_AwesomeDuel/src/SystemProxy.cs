/*
 * Shows rule and agreement text in UI panels, using data held by reader singletons. The user-rule
 * flow opens UserRulePanel and hooks its agree and page callbacks to this object. It then redraws
 * one page at a time, keeping the current page in m_UserRuleCurrentPage between calls. The other
 * Show methods open CommonRulePanel and fill it in the panel's start callback. The first text
 * entry becomes the title, and the rest become labels or template prefabs. For pk and love-token
 * rules, extra prefab rows are built from the award and token tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SystemProxy : Singleton<SystemProxy>
{
    /// <summary>
    /// Zero-based index into UserRuleDescReader's pages. It is not reset when the panel is shown
    /// again, so a reopened panel starts on the last page viewed.
    /// </summary>
    private int m_UserRuleCurrentPage = 0;

    public SystemProxy()
    {
        RegisterEvent();
    }

    private void RegisterEvent()
    {
    }

    public void ShowUserRulePanel()
    {
        List<List<UserRuleDescReader.TInfo>> datas = Singleton<UserRuleDescReader>.instance.datas;

        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.UserRulePanel);

        // The panel's static callbacks are pointed at this instance before the first draw, so the
        // Agree and page buttons route back here.
        UserRulePanel.Action_Agree = UserRuleAgree;
        UserRulePanel.Action_PageClick = UserRulePage;

        // A step of 0 draws the current page without moving. If the panel component can't be found
        // yet, UserRulePage returns without drawing.
        UserRulePage(0);
    }

    /// <summary>
    /// On agreement, the acceptance is saved through GameSetting and SDK login starts; on refusal
    /// nothing else happens. The panel is closed in both cases.
    /// </summary>
    private void UserRuleAgree(bool agree)
    {
        if (agree)
        {
            GameSetting.SetUserRule();
            SDKManager.instance.Login();
        }
        else
        {
        }

        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.UserRulePanel);
    }

    /// <summary>
    /// dir is a page step added to the current index, such as -1 or 1. The sum is clamped to the
    /// page range: with 3 pages, current page 2 and dir 1 give 3, which is clamped to 2, so the
    /// last page is redrawn.
    /// </summary>
    private void UserRulePage(int dir)
    {
        UserRulePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<UserRulePanel>(UIPath.UserRulePanel);
        if (panel == null)
        {
            return;
        }

        List<List<UserRuleDescReader.TInfo>> datas = Singleton<UserRuleDescReader>.instance.datas;

        m_UserRuleCurrentPage += dir;
        m_UserRuleCurrentPage = Mathf.Clamp(m_UserRuleCurrentPage, 0, datas.Count - 1);

        // Guards the index after clamping, which matters when datas is empty and the clamp's upper
        // bound is -1.
        if (m_UserRuleCurrentPage < 0 || m_UserRuleCurrentPage >= datas.Count)
        {
            return;
        }

        List<UserRuleDescReader.TInfo> infos = datas[m_UserRuleCurrentPage];

        // The old labels are removed first. The page's entries are then added in order, each with
        // its own spacing, colour, font size and alignment.
        panel.ClearScrollView();

        for (int i = 0; i < infos.Count; i++)
        {
            panel.SetScrollViewLabel(infos[i].desc, infos[i].iSpaceY, infos[i].color, infos[i].iFontSize, infos[i].align);
        }

        // Shown one-based: index 0 of 4 pages reads "1/4".
        panel.SetPage(string.Format("{0}/{1}", m_UserRuleCurrentPage + 1, datas.Count));
    }

    // 通用的文本规则显示界面
    public void ShowCommonRule(string ruleKey)
    {
        List<RuleDescReader.TInfo> pkDescs = Singleton<RuleDescReader>.instance.GetItem(ruleKey);
        if (pkDescs == null || pkDescs.Count == 0)
        {
            return;
        }

        // The text is drawn once the panel has started, so it is findable by then.
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<CommonRulePanel>(UIPath.CommonRulePanel, (CommonRulePanel panel) =>
        {
            panel.ResetView();

            for (int i = 0; i < pkDescs.Count; i++)
            {
                // The first entry becomes the panel title rather than a label.
                if (i == 0)
                {
                    panel.SetTitle(pkDescs[i].desc);
                }
                else
                {
                    panel.AddLabel(pkDescs[i].desc, pkDescs[i].iSpaceY, pkDescs[i].color, pkDescs[i].iFontSize, pkDescs[i].align);
                }
            }

            panel.EndScrollView();
        });
    }

    // 显示pk规则
    public void ShowPkRule()
    {
        ShowCommonRule("pk_desc");

        // A second start callback on the same panel adds the award table under the pk text. If
        // either template prefab fails to load, no rows are added.
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<CommonRulePanel>(UIPath.CommonRulePanel, (CommonRulePanel panel) =>
        {
            GameObject titlePrefab = Singleton<ResourceManager>.instance.LoadForFile("assets/customassets/UI/template/PkTitleItem");
            if (titlePrefab == null)
            {
                return;
            }
            panel.AddPrefab(titlePrefab, 0);

            GameObject itemPrefab = Singleton<ResourceManager>.instance.LoadForFile("assets/customassets/UI/template/PkAwarditem");
            if (itemPrefab == null)
            {
                return;
            }

            List<KeyValuePair<int, FeteInfoReader.TAwardInfo>> datas = new List<KeyValuePair<int,FeteInfoReader.TAwardInfo>>(Singleton<FeteInfoReader>.instance.awardDatas);
            // Orders rows by key from highest to lowest, so keys 1, 3, 2 become 3, 2, 1.
            datas.Sort((KeyValuePair<int, FeteInfoReader.TAwardInfo> s1, KeyValuePair<int, FeteInfoReader.TAwardInfo> s2) =>
                {
                    if (s1.Key > s2.Key)
                    {
                        return -1;
                    }

                    return 1;
                });

            foreach (KeyValuePair<int, FeteInfoReader.TAwardInfo> item in datas)
            {
                // Rows are built only for awards with exactly two one-time items and one season
                // item, since the fields below read onceAward[0], onceAward[1] and seasonAward[0].
                if (item.Value.onceAward.Count != 2 || item.Value.seasonAward.Count != 1)
                {
                    continue;
                }

                GameObject itemObj = panel.AddPrefab(itemPrefab, 0);
                PkAwardItem itemComp = itemObj.GetComponent<PkAwardItem>();
                // If the prefab has no PkAwardItem component, no further rows are added.
                if (itemComp == null)
                {
                    break;
                }
                FeteInfoReader.TGradeInfo gradeInfo = Singleton<FeteInfoReader>.instance.GetGradeItem(item.Value.key);

                if (itemComp == null)
                {
                    continue;
                }

                PkAwardItemVo itemInfo = new PkAwardItemVo();
                // The rank text comes from the dictionary key, while the point value comes from
                // the grade entry looked up by the award's own key field.
                itemInfo.pos = AmusementCenterManager.GetGradeStr(item.Key);
                itemInfo.point = gradeInfo.point.ToString();
                itemInfo.achieve = string.Format("X{0}", item.Value.onceAward[0].quantity);
                itemInfo.gcoin = string.Format("X{0}", item.Value.onceAward[1].quantity);
                itemInfo.score = string.Format("X{0}", item.Value.seasonAward[0].quantity);
                itemInfo.title = item.Value.title;
                itemComp.SetItem(itemInfo);
            }
        });
    }

    // 显示爱心令规则
    public void ShowLoveTokenRule()
    {
        ShowCommonRule("lovetoken_desc");

        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<CommonRulePanel>(UIPath.CommonRulePanel, (CommonRulePanel panel) =>
        {
            GameObject titlePrefab = Singleton<ResourceManager>.instance.LoadForFile("assets/customassets/UI/template/LoveTokenTitleItem");
            if (titlePrefab == null)
            {
                return;
            }
            panel.AddPrefab(titlePrefab, 0);

            GameObject itemPrefab = Singleton<ResourceManager>.instance.LoadForFile("assets/customassets/UI/template/LoveTokenItem");
            if (itemPrefab == null)
            {
                return;
            }

            // One row is added per love-token entry, in the order datas yields them.
            foreach (KeyValuePair<int, LoveToken.TInfo> item in Singleton<LoveToken>.instance.datas)
            {
                GameObject itemGo = panel.AddPrefab(itemPrefab, 0);
                LoveTokenItem itemComp = itemGo.GetComponent<LoveTokenItem>();
                if (itemComp == null)
                {
                    break;
                }

                LoveTokenItemVo itemInfo = new LoveTokenItemVo();
                itemInfo.level = item.Value.level.ToString();
                // Icon names are built from the level, so level 3 gives "b3" and "e3".
                itemInfo.icon1 = "b" + item.Value.level.ToString();
                itemInfo.needPoint = item.Value.need.ToString();
                itemInfo.needLevel = item.Value.needLevel.ToString();
                itemInfo.icon2 = "e" + item.Value.level.ToString();

                itemComp.SetItem(itemInfo);
            }
        });
    }

    // 显示角色属性规则
    public void ShowAttributeRule()
    {
        List<RuleDescReader.TInfo> pkDescs = Singleton<RuleDescReader>.instance.GetItem("roleproperty_desc");
        if (pkDescs == null || pkDescs.Count == 0)
        {
            return;
        }

        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<CommonRulePanel>(UIPath.CommonRulePanel, (CommonRulePanel panel) =>
        {
            panel.ResetView();

            for (int i = 0; i < pkDescs.Count; i++)
            {
                if (i == 0)
                {
                    panel.SetTitle(pkDescs[i].desc);
                }
                else
                {
                    // An entry such as "prefab:Foo" loads assets/customassets/UI/template/Foo and
                    // adds it with the entry's vertical spacing. If that prefab doesn't load, the
                    // entry is skipped.
                    if (pkDescs[i].desc.StartsWith("prefab:"))
                    {
                        string prefabName = pkDescs[i].desc.Replace("prefab:", string.Empty);

                        GameObject titlePrefab = Singleton<ResourceManager>.instance.LoadForFile("assets/customassets/UI/template/" + prefabName);
                        if (titlePrefab == null)
                        {
                            continue;
                        }

                        GameObject titleComp = panel.AddPrefab(titlePrefab, pkDescs[i].iSpaceY);
                    }
                    else
                    {
                        panel.AddLabel(pkDescs[i].desc, pkDescs[i].iSpaceY, pkDescs[i].color, pkDescs[i].iFontSize, pkDescs[i].align);
                    }
                }
            }

            panel.EndScrollView();
        });
    }
}
