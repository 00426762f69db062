/*
 * Two-step guide. Step s1 goes to the world map and points at the chat button, and step s2 ends
 * the guide by clearing GuideProxy.curType.
 */
using UnityEngine;

//新手进入小喇叭说明
public class HornWordGuide : IGuideImpl
{
    public HornWordGuide()
    {
    }

    public void Next2(ref int step, bool atuoStep)
    {
        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();
        HornGuide tStep = (HornGuide)step;

        if (tStep == HornGuide.s1)
        {
            Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
            {
                WorldMapPanel worldMapPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);
                
                // The pointer appears only if the widget path resolves and fills pos and size.
                if (worldMapPanel.GetWidgetScreenPos("UI/ChatBox/ChatBtn", ref pos, ref size))
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(), size);
            });
        }
        else if (tStep == HornGuide.s2)
        {
            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
        }
    }

    /// <summary>
    /// Unsubscribes itself first so that a repeated click cannot advance twice. It then increments
    /// the shared GuideProxy step and calls Next to resume the guide there.
    /// </summary>
    public void nextStep(GameObject go)
    {
        UIEventListener.Get(go).onClick -= nextStep;
        Singleton<GuideProxy>.instance.step++;
        Singleton<GuideProxy>.instance.Next();
    }
}
