/*
 * Runs the settings tutorial over GameGuide. Only s1, s2, s5 and s8 have setup; any other step
 * falls to default and does nothing. s1 highlights the world-map menu button, s2 highlights the
 * Setting entry and advances on click, s5 plays dialog 2014, and s8 sends a task action, sets a
 * flag and ends the guide. atuoStep is not read.
 */
using RALSAVO;
using UnityEngine;

public class GameSetGuide : IGuideImpl
{
    public GameSetGuide() { }
    public void Next2(ref int step, bool atuoStep)
    {
        Vector3 pos = new Vector3();
        Vector2 size = new Vector2();
        switch ((GameGuide)step)
        {
            case GameGuide.s1:
                // The world map is shown with everything closed before the menu button is looked
                // up. A missing WorldMapPanel ends the guide.
                Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
                {
                    var hallPanelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel, false);
                    if (hallPanelComp == null)
                    {
                        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                        return;
                    }
                    if (hallPanelComp.GetWidgetScreenPos("UI/Btns1/panel/MenuBtn", ref pos, ref size))
                    {
                        Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                    new Vector3(0, 0, 0), size, true);
                    }
                });
                break;
            case GameGuide.s2:
                // The panel registered under RightMenuPanel is fetched as a LeftMenuPanel
                // component. A missing panel ends the guide.
                var rightMenu = SingletonBehaviour<UIManager>.instance.GetPanelComp<LeftMenuPanel>(UIPath.RightMenuPanel);
                if (rightMenu == null)
                {
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                    return;
                }

                if (rightMenu.GetWidgetScreenPos("root/box1/List/Item6/Setting", ref pos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos,
                                                                new Vector3(0, 0, 0), size, true);
                }

                // Clicking Setting runs nextStep. The handler is added each time s2 runs.
                UIEventListener.Get(rightMenu.transform.Find("root/box1/List/Item6/Setting").gameObject).onClick += nextStep;
                break;
            case GameGuide.s5:
                {
                    SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2014, () =>
                    {
                        // At dialog index 3 the step is incremented and Next is called before the
                        // dialog is destroyed. At any other index the dialog advances instead.
                        if (SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 3)
                        {
                            Singleton<GuideProxy>.instance.step++;
                            Singleton<GuideProxy>.instance.Next();
                            SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2014);
                        }
                        else
                        {
                            SingletonMonoBehaviour<DialogMananger>.instance.Next();
                        }
                    }, null, true, true);
                    SingletonMonoBehaviour<DialogMananger>.instance.Play(2014);
                }
                break;
            case GameGuide.s8:
                {
                    // Sends MDI_GAMECONFIG with argument 5000, records EGDF_GUIDE_TOUCH_SETTING,
                    // then ends the guide.
                    Singleton<MissionProxy>.instance.sendTaskAction(RALSAVO.PlayerActionDef.MDI_GAMECONFIG, 5000);
                    SingletonMonoBehaviour<RoleManager>.instance.AddDataFlag(GameDataFlag.EGDF_GUIDE_TOUCH_SETTING);
                    Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The handler is removed before advancing, so one click moves the shared step forward once. It
    /// then calls Next with no argument.
    /// </summary>
    public void nextStep(GameObject go)
    {
        UIEventListener.Get(go).onClick -= nextStep;

        Singleton<GuideProxy>.instance.step++;

        Singleton<GuideProxy>.instance.Next();
    }
}
