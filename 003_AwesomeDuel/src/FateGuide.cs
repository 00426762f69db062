/*
 * Runs the fate tutorial as a step machine over FateGuideStep. The steps point at the Social
 * building, play dialog 3200, open the label panel and point at its close button, play dialog
 * 3205, and finish by sending a task action and setting a data flag. The dialog callbacks call
 * GuideProxy.Next themselves. The other steps leave advancing to the caller.
 */
using RALSAVO;
using UnityEngine;

public class FateGuide : IGuideImpl
{
    public static int ms_Stage = 10100008;
    public static uint ms_CompositeClip = 561;
    public void Next2(ref int step, bool atuoStep)
    {
        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();
        // step is passed by ref, so when atuoStep is true the caller's counter is advanced before
        // dispatch. The call then sets up the step after the one passed in.
        if (atuoStep)
        {
            step++;
        }

        switch ((FateGuideStep)step)
        {
            case FateGuideStep.World_Fate:
                {

                    WorldMapView port = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>();
                    if (port != null)
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(-1, Vector3.zero,
                                                                Vector3.zero,
                                                                new Vector2(1, 1), true);

                        port.CenterTheBuild(WorldMapView.BuildingType.Social, () =>
                        {
                            size = new Vector2(120, 120);
                            Vector3 pos2 = port.GetBuildingIDDummyScreenPos(WorldMapView.BuildingType.Social);
                            // The highlight is 120x120 and sits 100 units above the Social
                            // building's dummy screen position.
                            pos2 = new Vector3(pos2.x, pos2.y + 100, pos2.z);
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos2, new Vector3(0, 0, 0), size, true);
                        });
                    }
                }

                break;
            case FateGuideStep.KIKIDialog_Begin:
                {
                    SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(3200, () =>
                    {
                        // The callback checks the dialog index. At 1 it advances the dialog, at 2
                        // it closes the dialog and advances the guide, and at any other index it
                        // does nothing.
                        if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 1)
                        {
                            SingletonMonoBehaviour<DialogMananger>.instance.Next();
                        }
                        else if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 2)
                        {
                            SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(3200);
                            Singleton<GuideProxy>.instance.Next();
                        }
                    }, null, true, true);
                    SingletonMonoBehaviour<DialogMananger>.instance.Play(3200);
                }
                break;

            case FateGuideStep.CloseLabel:
                {

                    // The panel is requested asynchronously and read back at once. If it is not
                    // available yet, the method returns with the guide still active and no
                    // highlight.
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.AddLabelPanel, new UIData<int>(0));
                    AddLabelPanel ap = SingletonBehaviour<UIManager>.instance.GetPanelComp<AddLabelPanel>(UIPath.AddLabelPanel, false);
                    if (ap == null)
                    {
                        return;
                    }

                    if (ap.GetWidgetScreenPos("root/bg/btnclose", ref pos, ref size))
                    {
                        // A fixed 8192 size is passed here instead of the measured widget size.
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                    new Vector3(0, 0, 0), new Vector3(8192, 8192, 8192), true);
                    }
                }
                break;

            case FateGuideStep.KIKIDialog_End:
                {
                    // ExitGuide runs before the closing dialog is created. The dialog callback
                    // then closes the dialog at index 1 and calls Next.
                    Singleton<GuideProxy>.instance.ExitGuide();

                    SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(3205, () =>
                    {
                        if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 1)
                        {
                            SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(3205);
                            Singleton<GuideProxy>.instance.Next();
                        }
                    }, null, true, true);
                    SingletonMonoBehaviour<DialogMananger>.instance.Play(3205);
                }
                break;

            case FateGuideStep.Finished:
                {
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;

                    // Sends MDI_FACT with argument 0 and records the EGDF_GUIDE_TOUCH_FATE flag
                    // after the guide type is cleared.
                    Singleton<MissionProxy>.instance.sendTaskAction(PlayerActionDef.MDI_FACT, 0);
                    SingletonMonoBehaviour<RoleManager>.instance.AddDataFlag(GameDataFlag.EGDF_GUIDE_TOUCH_FATE);
                }
                break;


            default:
                break;
        }
    }
}
