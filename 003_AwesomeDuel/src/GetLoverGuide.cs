/*
 * Runs a five-step tutorial that leads the player from the world map's menu button, through the
 * personal info panel, to the confession button in the lover section. Next2 is called with the
 * current step. Each step looks up the open panel, turns a widget path into a screen position and
 * size, and asks GuideProxy to draw a pointer frame there. In the middle steps, a click handler on
 * the framed widget raises GuideProxy's step and calls Next again, so the chain only moves on when
 * the player clicks the highlighted button.
 */
using UnityEngine;

public class GetLoverGuide : IGuideImpl
{
    public GetLoverGuide()
    {
    }

    public void Next2(ref int step, bool atuoStep)
    {
        Vector3 kScreenPos;
        // Both are filled by GetWidgetScreenPos through ref. When it returns false, no frame is
        // drawn, but the click handler in that case is still attached.
        Vector2 size; // 控制框size
        size = new Vector2();
        kScreenPos = new Vector3();
        // Values outside the listed steps match no case and do nothing.
        switch ((LoverGuide)step)
        {
            case LoverGuide.s1:     //主城显示菜单按钮
                // The widget lookup runs in this callback, after the world map is shown and the
                // other panels are closed.
                Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() => {
                    
                    var wPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);
                    if (wPanel.GetWidgetScreenPos("UI/Btns1/panel/MenuBtn", ref kScreenPos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size, true);
                    }
                });
                break;
            case LoverGuide.s2:     //点击菜单按钮；框住“个人信息”按钮
                var leftPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<LeftMenuPanel>(UIPath.RightMenuPanel);
                if (leftPanel.GetWidgetScreenPos("root/box1/List/Item/MyInfoBtn", ref kScreenPos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size, true);
                }
                UIEventListener.Get(leftPanel.transform.Find("root/box1/List/Item/MyInfoBtn").gameObject).onClick += nextStep;
                break;
            case LoverGuide.s3:     //点击“个人信息”按钮；框住“情感中心”按钮
                var roleInfoPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);
                if (roleInfoPanel.GetWidgetScreenPos("InfoPanel/root/Menu/List/Lover", ref kScreenPos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size, true);
                }
                UIEventListener.Get(roleInfoPanel.transform.Find("InfoPanel/root/Menu/List/Lover").gameObject).onClick += nextStep;
                break;
            case LoverGuide.s4:     //点击“情感中心”；引导表白
                var beichengInfoPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);
                if (beichengInfoPanel.GetWidgetScreenPos("InfoPanel/root/lover/RoleLoverInfoPanel/viewStack/blank/btn (1)/ConfessionBtn", ref kScreenPos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, kScreenPos, new Vector3(0, 0, 0), size, true);
                }
                UIEventListener.Get(beichengInfoPanel.transform.Find("InfoPanel/root/lover/RoleLoverInfoPanel/viewStack/blank/btn (1)/ConfessionBtn").gameObject).onClick += nextStep;
                break;
            case LoverGuide.s5:
                Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                break;
        }
    }

    //上一步点击下一步
    public void nextStep(GameObject go)
    {
        // The handler is removed first so that a later click on the same button does not raise the
        // step a second time.
        UIEventListener.Get(go).onClick -= nextStep;
        Singleton<GuideProxy>.instance.step += 1;
        Singleton<GuideProxy>.instance.Next(true);
    }
}
