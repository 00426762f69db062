/*
 * Guides the player through raising an avatar item's level. PreCheck first picks a target item the
 * player owns, then the guide alternates scripted dialogs with pointers at the menu, bag, item,
 * detail, refine, close and save widgets, and finally ends. Each call handles one step, and when
 * atuoStep is true the ref step is moved forward first. The chosen item id is kept in the static
 * ms_TargetItemId, so the later Avatar step checks the same item. Dialog steps advance the guide
 * from their dialog callback, while pointer steps only show a hint and do not advance it here. If
 * a step's panel is not open, the step returns without showing anything.
 */
using System.Collections.Generic;
using UnityEngine;

public class AvatarLevelUpGuide : IGuideImpl
{
    public static int ms_Stage = 10100013;

    /// <summary>
    /// The two candidate item ids, tried in this order by PreCheck; the first one the player holds
    /// becomes ms_TargetItemId.
    /// </summary>
    static uint _TargetItemId = 1827;    //默认 木包子
    static uint _TargetItemId2 = 1816;   //默认 小包子
    /// <summary>
    /// Written by PreCheck and read again in the Avatar step; being static, it keeps its value
    /// between calls and across instances.
    /// </summary>
    public static uint ms_TargetItemId;    

    static System.Action apl;
    static System.Action apm;
    static System.Action apn;


    public void Next2(ref int step, bool atuoStep)
    {
        Vector2 size = new Vector2();
        Vector3 kScreenPos = new Vector3();

        //1 检查背包中是否存在对应缺陷装
        //2 等级补充对话1
        //3 点击到菜单
        //4 点击到背包
        //5 等级补充对话2
        //6 点击缺陷装
        //7 点击详细
        //8 打开详细界面 并且点击补齐
        //9 一键增加揉捏值
        //10 关闭补齐界面
        //11 关闭详细界面
        //12 提示存储上界面
        //13 等级补充对话3

        if (atuoStep)
        {
            // Because step is passed by reference, this increment is kept by the caller and also
            // selects the case below.
            ++step;
        }
        switch ((AvatarLevelUpGuideStep)step)
        {
            case AvatarLevelUpGuideStep.PreCheck:
                {
                    //1
                    ms_TargetItemId = _TargetItemId;
                    // The second id is looked up only when this lookup returns null.
                    var itemunit = Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)ms_TargetItemId, true, true);
                    if (itemunit == null)
                    {
                        ms_TargetItemId = _TargetItemId2;
                        var itemunit2 = Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)ms_TargetItemId, true, true);
                        if (itemunit2 == null)
                        {
                            // With neither item present, the guide is dropped by clearing curType,
                            // and the return skips the Next call below.
                            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                            return;
                        }
                    }

                    // PreCheck shows nothing, so once a target is chosen it asks GuideProxy for
                    // the next step right away.
                    Singleton<GuideProxy>.instance.Next(true);

                }
                break;
            case AvatarLevelUpGuideStep.DialogBegin:
                {
                    //3300
                    DialogMananger.instance.CreateDialog(3300, () => {
                        if (DialogMananger.instance.GetIndex() == 1)
                        {
                            Singleton<GuideProxy>.instance.Next(true);
                            DialogMananger.instance.Next();
                        }
                    }, null, true, true);

                    DialogMananger.instance.Play(3300, null);
                }
                break;
            case AvatarLevelUpGuideStep.Menu:
                {
                    var maninpanel = UIManager.instance.GetPanelComp<MissionPanel>(UIPath.MissionPanel);
                    if (maninpanel == null)
                        return;

                    if (maninpanel.GetWidgetScreenPos("TopMenu/root/right/MenuBtn", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.Bag:
                {
                    var leftmenupanel = UIManager.instance.GetPanelComp<LeftMenuPanel>(UIPath.RightMenuPanel);
                    if (leftmenupanel == null)
                        return;

                    if (leftmenupanel.GetWidgetScreenPos("root/box1/List/Item1/Bag", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.DialogMiddle:
                {
                    //3301
                    DialogMananger.instance.CreateDialog(3301, () => {
                        if (DialogMananger.instance.GetIndex() == 1)
                        {
                            // Unlike the first and last dialogs, this one locks the whole screen
                            // before advancing to the item step.
                            Singleton<GuideProxy>.instance.TryLockAllScreen();
                            Singleton<GuideProxy>.instance.Next(true);
                            DialogMananger.instance.Next();
                        }
                    }, null, true, true);

                    DialogMananger.instance.Play(3301, null);
                }
                break;
            case AvatarLevelUpGuideStep.Avatar:
                {
                    // This checks the same item chosen in PreCheck, through ms_TargetItemId.
                    // Clearing curType does not return here, so the bag slot below is still looked
                    // up.
                    var itemunit = Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)ms_TargetItemId, false, false);
                    if (itemunit == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                    }

                    var bagpanel = UIManager.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
                    if (bagpanel == null)
                        return;

                    // The pointer goes to the first slot of the bag grid.
                    if (bagpanel.GetWidgetScreenPos("bag/goods/bg/list/grid/0/root", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.Detail:
                {
                    var bagpanel = UIManager.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
                    if (bagpanel == null)
                        return;

                    // Points at the op1 button inside the same first slot's operation root, which
                    // opens the detail view.
                    if (bagpanel.GetWidgetScreenPos("bag/goods/bg/list/grid/0/root/table/oproot/op1", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.Refine:
                {
                    var tipspanel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
                    if (tipspanel == null)
                        return;

                    // Points at the button in the item tips panel that leads to the refine panel,
                    // which the next two steps use.
                    if (tipspanel.GetWidgetScreenPos("root/itemarea/button/button_2_1", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.LevelUp_OneKey:
                {
                    var refinepanel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);
                    if (refinepanel == null)
                        return;

                    if (refinepanel.GetWidgetScreenPos("root/levelup_page/itemarea/bottom/onekeyup", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.LevelUp_Close:
                {
                    var refinepanel = UIManager.instance.GetPanelComp<RefinePanel>(UIPath.RefinePanel);
                    if (refinepanel == null)
                        return;

                    // Both close steps point at a widget named "root/exit": first the refine
                    // panel's, then, in the next step, the item tips panel's.
                    if (refinepanel.GetWidgetScreenPos("root/exit", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.ItemTips_Close:
                {
                    var tipspanel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
                    if (tipspanel == null)
                        return;

                    if (tipspanel.GetWidgetScreenPos("root/exit", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.Save:
                {
                    var bagpanel = UIManager.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
                    if (bagpanel == null)
                        return;

                    // Points at the bag's save widget before the final dialog.
                    if (bagpanel.GetWidgetScreenPos("bag/savecon/", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarLevelUpGuideStep.DialogEnd:
                {
                    //3302
                    DialogMananger.instance.CreateDialog(3302, () => {
                        if (DialogMananger.instance.GetIndex() == 1)
                        {
                            Singleton<GuideProxy>.instance.Next(true);
                            DialogMananger.instance.Next();
                        }
                    }, null, true, true);

                    DialogMananger.instance.Play(3302, null);
                }
                break;
            case AvatarLevelUpGuideStep.Finished:
                {
                    // Clearing curType ends the guide.
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                }
                break;
            default:
                return;
        }
    }


}
