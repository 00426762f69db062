/*
 * Opens the unlock panel asynchronously. Once it has loaded, the callback finds the UnLock
 * component and hands it info and the hint type.
 */
using RALSAVO;
using System;

public class UnLockHint : HintBase
{
    public Action<string, int> m_ShowCallback = null;
    /// <summary>
    /// Must be assigned before Show, because it is passed straight to SetInfo.
    /// </summary>
    public UnLockListVo info;

    public UnLockHint()
    {
    }
    public override void Show()
    {
        ShowUnLockPanel(vo, m_eHintType);
        
    }
    public void ShowUnLockPanel(GameUIStack notic, NoticType TYPE)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.UnLock_prefabName, o =>
        {
            // Fetched inside the load callback, where the panel is expected to exist.
            UnLock messageBox = SingletonBehaviour<UIManager>.instance.GetPanelComp<UnLock>(UIPath.UnLock_prefabName);
            messageBox.SetInfo(info, m_eHintType);
        });       
    }
}
