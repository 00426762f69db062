/*
 * When shown, asks VipPayProxy to open the first-pay panel. Show forwards vo and the hint type to
 * ShowFirstPayPanel, which hands the work to the proxy.
 */
using UnityEngine;
using System;

public class FirstPayHint : HintBase
{
    public Action<string, int> m_ShowCallback = null;
    public FirstPayHint()
    {
    }
    public override void Show()
    {
        ShowFirstPayPanel(vo, m_eHintType);
    }
    public void ShowFirstPayPanel(GameUIStack notic, NoticType TYPE)
    {
        Singleton<VipPayProxy>.instance.ShowFirstPayPanel();
    }

    public override bool IsShow()
    {
        // True only on the world map and only while MissionCreator.IsOn() is false.
        return !SingletonMonoBehaviour<MissionCreator>.instance.IsOn() && SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap;
    }

}
