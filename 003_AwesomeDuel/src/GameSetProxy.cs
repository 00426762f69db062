/*
 * Singleton that opens the game settings panels and manages the hit-point offset, stored as a
 * string under "SetKeyPointOff" through Util. The constructor hooks the beat-point action of
 * GameSetNewPanel to open SetKeyPointPanel seeded with the saved offset. It also hooks that
 * panel's exit to save the new offset and refresh the label on the new settings panel.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using RALSAVO;

public class GameSetProxy : Singleton<GameSetProxy>
{
    GameSetPanel panel;
    GameSetNewPanel panelnew;
    public GameSetProxy()
    {
        GameSetNewPanel.Action_GameBeatPointSet += GameBeatPointSet;
        SetKeyPointPanel.Action_Exit += Action_SetKeyPointExit;
    }
    public void ShowPanel()
    {
        // The panel reference is cached once it has loaded, so later calls do nothing while it is
        // non-null.
        if (panel == null)
        {
            UIManager.instance.AddPanelAsync(UIPath.GameSet_prefabName, (go) =>
            {
                panel = UIManager.instance.GetPanelComp<GameSetPanel>(UIPath.GameSet_prefabName, false);
                panel.InitView();
            });
        }
    }

    public void ShowNewGameSetPanel()
    {
        if (panelnew == null)
        {
            UIManager.instance.AddPanelStartAsync(UIPath.GameSetNewPanel, (go) =>
            {
                panelnew = UIManager.instance.GetPanelComp<GameSetNewPanel>(UIPath.GameSetNewPanel, false);
                panelnew.InitView();
                SetKeyPointLabel();
            });
        }
    }
    private void GameBeatPointSet()
    {
        UIManager.instance.AddPanelStartAsync<SetKeyPointPanel>(UIPath.SetKeyPointPanel, (panel) =>
        {
            float delayOff = GetKeyOffPoint();
            panel.SetDelayOff(delayOff);
        });
    }
    public void SetKeyPointLabel()
    {
        // Looks the panel up again instead of using the cached field, so the label is set only
        // when the panel exists.
        panelnew = UIManager.instance.GetPanelComp<GameSetNewPanel>(UIPath.GameSetNewPanel, false);
        if (panelnew != null)
        {
            float delayOff = GetKeyOffPoint();
            // Example: 0.05 gives "+0.05" followed by the localized word for seconds, and -0.1
            // gives "-0.10"; zero also gets a plus sign.
            var str = string.Format("{0}{1:F2}{2}", delayOff >= 0 ? "+" : string.Empty, delayOff, Singleton<StringTableReader>.instance.GetItem("Second"));
            panelnew.Setlbltime(str);
        }
    }
    private void Action_SetKeyPointExit(float delayOff)
    {
        // Saved with float.ToString and parsed back by GetKeyOffPoint.
        Util.SetString("SetKeyPointOff", delayOff.ToString());
        SetKeyPointLabel();
    }
    /// <summary>
    /// 获取游戏打击点偏移量
    /// </summary>
    public float GetKeyOffPoint()
    {
        float ret = 0f;
        // A missing or unparsable value leaves ret at 0.
        float.TryParse(Util.GetString("SetKeyPointOff"), out ret);
        return ret;
    }
}
