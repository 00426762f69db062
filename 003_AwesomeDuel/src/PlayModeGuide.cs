/*
 * Runs a tutorial that leads the player to one task row in the daily panel, given by the guide
 * type passed in. Next2 only handles the TaskBtn step and does not advance the step itself.
 * ListenerNext is run when the daily panel finishes showing, and also directly when the panel is
 * already open. It points at the row's getBtn, whose click runs nextStep.
 */
using UnityEngine;

public class PlayModeGuide : IGuideImpl
{
    private GuideType m_type;
    public PlayModeGuide(GuideType type)
    {
        // Subscribes to the static daily-panel-shown event; this instance's ListenerNext runs for
        // every later show, even when other guides are active.
        DailyActivePanel.showDailyPanelCompleteHandler += ListenerNext;
        m_type = type;
    }
    public void Next2(ref int step, bool atuoStep = true)
    {
        Vector3 screenPos = new Vector3();
        Vector2 size = new Vector2();
        switch ((MaintaskStep)step)
        {
            case MaintaskStep.TaskBtn:
                // When the daily panel is already open, the pointer goes to the task row at once;
                // otherwise the player is sent to the world map and shown the task button.
                if (SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.DailyActivePanel))
                {
                    SetnextStepData(m_type);
                    ListenerNext(null);
                }
                else {
                    Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(-1, Vector3.zero, Vector3.zero, new Vector2(1, 1));
                        WorldMapPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel, false);
                        if (panel.GetWidgetScreenPos("UI/LeftMenuComp/LeftMenuComp/TaskBtn", ref screenPos, ref size))
                        {
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, screenPos, new Vector3(0, 0, 0), size);
                        }

                        SetnextStepData(m_type);
                    });
                }
                break;
            case MaintaskStep.back:
                break;
            default:
                break;
        }
    }

    void nextStep(GameObject go)
    {
        UIEventListener.Get(go).onClick -= nextStep;
        Singleton<GuideProxy>.instance.step++;
        Singleton<GuideProxy>.instance.Next();
        // At step 5 for this guide's type, or at any step for RaffTenCionTask, the current guide
        // type is cleared.
        if((Singleton<GuideProxy>.instance.curType == m_type && Singleton<GuideProxy>.instance.step == 5)
        || (Singleton<GuideProxy>.instance.curType == GuideType.RaffTenCionTask))
        {
            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
        }
    }

    void SetnextStepData(GuideType type)
    {
        DailyActiveProxy.openDailyData data = new DailyActiveProxy.openDailyData();
        data.tabIndex = 0;
        data.id = (int)type;
        Singleton<DailyActiveProxy>.instance.SetOpenDailyData(data);
    }

    void ListenerNext(GameObject go)
    {
        Vector2 size = new Vector2();
        Vector3 screenPos = new Vector3();
        // Acts only when this guide's type or RaffTenCionTask is current, so a subscription from
        // another guide type does nothing.
        if (Singleton<GuideProxy>.instance.curType == m_type || Singleton<GuideProxy>.instance.curType == GuideType.RaffTenCionTask)
        {
            DailyActivePanel Dailypanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel, false);
            // The daily-panel row is looked up on tab 0 by the guide type's integer value,
            // matching the id SetnextStepData stored.
            GameObject go1 = Dailypanel.getDataGameObjectById(0, (int)m_type);
            if (go1 == null)
            {
                return;
            }
            GameObject buyTiLi = go1.transform.FindChild("getBtn").gameObject;
            if (BasePanel.GetWidgetScreenPos(buyTiLi.transform, ref screenPos, ref size))
            {
                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, screenPos, new Vector3(0, 0, 0), size);
            }
            UIEventListener.Get(buyTiLi).onClick += nextStep;
            // Moves the guide forward as soon as the pointer is placed. The getBtn click then
            // moves it forward again through nextStep.
            Singleton<GuideProxy>.instance.step++;
            Singleton<GuideProxy>.instance.Next();
        }
    }
    void Error()
    {
        if (SingletonBehaviour<GameManager>.instance.state != GameState.WorldMap)
        {
            SingletonBehaviour<GameManager>.instance.SetState(GameState.WorldMap);
        }
        SingletonBehaviour<UIManager>.instance.DestroyAllPanel(UIPath.WorldMapPanel);
        // Resets to the world map and restarts the guide at step 2.
        Singleton<GuideProxy>.instance.step = 2;
        Singleton<GuideProxy>.instance.Next();
    }
}
