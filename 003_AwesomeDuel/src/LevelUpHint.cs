/*
 * Hint that opens the level-up prefab through UIManager.AddPanelAsync with an empty load callback,
 * and does not call HintProxy.ShowNext itself.
 */
using RALSAVO;
using System;
using UnityEngine;

public class LevelUpHint : HintBase
{
    public Action<string, int> m_ShowCallback = null;

    public LevelUpHint()
    {
    }
    public override void Show()
    {
        ShowLevelPanel(vo, m_eHintType);
    }
    public void ShowLevelPanel(GameUIStack notic, NoticType TYPE)
    {       
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.LevelUp_prefabName, go => {
            
		});
    }
}
