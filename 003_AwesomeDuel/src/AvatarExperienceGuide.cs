/*
 * Points the player at the first four slots of the store panel, one per call, and then ends the
 * guide. Each step also marks a matching guide point on RoleManager. Nothing happens unless the
 * store panel is open. When atuoStep is true, the step is advanced before it is read, and because
 * step is a ref parameter the caller's value moves forward too.
 */
using RALSAVO;
using UnityEngine;

public class AvatarExperienceGuide : IGuideImpl
{
    public void Next2(ref int step, bool atuoStep)
    {
        var storepanel = UIManager.instance.GetPanelComp<StorePanel>(UIPath.StorePanel);
        // Returning here leaves step unchanged even when atuoStep is true, because the increment
        // comes after this check.
        if (storepanel == null)
            return;

        Vector2 size = new Vector2();
        Vector3 kScreenPos = new Vector3();

        //1 Click The Avatar 1 once
        //2 Click The Avatar 2
        //3 Click The Avatar 3
        //4 Click The Avatar 4

        if (atuoStep)
        {
            // With atuoStep true, the case shown is the one after the step the caller passed in,
            // not the step itself.
            ++step;
        }
        switch ((AvatarExperienceStep)step)
        {
            case AvatarExperienceStep.Avatar1:
                {
                    // Grid children are named by index, so this builds the path of the first slot;
                    // slots 0 to 3 go with the Avatar1 to Avatar4 steps.
                    if (storepanel.GetWidgetScreenPos("store/goods/bg/list/grid/" + 0, ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                    // The guide point is set whether or not the widget was found, so it is
                    // recorded even when no pointer appears.
                    RoleManager.instance.SetGuidePoint(GuideStage.Item_AvatarTest, true);
                    break;
                }
            case AvatarExperienceStep.Avatar2:
                {
                    if (storepanel.GetWidgetScreenPos("store/goods/bg/list/grid/" + 1, ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                    RoleManager.instance.SetGuidePoint(GuideStage.Item_AvatarTest2, true);
                    break;
                }
            case AvatarExperienceStep.Avatar3:
                {
                    if (storepanel.GetWidgetScreenPos("store/goods/bg/list/grid/" + 2, ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                    RoleManager.instance.SetGuidePoint(GuideStage.Item_AvatarTest3, true);
                    break;
                }
            case AvatarExperienceStep.Avatar4:
                {
                    if (storepanel.GetWidgetScreenPos("store/goods/bg/list/grid/" + 3, ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                    RoleManager.instance.SetGuidePoint(GuideStage.Item_AvatarTest4, true);
                    break;
                }

            case AvatarExperienceStep.Finished:
                {
                    // Clearing curType ends the guide; a step past Finished falls to default and
                    // does nothing.
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                }
                break;
            default:
                return;
        }
    }
}
