/*
 * Walks the player through buying avatars. It centres the world map on the store and then points
 * at the first four slots of the clothing list. After that it points at the store's settle widget
 * and at the pay panel's buy button, and then ends the guide. Unlike the other guides here, every
 * call increments step before the switch, whatever atuoStep is. The store panel is fetched first
 * with an extra true argument, and a null result returns before step is touched.
 */
using RALSAVO;
using UnityEngine;

public class BuyAvatarGuide : IGuideImpl
{
    public void Next2(ref int step, bool atuoStep)
    {
        // Every step depends on this panel, including the Shop step, which otherwise uses only the
        // world map view.
        var storepanel = UIManager.instance.GetPanelComp<StorePanel>(UIPath.StorePanel, true);
        if (storepanel == null)
            return;

        Vector2 size = default;
        Vector3 kScreenPos = new Vector3();

        //1 Click The Store
        //2 Click The Avatar Label   

        //3 Fitter The Last Avatar
        //4 Click The Floorest Avatar
        //5 Click The ShowPay
        //6 Click the Pay Button

        ++step;
        // step is a ref parameter, so this unconditional increment is kept by the caller on every
        // call that gets past the store panel check.
        switch ((BuyAvatarStep)step)
        {
            case BuyAvatarStep.Shop:
                {
                    var worldmapview = RalsavoSceneManager.instance.GetGameSceneComponet<WorldMapView>();
                    if (worldmapview != null)
                    {
                        // A pointer at index -1 with zero position and a 1x1 size is triggered
                        // before the camera moves; the real pointer is set in the callback once
                        // the store building is centred.
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(-1, Vector3.zero, Vector3.zero, new Vector2(1, 1));
                        worldmapview.CenterTheBuild(WorldMapView.BuildingType.Store, () => {
                            // A building has no widget size to read, so a fixed 240x240 size is
                            // used, and the position comes from the building's dummy screen point.
                            size = new Vector2(240, 240);
                            var dummyScreenPos = worldmapview.GetBuildingIDDummyScreenPos(WorldMapView.BuildingType.Store);
                            Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, dummyScreenPos, new Vector3(0, 0, 0), size);
                        });
                    }
                    break;
                }
            case BuyAvatarStep.Avatar1:
                {
                    // The filter is reset to All, the avatars are re-sorted and the Cloth group is
                    // selected on both the panel and the proxy before slot 0 is read, so the slots
                    // pointed at follow from this listing.
                    Singleton<StoreProxy>.instance.filterType = ItemFilterType.All;
                    Singleton<StoreProxy>.instance.UpdateStoreAvatarSort();
                    storepanel.SelectTopType(StoreGroupType.Cloth);
                    Singleton<StoreProxy>.instance.GroupTypeChanged(StoreGroupType.Cloth);
                    if (storepanel.GetWidgetScreenPos("store/goods/bg/list/grid/" + 0, ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case BuyAvatarStep.Avatar2:
                {
                    if (storepanel.GetWidgetScreenPos("store/goods/bg/list/grid/" + 1, ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case BuyAvatarStep.Avatar3:
                {
                    if (storepanel.GetWidgetScreenPos("store/goods/bg/list/grid/" + 2, ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case BuyAvatarStep.Avatar4:
                {
                    if (storepanel.GetWidgetScreenPos("store/goods/bg/list/grid/" + 3, ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size);
                    }
                }
                break;
            case BuyAvatarStep.ShowPayPanel:
                {
                    if (storepanel.GetWidgetScreenPos("store/settle/", ref kScreenPos, ref size))
                    {
                        // This step and the Pay step pass (0, 0, 90) as the third pointer
                        // argument, where the other steps pass zero.
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 90), size);
                    }
                }
                break;
            case BuyAvatarStep.Pay:
                {
                    //界面跳转
                    var paypanel = UIManager.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel, true);
                    if (paypanel == null)
                        return;

                    if (paypanel.GetWidgetScreenPos("root/bottom/buy/", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 90), size);
                    }
                }
                break;
            case BuyAvatarStep.Finished:
                {
                    // Clearing curType ends the guide.
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                }
                break;
            default:
                return;
        }
    }


}
