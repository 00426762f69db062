/*
 * Runs the create-room tutorial as a step machine. Next2 casts the shared step counter to
 * CreateRoomStep, records a guide stage on RoleManager and points the guide highlight at a widget
 * found by path on the current panel. Next2 never moves to the next step itself. That happens
 * through nextStep when a hooked button is clicked, through ListenerNext after the daily panel
 * reports completion, or through the waiting-room panel-add callback that starts
 * DoGuideWaitingRoom. When a required panel is missing, curType is set to TypeNull, the same
 * assignment the Finished step makes, so the guide stops instead of highlighting nothing.
 */
using System.Collections;
using RALSAVO;
using UnityEngine;


public class CreateRoomGuide : IGuideImpl
{
    /// <summary>
    /// The daily panel's completion event is static, so ListenerNext runs on every completion,
    /// whatever the current step is. ListenerNext checks curType itself before it highlights
    /// anything.
    /// </summary>
    public CreateRoomGuide()
    {
        DailyActivePanel.showDailyPanelCompleteHandler += ListenerNext;
    }


    /// <summary>
    /// atuoStep is not read here and step is not modified, so the value passed in only selects
    /// which step's setup runs.
    /// </summary>
    public void Next2(ref int step, bool atuoStep)
    {

        // pos and size are filled by GetWidgetScreenPos through ref. Every highlight that reads
        // pos is guarded by that call's result, so the zero defaults are never shown.
        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();
        GameObject waitingroomPanel = null;
        BasePanel setroomPanelComp = null;
        // The hall panel is looked up on every call, but only StepCreate reads it.
        GameObject dailyPanel = SingletonBehaviour<UIManager>.instance.GetExistPanel(UIPath.HallPanel);

        switch ((CreateRoomStep)step)
        {
            // First step: once the world map is shown with everything closed, point 0 is disabled,
            // the screen is covered by a 3333x3333 hollow area and dialog 2007 is played. The
            // dialog callback then centers the camera on the Hall building and highlights it.
            case CreateRoomStep.StepNull:
                {
                    SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomTaskTriggered);

                    Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(()=>
                    {
                        Singleton<GuideProxy>.instance.DisableGuidePoint(0);
                        Singleton<GuideProxy>.instance.TriggerGuideHollowAreaScreen(Vector3.zero, new Vector2(3333, 3333)); 

                        SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2007, () =>
                        {
                            WorldMapView port = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>();
                            if (port != null)
                            {
                                // Before centering, a highlight call is made with index -1, zero
                                // positions and a 1x1 size. The Hall highlight itself follows in
                                // the CenterTheBuild callback.
                                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(-1, Vector3.zero,
                                                                                        Vector3.zero,
                                                                                        new Vector2(1, 1), true);

                                port.CenterTheBuild(WorldMapView.BuildingType.Hall, () =>
                                {
                                    // The Hall highlight is 240x240. It is placed at the
                                    // building's dummy screen position, which is read inside the
                                    // centering callback so that it matches the recentered view.
                                    size = new Vector2(240, 240);
                                    Vector3 pos2 = port.GetBuildingIDDummyScreenPos(WorldMapView.BuildingType.Hall);
                                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos2,
                                                                                        new Vector3(0, 0, 0), size, true);
                                });

                                // This stage is recorded right after the centering request, and
                                // only when a WorldMapView was found. The dialog is destroyed
                                // either way.
                                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomPortalGui);
                            }



                            SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2007);
                        }, null, true, true);
                        // Play is called after CreateDialog has registered the callback for dialog
                        // 2007.
                        SingletonMonoBehaviour<DialogMananger>.instance.Play(2007);
                    });

                }

                break;
            // StepWorldMap has no setup in this method.
            case CreateRoomStep.StepWorldMap:
                {

                }

                break;
            case CreateRoomStep.StepCreate:
                {
                    SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomHallCreateRoom);

                    // A missing hall panel ends the guide rather than leaving the stage recorded
                    // with no highlight.
                    if (dailyPanel == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }

                    BasePanel comp = dailyPanel.GetComponent<BasePanel>();
                    if (comp != null)
                    {
                        // If the create-room button's screen rect cannot be resolved, the stage
                        // stays recorded but nothing is highlighted.
                        if (comp.GetWidgetScreenPos("HallBox/BtnBox/anchors/CreateRoomBtn", ref pos, ref size))
                        {
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                        new Vector3(0, 0, 0), size, true);
                        }
                    }
                }

                break;
            case CreateRoomStep.StepConfirm:
                {
                    SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomPopupCreate);
                    // The create-room popup is looked up by a literal path string instead of a
                    // UIPath constant.
                    GameObject setroomPanel = SingletonBehaviour<UIManager>.instance.GetExistPanel("UI/CreateRoomPanel");

                    if (setroomPanel == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }

                    BasePanel comp = setroomPanel.GetComponent<BasePanel>();
                    if (comp != null)
                    {
                        if (comp.GetWidgetScreenPos("root/Buttom/YesBtn", ref pos, ref size))
                        {
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                        new Vector3(0, 0, 0), size, true);
                        }
                    }
                }

                break;
            // Waiting-room step: point 0 is cleared behind a full-screen hollow area. The
            // highlight is placed later, by enterWaitingroom, once the waiting-room panel has been
            // added.
            case CreateRoomStep.StepWaitingRoom:
                Singleton<GuideProxy>.instance.DisableGuidePoint(0);
                Singleton<GuideProxy>.instance.TriggerGuideHollowAreaScreen(Vector3.zero, new Vector2(3333, 3333));

                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomWaitingroomTask);
                // The listener is registered through WeakAction. enterWaitingroom removes it after
                // the first matching panel, so it fires once per registration.
                WeakAction.Add<string>(SingletonBehaviour<UIManager>.instance.OnPanelAddAction, enterWaitingroom);

                break;
            case CreateRoomStep.StepClickMusic:
                {
                    SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomWaitingroomDonghuakaishi);
                    waitingroomPanel = SingletonBehaviour<UIManager>.instance.GetExistPanel(UIPath.WaitringRoomChangePanel);

                    if (waitingroomPanel == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }

                    setroomPanelComp = waitingroomPanel.GetComponent<BasePanel>();

                    if (setroomPanelComp != null)
                    {
                        // The target is the grid's child at index 1, the second entry of the music
                        // list.
                        GameObject go = setroomPanelComp.transform.Find("root/List/MusicSelect/GameObject/MusicScrollView/Grid").gameObject;
                        if (go != null)
                        {
                            var child = go.transform.GetChild(1);
                            if (child != null)
                            {
                                if (BasePanel.GetWidgetScreenPos(child, ref pos, ref size, null))
                                {
                                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                                new Vector3(0, 0, 0), size, true);
                                }
                            }
                        }
                    }
                }


                break;
            case CreateRoomStep.StepChangeWaitingroom:
                {
                    SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomWaitingroomFenfuheduihua);
                    waitingroomPanel = SingletonBehaviour<UIManager>.instance.GetExistPanel(UIPath.WaitringRoomChangePanel);

                    if (waitingroomPanel == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }

                    setroomPanelComp = waitingroomPanel.GetComponent<BasePanel>();

                    if (setroomPanelComp != null)
                    {
                        // The confirm button sits in the same WaitringRoomChangePanel used by
                        // StepClickMusic.
                        if (setroomPanelComp.GetWidgetScreenPos("root/btnAnchors/ButtomBtn/ComfirmBtn", ref pos, ref size))
                        {
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                        new Vector3(0, 0, 0), size, true);
                        }
                    }
                }

                break;
            // Start step: the task button in the waiting room's left menu is highlighted.
            // DailyActivePanel open data is then stored for the MaintaskGui guide.
            case CreateRoomStep.StepStart:
                {
                    SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomStart);

                    waitingroomPanel = SingletonBehaviour<UIManager>.instance.GetExistPanel(UIPath.WaitingRoomPanel);
                    if (waitingroomPanel == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }

                    setroomPanelComp = waitingroomPanel.GetComponent<BasePanel>();
                    if (setroomPanelComp != null)
                    {
                        if (setroomPanelComp.GetWidgetScreenPos("root/leftMenu/LeftMenuComp/TaskBtn", ref pos, ref size))
                        {
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                        new Vector3(0, 0, 0), size, true);
                        }
                    }

                    // This runs whenever the waiting-room panel exists, even if its BasePanel or
                    // the button lookup failed.
                    SetnextStepData(GuideType.MaintaskGui);
                }
                break;
            // Back step: the daily panel's close button is highlighted, and clicking it runs
            // nextStep to advance to the following step.
            case CreateRoomStep.back:
                {
                    SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomGotoSelectMaintask);

                    var dailyComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel, false);
                    if (dailyComp == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }

                    if (dailyComp.GetWidgetScreenPos("closebtn", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                    new Vector3(0, 0, 0), size, true);
                    }

                    // Each run of this step adds one subscription. nextStep removes one per click.
                    UIEventListener.Get(dailyComp.transform.Find("closebtn").gameObject).onClick += nextStep;

                }
                break;
            case CreateRoomStep.Finished:
                // Ends the guide.
                Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Called by the daily panel's completion event. The wait stage is recorded before the curType
    /// check, so it is written even when another guide is active.
    /// </summary>
    void ListenerNext(GameObject go)
    {
        SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.StageCreateRoomWatiForGonggao);

        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();

        if (Singleton<GuideProxy>.instance.curType == GuideType.CreateRoom)
        {
            DailyActivePanel dailyComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel, false);
            if (dailyComp == null)
            {
                Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                return;
            }

            // If the entry returned by getDataGameObjectById(0, 20200001) is missing, the method
            // returns without ending the guide, unlike the missing-panel case above.
            GameObject index = dailyComp.getDataGameObjectById(0, 20200001);
            if (index == null)
            {
                return;
            }

            GameObject obj = index.transform.FindChild("getBtn").gameObject;

            if (BasePanel.GetWidgetScreenPos(obj.transform, ref pos, ref size, null))
            {
                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                            new Vector3(0, 0, 0), size, true);
            }

            // Clicking the entry's getBtn advances the step through nextStep.
            UIEventListener.Get(obj).onClick += nextStep;
        }

    }

    /// <summary>
    /// Stores open data for DailyActiveProxy with tab 0 and an id equal to the guide type's integer
    /// value. For example, GuideType.MaintaskGui is stored as (int)GuideType.MaintaskGui.
    /// </summary>
    void SetnextStepData(GuideType type)
    {
        DailyActiveProxy.openDailyData data = new DailyActiveProxy.openDailyData();
        data.tabIndex = 0;
        data.id = (int)type;
        Singleton<DailyActiveProxy>.instance.SetOpenDailyData(data);
    }

    /// <summary>
    /// The click handler is removed before advancing, so the same button press advances only once.
    /// The shared step is incremented before Next(false) runs the following step.
    /// </summary>
    void nextStep(GameObject go)
    {
        UIEventListener.Get(go).onClick -= nextStep;

        Singleton<GuideProxy>.instance.step++;

        Singleton<GuideProxy>.instance.Next(false);
    }

    void enterWaitingroom(string path)
    {


        // Paths other than the waiting-room panel are ignored. The Contains check makes a call
        // arriving after removal do nothing, so the coroutine starts at most once per
        // registration.
        if (UIPath.WaitingRoomPanel != path || !SingletonBehaviour<UIManager>.instance.OnPanelAddAction.Contains(enterWaitingroom))
        {
            return;
        }

        WeakAction.Remove<string>(SingletonBehaviour<UIManager>.instance.OnPanelAddAction, enterWaitingroom);

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(DoGuideWaitingRoom());


    }

    /// <summary>
    /// WaitForSeconds(0) resumes on a later frame, so the panel lookup happens after the panel-add
    /// notification has finished. If the panel is gone by then, the coroutine ends without a
    /// highlight and without resetting curType.
    /// </summary>
    IEnumerator DoGuideWaitingRoom()
    {
        yield return new WaitForSeconds(0.0f);

        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();

        GameObject waitingroom = SingletonBehaviour<UIManager>.instance.GetExistPanel(UIPath.WaitingRoomPanel);
        if (waitingroom == null)
        {
            yield break;
        }

        BasePanel setroomPanelComp = waitingroom.GetComponent<BasePanel>();
        if (setroomPanelComp != null)
        {
            if (setroomPanelComp.GetWidgetScreenPos("root/RightBottom/RoomSettingBtn", ref pos, ref size))
            {
                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                            new Vector3(0, 0, 0), size, true);
            }
        }
    }
}
