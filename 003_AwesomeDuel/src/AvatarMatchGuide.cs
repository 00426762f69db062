using UnityEngine;

/// <summary>
/// Outfit filter and grading tutorial on the style panel. Steps that need more items than are shown
/// skip themselves by recursion.
/// </summary>
public class AvatarMatchGuide : IGuideImpl
{
    public void Next2(ref int step, bool atuoStep)
    {
        var avatarstylepanel = UIManager.instance.GetPanelComp<AvatarStylePanel>(UIPath.AvatarStylePanel);
        if (avatarstylepanel == null)
            return;

        Vector2 size = new Vector2();
        Vector3 kScreenPos = new Vector3();

        //1 Clck Avatar Label and then Select
        //2 Fitter The Last Avatar
        //3 Click The Floorest Avatar
        //4 Click The Grade

        if (atuoStep)
        {
            ++step;
        }
        switch ((AvatarMatchStep)step)
        {
            case AvatarMatchStep.LabelFiler:
                {
                    if (avatarstylepanel.GetWidgetScreenPos("style/search/", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                    break;
                }
            case AvatarMatchStep.Label_0:
                {
                    var avatarfilterpanel = UIManager.instance.GetPanelComp<AvatarFilterPanel>(UIPath.AvatarFilterPanel);
                    // The filter panel opens from the search button of the previous step; a null
                    // check is needed because it may not be open yet.
                    if (avatarfilterpanel != null && avatarfilterpanel.GetWidgetScreenPos("root/content/2/Scroll View/grid/1", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarMatchStep.Label_1:
                {
                    // With fewer than 1 shown item this step is skipped. Next2 runs again and,
                    // when atuoStep is true, the step increments once more; with atuoStep false it
                    // would recurse on the same step forever.
                    if (Singleton<ItemProxy>.instance.GetShowingCount() < 1)
                    {
                        Next2(ref step, atuoStep);
                        return;
                    }
                    var avatarfilterpanel = UIManager.instance.GetPanelComp<AvatarFilterPanel>(UIPath.AvatarFilterPanel);
                    if (avatarfilterpanel != null && avatarfilterpanel.GetWidgetScreenPos("root/content/2/Scroll View/grid/4", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarMatchStep.Label_OK:
                {
                    // Label_OK requires at least 2 shown items, or it is skipped by the same
                    // recursion.
                    if (Singleton<ItemProxy>.instance.GetShowingCount() < 2)
                    {
                        Next2(ref step, atuoStep);
                        return;
                    }

                    var avatarfilterpanel = UIManager.instance.GetPanelComp<AvatarFilterPanel>(UIPath.AvatarFilterPanel);
                    if (avatarfilterpanel != null && avatarfilterpanel.GetWidgetScreenPos("root/ok/", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarMatchStep.Avatar1:
                {
                    // Avatar N needs N shown items; for example, with 2 shown items Avatar3 and
                    // Avatar4 fall through to AvatarGrade.
                    if (Singleton<ItemProxy>.instance.GetShowingCount() < 1)
                    {
                        Next2(ref step, atuoStep);
                        return;
                    }

                    if (avatarstylepanel.GetWidgetScreenPos("style/bagroot/items/list/grid/" + 0 + "/root", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarMatchStep.Avatar2:
                {
                    if (Singleton<ItemProxy>.instance.GetShowingCount() < 2)
                    {
                        Next2(ref step, atuoStep);
                        return;
                    }

                    if (avatarstylepanel.GetWidgetScreenPos("style/bagroot/items/list/grid/" + 1 + "/root", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarMatchStep.Avatar3:
                {
                    if (Singleton<ItemProxy>.instance.GetShowingCount() < 3)
                    {
                        Next2(ref step, atuoStep);
                        return;
                    }

                    if (avatarstylepanel.GetWidgetScreenPos("style/bagroot/items/list/grid/" + 2 + "/root", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarMatchStep.Avatar4:
                {
                    if (Singleton<ItemProxy>.instance.GetShowingCount() < 4)
                    {
                        Next2(ref step, atuoStep);
                        return;
                    }

                    if (avatarstylepanel.GetWidgetScreenPos("style/bagroot/items/list/grid/" + 3 + "/root", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case AvatarMatchStep.AvatarGrade:
                {
                    if (avatarstylepanel.GetWidgetScreenPos("style/grade/", ref kScreenPos, ref size))
                    {
                        // The pointer at the grade button is rotated 90 degrees.
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 90), size);
                    }
                }
                break;
            case AvatarMatchStep.Finished:
                {
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                }
                break;
            default:
                return;
        }
    }
}
