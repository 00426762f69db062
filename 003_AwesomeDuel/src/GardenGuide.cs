/*
 * Runs the garden tutorial over GardenGuideStep, all inside the garden panel. The steps alternate
 * dialogs 3400 to 3403 with highlights on a pot, a seed, and the speed-up, water and gain buttons.
 * Before the flower-pot sequence starts and before speed-up, the player's item counts are checked.
 * Dialog callbacks close at index 1 and call GuideProxy.Next. The click steps leave advancing to
 * the caller. Any missing requirement ends the guide by setting curType to TypeNull.
 */
using UnityEngine;

public class GardenGuide : IGuideImpl
{
    /// <summary>
    /// Item ids passed to GetItemCountByItemID: ms_GuideFlower is read in the Check step and
    /// ms_SpeedupItem in ClickSpeedUp.
    /// </summary>
    public static int ms_GuideFlower = 3522;
    public static int ms_SpeedupItem = 3524;
    public void Next2(ref int step, bool atuoStep)
    {
        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();
        // The garden panel is required for every step, dialogs and Finished included. If it is
        // missing, the guide ends before step is touched, even when atuoStep is set.
        GardenPanel gardenPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<GardenPanel>(UIPath.GardenPanel, false);
        if (gardenPanel == null)
        {
            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
            return;
        }

        // step is by ref, so an automatic call advances the caller's counter and sets up the next
        // step.
        if (atuoStep)
        {
            step++;
        }

        switch ((GardenGuideStep)step)
        {
            case GardenGuideStep.Check:
                // A count of zero or less ends the guide. Otherwise Next is called at once, moving
                // to the first dialog without any player input.
                int itemTotal = Singleton<ItemProxy>.instance.GetItemCountByItemID(ms_GuideFlower);

                if (itemTotal <= 0)
                {
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                    return;
                }
                else
                {
                    Singleton<GuideProxy>.instance.Next();
                }
                break;
            case GardenGuideStep.KIKIDialog_1:
                {
                    // At dialog index 1 the dialog is destroyed and the guide advances. Other
                    // indexes do nothing in this callback.
                    SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(3400, () =>
                    {
                        if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 1)
                        {
                            SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(3400);
                            Singleton<GuideProxy>.instance.Next();
                        }
                    }, null, true, true);
                    SingletonMonoBehaviour<DialogMananger>.instance.Play(3400);
                }
                break;

            case GardenGuideStep.ClickPot_1:
                {
                    // ClickPot_1, ClickPot_2 and ClickPot_4 all highlight the same first pot,
                    // "flowerroot/1/prefab".
                    if (gardenPanel.GetWidgetScreenPos("flowerroot/1/prefab", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0, 0, 0), size, true);
                    }
                }
                break;

            case GardenGuideStep.ClickFlower:
                {
                    if (gardenPanel.GetWidgetScreenPos("seedroot/bk/grid/1/prefab", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0, 0, 0), size, true);
                    }
                }
                break;

            case GardenGuideStep.KIKIDialog_2:
                {
                    // ExitGuide runs before dialogs 3401, 3402 and 3403, but not before 3400.
                    Singleton<GuideProxy>.instance.ExitGuide();
                    SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(3401, () =>
                    {
                        if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 1)
                        {
                            SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(3401);
                            Singleton<GuideProxy>.instance.Next();
                        }
                    }, null, true, true);
                    SingletonMonoBehaviour<DialogMananger>.instance.Play(3401);
                }
                break;

            case GardenGuideStep.ClickPot_2:
                {
                    if (gardenPanel.GetWidgetScreenPos("flowerroot/1/prefab", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0, 0, 0), size, true);
                    }
                }
                break;
            case GardenGuideStep.ClickSpeedUp:
                {
                    // Without a speed-up item the guide ends here, so the water, gain and later
                    // dialog steps never run.
                    int itemAmount = Singleton<ItemProxy>.instance.GetItemCountByItemID(ms_SpeedupItem);
                    if (itemAmount <= 0)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }

                    // The operation buttons are chosen by child name under "oproot/bk": 4 for
                    // speed-up, 1 for water and 2 for gain.
                    if (gardenPanel.GetWidgetScreenPos("oproot/bk/4", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0, 0, 0), size, true);
                    }
                }
                break;
            case GardenGuideStep.ClickWater:
                {
                    if (gardenPanel.GetWidgetScreenPos("oproot/bk/1", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0, 0, 0), size, true);
                    }
                }
                break;

            case GardenGuideStep.KIKIDialog_3:
                {
                    Singleton<GuideProxy>.instance.ExitGuide();
                    SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(3402, () =>
                    {
                        if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 1)
                        {
                            SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(3402);
                            Singleton<GuideProxy>.instance.Next();
                        }
                    }, null, true, true);
                    SingletonMonoBehaviour<DialogMananger>.instance.Play(3402);
                }
                break;

            case GardenGuideStep.ClickPot_4:
                {
                    if (gardenPanel.GetWidgetScreenPos("flowerroot/1/prefab", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0, 0, 0), size, true);
                    }
                }
                break;
            case GardenGuideStep.ClickGain:
                {
                    if (gardenPanel.GetWidgetScreenPos("oproot/bk/2", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0, 0, 0), size, true);
                    }
                }
                break;
            case GardenGuideStep.KIKIDialog_4:
                {
                    Singleton<GuideProxy>.instance.ExitGuide();
                    SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(3403, () =>
                    {
                        if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 1)
                        {
                            SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(3403);
                            Singleton<GuideProxy>.instance.Next();
                        }
                    }, null, true, true);
                    SingletonMonoBehaviour<DialogMananger>.instance.Play(3403);
                }
                break;
            case GardenGuideStep.Finished:
                {
                    // Ends the guide without sending a task action or setting a data flag.
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                }
                break;
            default:
                break;
        }
    }
}
