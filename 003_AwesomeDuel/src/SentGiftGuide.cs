/*
 * Three-step friend guide. Step s1 goes to the world map and points at the friend button, s2
 * points at the friend tab and advances when it is clicked, and s3 ends the guide by clearing
 * GuideProxy.curType.
 */
using UnityEngine;

public class SentGiftGuide : IGuideImpl
{
    public SentGiftGuide()
    {
    }

    public void Next2(ref int step, bool atuoStep)
    {
        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();
        FriendGuide tStep = (FriendGuide)step;

        if (tStep == FriendGuide.s1)
        {
            Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
            {
                WorldMapPanel worldMapPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);
                
                // The pointer appears only if this path resolves and fills pos and size.
                if (worldMapPanel.GetWidgetScreenPos("UI/LeftMenuComp/LeftMenuComp/FriendBtn", ref pos, ref size))
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(), size);
            });
        }
        else if (tStep == FriendGuide.s2)
        {
            // Needs FriendPanel to be open, because its result is used without a null check.
            FriendPanel friend = SingletonBehaviour<UIManager>.instance.GetPanelComp<FriendPanel>(UIPath.FriendPanel);

            if (friend.GetWidgetScreenPos("root/tab/friendTab", ref pos, ref size))
                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(), size);

            // Hooked even if the position lookup failed. The tab path must exist under the panel's
            // transform.
            UIEventListener.Get(friend.transform.Find("root/tab/friendTab").gameObject).onClick += nextStep;
        }
        else if (tStep == FriendGuide.s3)
        {
            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
        }
    }

    public void nextStep(GameObject go)
    {
        // Removes the handler before advancing so that one click moves only one step. It then
        // increments GuideProxy.step and calls Next.
        UIEventListener.Get(go).onClick -= nextStep;
        Singleton<GuideProxy>.instance.step++;
        Singleton<GuideProxy>.instance.Next();
    }

}
