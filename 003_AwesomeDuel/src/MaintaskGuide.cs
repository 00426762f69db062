/*
 * Runs the main-task tutorial as a step machine. GuideProxy calls Next2 with its step counter, and
 * each MaintaskStep value shows a hint, a dialog or a pointer at a widget. Button clicks move the
 * guide forward through nextStep. SetnextStepData leaves an openDailyData record in
 * DailyActiveProxy for the daily panel to use. The guide-point stages set through RoleManager mark
 * how far the player has got.
 */
using System;
using UnityEngine;

public class MaintaskGuide : IGuideImpl
{
    public MaintaskGuide()
    {

    }
    public void Next2(ref int step, bool atuoStep = true)
    {
        if (atuoStep)
        {
            // Unless the caller passes false, the step moves forward before it is used, so the
            // case that runs belongs to the new step.
            step++;
        }

        Vector3 screenPos = new Vector3();
        Vector2 size = new Vector2();
        switch ((MaintaskStep)step)
        {
            case MaintaskStep.NoticeBox:
                foreach (UnLockListVo data in Singleton<OpenModuleTable>.instance.datas)
                {
                    // Uses the first unlock entry with ModuleID 1; the break after registering
                    // stops the search. Its option text is parsed as the task id and shown as an
                    // unlock hint after 0.5 seconds.
                    if (data.ModuleID == 1)
                    {
                        GameUIStack vos = new GameUIStack();
                        vos._TaskID = Convert.ToInt32(data.option);
                        UnLockHint UHint = new UnLockHint();
                        UHint.vo = vos;
                        UHint.m_eHintType = NoticType.ShowUnLockPanel;
                        UHint.info = data;
                        Singleton<HintProxy>.instance.Register(UHint);

                        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<HintProxy>.instance.TriggerShow(NoticType.ShowUnLockPanel, 0.5f));
                        break;
                    }
                }
                break;
            case MaintaskStep.TaskBtn:
                Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
                {
                    Singleton<GuideProxy>.instance.DisableGuidePoint(0);
                    // Disables pointer 0 and shows a hollow area sized 3333 by 3333 at the screen
                    // origin.
                    Singleton<GuideProxy>.instance.TriggerGuideHollowAreaScreen(Vector3.zero, new Vector2(3333, 3333));
                    // If main task 20200001 is already in state 1, the pointer goes straight to
                    // the task button. Otherwise dialog 2012 plays first, and the pointer appears
                    // when the dialog reaches index 1.
                    if (Singleton<MissionProxy>.instance.mainTaskDic.ContainsKey(20200001) && Singleton<MissionProxy>.instance.mainTaskDic[20200001].state == 1)
                    {
                        SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint((RALSAVO.GuideStage)21413, true);
                        // Pointer index -1 is triggered with zero size before pointer 0 is aimed
                        // at the task button.
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(-1, Vector3.zero, Vector3.zero, new Vector2(1, 1));
                        WorldMapPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel, false);
                        if (panel.GetWidgetScreenPos("UI/LeftMenuComp/LeftMenuComp/TaskBtn", ref screenPos, ref size))
                        {
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, screenPos, new Vector3(0, 0, 0), size);
                        }
                        // Stores the data the daily panel needs for this guide when it opens.
                        SetnextStepData(GuideType.MaintaskGui);
                    }
                    else
                    {
                        SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2012, () =>
                        {
                            if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 1)
                            {
                                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(-1, Vector3.zero, Vector3.zero, new Vector2(1, 1));
                                WorldMapPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel, false);
                                if (panel.GetWidgetScreenPos("UI/LeftMenuComp/LeftMenuComp/TaskBtn", ref screenPos, ref size))
                                {
                                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, screenPos, new Vector3(0, 0, 0), size);
                                }

                                SetnextStepData(GuideType.MaintaskGui);
                                SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2012);
                            }
                            else
                            {
                                // Before index 1, each dialog callback only moves the dialog
                                // forward.
                                SingletonMonoBehaviour<DialogMananger>.instance.Next();
                            }
                        });
                        SingletonMonoBehaviour<DialogMananger>.instance.Play(2012);
                    }
                });
                break;
            case MaintaskStep.back:
                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint((RALSAVO.GuideStage)21414, true);
                DailyActivePanel dailypanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel, false);
                if (dailypanel.GetWidgetScreenPos("closebtn", ref screenPos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, screenPos, new Vector3(0, 0, 0), size);
                }
                // The guide waits for the player to press the daily panel's close button, which
                // calls nextStep.
                UIEventListener.Get(dailypanel.transform.Find("closebtn").gameObject).onClick += nextStep;
                break;
            case MaintaskStep.back2:
                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint((RALSAVO.GuideStage)21415, true);
                Singleton<GuideProxy>.instance.DisableGuidePoint(0);
                Singleton<GuideProxy>.instance.TriggerGuideHollowAreaScreen(Vector3.zero, new Vector2(3333, 3333));
                SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2010, () =>
                {
                    // At dialog index 2, the guide advances and dialog 2010 is destroyed; before
                    // that, each callback asks the Lua side for the next line.
                    if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 2)
                    {
                        Singleton<GuideProxy>.instance.Next();
                        SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2010);
                    }
                    else
                    {
                        SingletonMonoBehaviour<DialogMananger>.instance.CallLua("Next");
                    }
                });
                SingletonMonoBehaviour<DialogMananger>.instance.Play(2010);
                break;
            case MaintaskStep.end:
                // Ends the guide by clearing the current type, then shows the sign-in panel after
                // 0.2 seconds.
                Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<HintProxy>.instance.TriggerShow(NoticType.ShowSignPanel, 0.2f));
                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint((RALSAVO.GuideStage)21601, true);
                break;
            default:
                break;
        }
    }

    void nextStep(GameObject go)
    {
        // Unhooks itself first, so one click moves the guide forward only once.
        UIEventListener.Get(go).onClick -= nextStep;
        Singleton<GuideProxy>.instance.step++;
        // The step was already incremented by hand above, so Next is called with false.
        Singleton<GuideProxy>.instance.Next(false);
        // At step 5 of the main-task guide, the current guide type is cleared.
        if((Singleton<GuideProxy>.instance.curType == GuideType.MaintaskGui) && (Singleton<GuideProxy>.instance.step == 5)) {
            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
        }
    }
    void SetnextStepData(GuideType type)
    {
        DailyActiveProxy.openDailyData data = new DailyActiveProxy.openDailyData();
        data.tabIndex = 0;
        // The tab is 0 and the id is the guide type's integer value.
        data.id = (int)type;
        Singleton<DailyActiveProxy>.instance.SetOpenDailyData(data);
    }
    /// <summary>
    /// Points at the getBtn in the row for task 20200001 on tab 0, then waits for that click
    /// through nextStep. It does nothing unless the main-task guide is active or the row exists.
    /// </summary>
    void ListenerNext(GameObject go)
    {
        SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint((RALSAVO.GuideStage)21402, true);
        Vector2 size = new Vector2();
        Vector3 screenPos = new Vector3();
        if (Singleton<GuideProxy>.instance.curType == GuideType.MaintaskGui)
        {
            DailyActivePanel Dailypanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel, false);
            GameObject go1 = Dailypanel.getDataGameObjectById(0, 20200001);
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
        }
    }
    void Error()
    {
        if (SingletonBehaviour<GameManager>.instance.state != GameState.WorldMap)
        {
            SingletonBehaviour<GameManager>.instance.SetState(GameState.WorldMap);
        }
        SingletonBehaviour<UIManager>.instance.DestroyAllPanel(UIPath.WorldMapPanel);
        // Returns to the world map, resets the step to 2 and calls Next to run the guide from
        // there.
        Singleton<GuideProxy>.instance.step = 2;
        Singleton<GuideProxy>.instance.Next();
    }
}
