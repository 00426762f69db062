/*
 * Opens the sign-in panel through SignInProxy. If the role's guide point is TAKE_FIRST_PAY_GIFT,
 * it then moves the point on to ENTER_MISSION2.
 */
using UnityEngine;
using RALSAVO;

public class SignHint : HintBase
{
    public System.Action<string, int> m_ShowCallback = null;
    public SignHint()
    {
    }
    public override void Show()
    {
        ShowSignPanel(vo, m_eHintType);
    }
    public void ShowSignPanel(GameUIStack notic, NoticType TYPE)
    {
        Singleton<SignInProxy>.instance.ShowSignInPanel();
        // The check runs after the panel request, and any other guide point is left unchanged.
        if (SingletonMonoBehaviour<RoleManager>.instance.guidePoint == GuideStage.TAKE_FIRST_PAY_GIFT)
        {
            SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.ENTER_MISSION2, true);
        }
    }

    public override bool IsShow()
    {
        // True only on the world map and only while MissionCreator.IsOn() is false.
        return !SingletonMonoBehaviour<MissionCreator>.instance.IsOn() && SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap;
    }
}
