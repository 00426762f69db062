/*
 * Two-step guide: s1 returns to the world map and, once it is reached, points at its chat button,
 * and s2 ends the guide by clearing curType. Next2 neither reads atuoStep nor changes step.
 */
using UnityEngine;

public class ChatWordGuide : IGuideImpl
{
    public void Next2(ref int step, bool atuoStep)
    {
        Vector3 kScreenPos = default;
        Vector2 size = default;

        switch ((ChatGuide)step)
        {
            case ChatGuide.s1:
                {
                    Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() => {
                        var p = UIManager.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);
                        if (p.GetWidgetScreenPos("UI/ChatBox/ChatBtn", ref kScreenPos, ref size))
                        {
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                        }
                    });

                    break;
                }
            case ChatGuide.s2:
                {
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                    break;
                }
            default:
                return;
        }
    }

    /// <summary>
    /// Unsubscribes itself from the clicked object, increments the shared GuideProxy step and calls
    /// Next(true), just as the click handler in the player-info guide does.
    /// </summary>
    public void nextStep(GameObject go)
    {
        UIEventListener.Get(go).onClick -= nextStep;
        Singleton<GuideProxy>.instance.step++;
        Singleton<GuideProxy>.instance.Next(true);
    }
}
