/*
 * Runs the friend tutorial over FriendGuide. s1 returns to the world map and highlights the friend
 * button. s2 highlights AddFriend on the friend panel and advances when it is clicked. s3 ends the
 * guide. atuoStep is not read.
 */
using UnityEngine;

public class GetFriendGuide : IGuideImpl
{
    public GetFriendGuide() { }
    public void Next2(ref int step, bool atuoStep)
    {
        Vector3 pos = new Vector3();
        Vector2 size = new Vector2();
        switch ((FriendGuide)step)
        {
            case FriendGuide.s1:
                Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
                {
                    var hallPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);
                    if (hallPanel.GetWidgetScreenPos("UI/LeftMenuComp/LeftMenuComp/FriendBtn", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                    new Vector3(0, 0, 0), size, true);
                    }
                });
                break;
            case FriendGuide.s2:
                var newfriendpanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<FriendPanel>(UIPath.FriendPanel);

                if (newfriendpanel.GetWidgetScreenPos("root/btn/AddFriend", ref pos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                new Vector3(0, 0, 0), size, true);
                }
                // Clicking AddFriend runs nextStep. A subscription is added each time s2 runs.
                UIEventListener.Get(newfriendpanel.transform.Find("root/btn/AddFriend").gameObject).onClick += nextStep;
                break;
            case FriendGuide.s3:
                Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The handler is removed first, so a single click increments the shared step once before Next
    /// runs s3.
    /// </summary>
    public void nextStep(GameObject go)
    {
        UIEventListener.Get(go).onClick -= nextStep;

        Singleton<GuideProxy>.instance.step++;

        Singleton<GuideProxy>.instance.Next();
    }
}
