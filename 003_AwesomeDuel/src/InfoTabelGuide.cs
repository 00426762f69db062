/*
 * Four-step guide to the player's role info. Step s1 points at the world-map menu button, s2
 * points at the info button in the menu, s3 points at the label list in the role info panel, and
 * s4 ends the guide and reports an attribute-panel action. Steps advance through GuideProxy.step,
 * and s2 advances it through nextStep on click.
 */
using UnityEngine;

//我自己角色信息引导
public class InfoTabelGuide : IGuideImpl
{
    public InfoTabelGuide()
    {
    }

    public void Next2(ref int step, bool atuoStep)
    {
        Vector2 size = new Vector2();
        Vector3 pos = new Vector3();
        InfoGuide tStep = (InfoGuide)step;

        if (tStep == InfoGuide.s1)
        {
            Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
            {
                WorldMapPanel worldMapPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);
                
                if (worldMapPanel.GetWidgetScreenPos("UI/Btns1/panel/MenuBtn", ref pos, ref size))
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(), size);
            });
        }
        else if (tStep == InfoGuide.s2)
        {
            // Looked up as LeftMenuPanel under UIPath.RightMenuPanel. This step needs that panel
            // to be open, because the result is used without a null check.
            LeftMenuPanel menu = SingletonBehaviour<UIManager>.instance.GetPanelComp<LeftMenuPanel>(UIPath.RightMenuPanel);

            if (menu.GetWidgetScreenPos("root/box1/List/Item/MyInfoBtn", ref pos, ref size))
                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(), size);

            // Subscribed even if the position lookup failed. The button path must exist under the
            // menu's transform.
            UIEventListener.Get(menu.transform.Find("root/box1/List/Item/MyInfoBtn").gameObject).onClick += nextStep;
        }
        else if (tStep == InfoGuide.s3)
        {

            // Needs MyRoleInfoPanel to be open, because its result is used without a null check.
            MyRoleInfoPanel role = SingletonBehaviour<UIManager>.instance.GetPanelComp<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);

            if (role.GetWidgetScreenPos("InfoPanel/root/info/BaseRoleInfoPanel/labelInfo/GameObject/labelViewGrid/labelRender", ref pos, ref size))
                Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(), size);
        }
        else if (tStep == InfoGuide.s4)
        {
            // Ends the guide before sending the task action with
            // PlayerActionDef.OPEN_ATTRIBUTE_PANEL and 5000.
            Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;

            Singleton<MissionProxy>.instance.sendTaskAction(RALSAVO.PlayerActionDef.OPEN_ATTRIBUTE_PANEL, 5000);
        }
    }

    public void nextStep(GameObject go)
    {
        // Removing the handler before advancing keeps a second click from skipping a step.
        // Incrementing the step before Next makes the guide resume at the following step.
        UIEventListener.Get(go).onClick -= nextStep;
        Singleton<GuideProxy>.instance.step++;
        Singleton<GuideProxy>.instance.Next();
    }
}
