/*
 * When shown, asks ActiveHappy7DayProxy to open its panel. Show forwards vo and the hint type to
 * ShowHappy7DayPanel, which hands the work to the proxy.
 */
using UnityEngine;
using System;

public class Happy7DayHint : HintBase
{
    public Action<string, int> m_ShowCallback = null;
    public Happy7DayHint()
    {
    }
    public override void Show()
    {
        ShowHappy7DayPanel(vo, m_eHintType);
    }
    public void ShowHappy7DayPanel(GameUIStack notic, NoticType TYPE)
    {
        Singleton<ActiveHappy7DayProxy>.instance.ShowPanel();
    }

    public override bool IsShow()
    {
        // True only on the world map and only while MissionCreator.IsOn() is false.
        return !SingletonMonoBehaviour<MissionCreator>.instance.IsOn() && SingletonBehaviour<GameManager>.instance.state == GameState.WorldMap;
    }

}
