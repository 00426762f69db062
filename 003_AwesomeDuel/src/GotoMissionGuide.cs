/*
 * Guides the player from the world map to the adventure building, then across the first three
 * stages in the mission lobby. Next2 takes the current step and frames one on-screen target for it
 * through GuideProxy. No click handlers are attached here, so nothing in this class raises the
 * step or moves to the next one.
 */
using UnityEngine;

public class GotoMissionGuide : IGuideImpl
{
    public GotoMissionGuide()
    {
    }
    public void Next2(ref int step, bool atuoStep)
    {
        var size = new Vector2();
        var screenPos = new Vector3();
        // Stays null until a lobby step fetches the panel. If the panel is missing or the widget
        // path does not resolve, that step shows no frame.
        BasePanel panelComp = null;
        switch ((GotoMissionStep)step)
        {
            //打开飞空艇；框住“冒险”图标
            case GotoMissionStep.StepNull:
                Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
                {
                    var lWorldMapView = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>();
                    if (lWorldMapView != null)
                    {
                        // A -1 target with zero position and a 1x1 size is sent while the camera
                        // centres the adventure building. The real frame is only drawn later, in
                        // the completion callback.
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(-1, Vector3.zero, Vector3.zero, new Vector2(1, 1), true);
                        lWorldMapView.CenterTheBuild(WorldMapView.BuildingType.Adventure, () => 
                        {
                            // A fixed 240x240 frame is placed around the building's dummy screen
                            // position, since no UI widget supplies a size for it.
                            size = new Vector2(240, 240);
                            var lAdventure = lWorldMapView.GetBuildingIDDummyScreenPos(WorldMapView.BuildingType.Adventure);
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, lAdventure, new Vector3(0, 0, 0), size, true);
                        });
                    }
                });
                break;
            //点击冒险；框住第一个任务
            case GotoMissionStep.StepFirstMeet:
                panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<BasePanel>(UIPath.MissionLobbyPanel);
                if (panelComp != null && panelComp.GetWidgetScreenPos("root/list/stages/1", ref screenPos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, screenPos, new Vector3(0, 0, 0), size, true);
                }
                break;
            //点击第一个任务；框住第二个任务
            case GotoMissionStep.StepCrystalShoe:
                panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<BasePanel>(UIPath.MissionLobbyPanel);
                if (panelComp != null && panelComp.GetWidgetScreenPos("root/list/stages/2", ref screenPos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, screenPos, new Vector3(0, 0, 0), size, true);
                }
                break;
            //点击第二个任务；框住第三个任务
            case GotoMissionStep.StepNewAdvanture:
                panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<BasePanel>(UIPath.MissionLobbyPanel);
                if (panelComp != null && panelComp.GetWidgetScreenPos("root/list/stages/3", ref screenPos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, screenPos, new Vector3(0, 0, 0), size, true);
                }
                break;
        }
    }

}
