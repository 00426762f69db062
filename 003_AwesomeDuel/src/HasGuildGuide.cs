/*
 * Guide step that returns to the world map with all panels closed, centres the view on the guild
 * building, and points the guide at it. Only step Toggle1 triggers this.
 */
using UnityEngine;

//在领地点击公会图标的引导
public class HasGuildGuide : IGuideImpl
{
    public HasGuildGuide()
    {
    }

    public void Next2(ref int step, bool atuoStep)
    {
        HasGuildStep tStep = (HasGuildStep)step;

        if (tStep == HasGuildStep.Toggle1)
        {
            // WaitForGuildButtonPos runs as the callback once GuideProxy has reached the world
            // map.
            Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(WaitForGuildButtonPos);
        }
    }

    private void WaitForGuildButtonPos()
    {
        Vector2 size = new Vector2();

        WorldMapView worldMapView = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>();
        // If the world map view component is missing, no pointer is shown at all.
        if (worldMapView != null)
        {
            // Called with index -1, zero positions and a 1x1 size before centring starts.
            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(-1, Vector3.zero, Vector3.zero, new Vector2(1, 1));

            worldMapView.CenterTheBuild(WorldMapView.BuildingType.Guild, () =>
                {
                    // The real pointer is 240x240, and its screen position is read only inside
                    // CenterTheBuild's callback.
                    size = new Vector2(240, 240);
                    Vector3 pos = worldMapView.GetBuildingIDDummyScreenPos(WorldMapView.BuildingType.Guild);

                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0, 0, 0), size);
                }
            );
        }
    }
}
