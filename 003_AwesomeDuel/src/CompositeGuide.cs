/*
 * Guides the player to combine item chips into a full item. PreCheck scans the stage ms_Stage for
 * the first chip whose full item suits the player's gender and stores its id in ms_CompositeClip.
 * The guide continues only if the player owns enough of that chip; otherwise it ends. Later steps
 * play dialog 3100, then point at the menu, the bag, a bag tab, the first item's operation button
 * and a tips-panel button. They then exit the guide around dialog 3101 and finish. When atuoStep
 * is true, the ref step is advanced before the switch.
 */
using System.Collections.Generic;
using UnityEngine;

public class CompositeGuide : IGuideImpl
{
    /// <summary>
    /// The stage whose data PreCheck scans for a chip.
    /// </summary>
    public static int ms_Stage = 10100008;

    /// <summary>
    /// Starting chip id; PreCheck overwrites it when a matching chip is found, and the owned-count
    /// check reads it either way.
    /// </summary>
    public static uint ms_CompositeClip = 561; 

    static System.Action apr;
    static System.Action aps;

    public void Next2(ref int step, bool atuoStep)
    {
        Vector2 size = new Vector2();
        Vector3 kScreenPos = new Vector3();

        //1 Check Clip&Item
        //2 Composite DialogBegin
        //3 Click the Menu
        //4 Click the Bag
        //5 Click the Clip
        //6 Touch the first! cost only one

        //1 检查是否符合条件
        //2 提示对话1
        //3 提示菜单
        //4 提示背包
        //5 提示碎片
        //6 提示合成 非准
        //7 提示合成
        //8 提示对话2

        if (atuoStep)
        {
            ++step;
        }
        switch ((CompositeGuideStep)step)
        {
            case CompositeGuideStep.PreCheck:
                {
                    //1
                    var info = Singleton<StageReader>.instance.GetItem(new StageReader.TKey(ms_Stage));
                    if (info == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }

                    var presents = info.prices;
                    ItemData clipitem = null;
                    for (int i = 0; i < presents.Count; ++i)
                    {
                        var p = presents[i];
                        var item = Singleton<ItemReader>.instance.GetItem((uint)p.itemId);
                        if (item == null)
                            continue;

                        // Only chips are considered; GetChipToItem maps each chip to the item it
                        // builds, and that item's gender is what is checked.
                        if (!item.isChip)
                            continue;

                        //CHECK CONIG
                        var realItemId = Singleton<ItemReader>.instance.GetChipToItem((uint)p.itemId);
                        var realItemInfo = Singleton<ItemReader>.instance.GetItem(realItemId);
                        if (realItemInfo == null)
                            continue;

                        var partgender = realItemInfo.Gender;
                        // Gender is treated as bit flags, and a chip is kept when the player's
                        // bits share any bit with the item's. For example, player 1 and item 3
                        // give 1 & 3 = 1, so the chip is kept; item 2 gives 0, so it is skipped.
                        if ((RoleManager.instance.myPlayerData.publicInfo.Gender & partgender) == 0)
                            continue;

                        // The first matching entry wins, and the break stops the scan there.
                        ms_CompositeClip = (uint)p.itemId;
                        clipitem = item;
                        break;
                    }

                    // If no entry matched, clipitem is still null when passed here, and the count
                    // below is taken for the starting ms_CompositeClip.
                    var demandnum = StoreProxy.GetChipCompConsume(clipitem);
                    var currentnum = Singleton<ItemProxy>.instance.GetItemCountByItemID((int)ms_CompositeClip);
                    // For example, a demand of 10 with 7 owned ends the guide, while 10 owned
                    // moves it on through Next(true).
                    if (currentnum < demandnum)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                    }
                    else
                    {
                        Singleton<GuideProxy>.instance.Next(true);
                    }
                }
                break;
            case CompositeGuideStep.DialogBegin:
                {
                    // The screen is locked before dialog 3100 starts; the callback advances the
                    // guide only when GetIndex returns 1.
                    Singleton<GuideProxy>.instance.TryLockAllScreen();
                    DialogMananger.instance.CreateDialog(3100, () => {
                        if (DialogMananger.instance.GetIndex() == 1)
                        {
                            Singleton<GuideProxy>.instance.Next(true);
                            DialogMananger.instance.Next();
                        }
                    }, null, true, true);
                    DialogMananger.instance.Play(3100, null);
                    break;
                }
            case CompositeGuideStep.Menu:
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
            case CompositeGuideStep.Bag:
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
            case CompositeGuideStep.Clip:
                {
                    var bagpanel = UIManager.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
                    if (bagpanel == null)
                        return;

                    // Points at a tab in the bag's top type row, not at an item, so the chips are
                    // listed before the next step.
                    if (bagpanel.GetWidgetScreenPos("bag/goods/bg/toptype/type/4", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case CompositeGuideStep.Composite1:
                {
                    var bagpanel = UIManager.instance.GetPanelComp<BagPanel>(UIPath.BagPanel);
                    if (bagpanel == null)
                        return;

                    // Points at the op1 operation button of the first grid slot, which the
                    // Composite2 step follows up in the tips panel.
                    if (bagpanel.GetWidgetScreenPos("bag/goods/bg/list/grid/0/root/table/oproot/op1", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case CompositeGuideStep.Composite2:
                {
                    var tipspanel = UIManager.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
                    if (tipspanel == null)
                        return;

                    if (tipspanel.GetWidgetScreenPos("root/itemarea/button/button_1_1", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case CompositeGuideStep.DialogEnd:
                {
                    // ExitGuide is called before dialog 3101 is created, yet the dialog callback
                    // still calls Next(true) to reach Finished.
                    Singleton<GuideProxy>.instance.ExitGuide();

                    DialogMananger.instance.CreateDialog(3101, () => {
                        if (DialogMananger.instance.GetIndex() == 1)
                        {
                            Singleton<GuideProxy>.instance.Next(true);
                            DialogMananger.instance.Next();
                        }
                    }, null, true, true);
                    DialogMananger.instance.Play(3101, null);
                }
                break;
            case CompositeGuideStep.Finished:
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
