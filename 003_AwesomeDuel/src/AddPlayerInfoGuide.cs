/*
 * Runs a guide that points the player at one button per call of Next2. The current step arrives by
 * reference. Step s1 returns to the world map and then points at its menu button. Steps s2 and s3
 * point at a button in the menu panel and then in the role-info panel, and hook that button's
 * click to nextStep. nextStep increments the shared GuideProxy step and calls Next again, so the
 * player's real click moves the guide on. Step s4 ends the guide, and any other step does nothing.
 */
using Pathfinding;
using RALSAVO;
using System.Collections.Generic;
using UnityEngine;

public class AddPlayerInfoGuide : IGuideImpl
{
    /// <summary>
    /// atuoStep is never read here and step is never changed; the step value only selects which
    /// widget to point at.
    /// </summary>
    public void Next2(ref int step, bool atuoStep)
    {
        Vector3 kScreenPos = default;
        Vector2 size = default;

        switch ((AddPlayerGuide)step)
        {
            case AddPlayerGuide.s1:
                {
                    // The widget position is read inside the callback, after the world map has
                    // been reached and the other panels closed.
                    Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() => {

                        var p = UIManager.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);
                        // GetWidgetScreenPos fills kScreenPos and size through ref; when it
                        // returns false, no pointer is shown for this step.
                        if (p.GetWidgetScreenPos("UI/Btns1/panel/MenuBtn", ref kScreenPos, ref size))
                        {
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                        }
                    });

                    break;
                }
            case AddPlayerGuide.s2:
                {
                    var p = UIManager.instance.GetPanelComp<LeftMenuPanel>(UIPath.RightMenuPanel);
                    if (p.GetWidgetScreenPos("root/box1/List/Item/MyInfoBtn", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }

                    // This click subscription is what advances the guide past s2.
                    UIEventListener.Get(p.transform.Find("root/box1/List/Item/MyInfoBtn").gameObject).onClick += nextStep;
                    break;
                }
            case AddPlayerGuide.s3:
                {
                    var p = UIManager.instance.GetPanelComp<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);
                    if (p.GetWidgetScreenPos("InfoPanel/root/info/BaseRoleInfoPanel/roleInfo/info/birthdayInput/ChangeBirthdayBtn", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }

                    UIEventListener.Get(p.transform.Find("InfoPanel/root/info/BaseRoleInfoPanel/roleInfo/info/birthdayInput/ChangeBirthdayBtn").gameObject).onClick += nextStep;
                    break;
                }
            case AddPlayerGuide.s4:
                {
                    // Clearing curType to TypeNull ends this guide.
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                    break;
                }
            default:
                return;
        }
    }

    public void nextStep(GameObject go)
    {
        // Removing the handler first means further clicks on the same button cannot advance the
        // guide again.
        UIEventListener.Get(go).onClick -= nextStep;
        Singleton<GuideProxy>.instance.step++;
        Singleton<GuideProxy>.instance.Next(true);
    }
}
