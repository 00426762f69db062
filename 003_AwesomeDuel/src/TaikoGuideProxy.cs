/*
 * Drives the taiko guide panel. It opens the panel with the player's nick and role id, toggles its
 * content, shows a score, and starts guided key prompts. startGuide keeps the caller's callback in
 * m_CompleteKeyAction and hands CompleteKey to the panel, which calls it when a key finishes.
 */
using UnityEngine;
using System;
using RALSAVO;

public class TaikoGuideProxy : Singleton<TaikoGuideProxy>
{
    /// <summary>
    /// Holds only the latest caller's callback; each startGuide call replaces it.
    /// </summary>
    System.Action<int, int> m_CompleteKeyAction;
    public TaikoGuideProxy()
    {
        RegisterEvent();
    }
    void RegisterEvent()
    { }

    public void ShowTaikoGuidePanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.TaikoGuidePanel, (go) =>
        {
            TaikoGuidePanel panel = go.GetComponent<TaikoGuidePanel>();
            string name = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick;
            panel.m_Role.SetRoleInfo(name, SingletonMonoBehaviour<RoleManager>.instance.RoleId);
        });
    }

    public void SetContentRootActive(bool active)
    {
        // The change is applied in the start callback, so it waits until the panel has started.
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.TaikoGuidePanel, (go) =>
        {
            TaikoGuidePanel panel = go.GetComponent<TaikoGuidePanel>();
            panel.SetContentRootActive(active);
        });      
    }

    public void SetScore(int score)
    {
        // The score is set only when the panel is already open; otherwise the call does nothing.
        TaikoGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<TaikoGuidePanel>(UIPath.TaikoGuidePanel);
        if (panel == null)
        {
            return;
        }
        panel.m_Role.SetScore(score.ToString());
    }

    public void ExitTaikoGuidePanel()
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.TaikoGuidePanel);
    }

    /// <summary>
    /// The caller's callback is stored; the panel reports each key's index and result through
    /// CompleteKey, which then calls it. The panel must already be open.
    /// </summary>
    public void startGuide(int index, int keyType, int keyLong,bool guide, System.Action<int, int> completeKeyAction)
    {
        TaikoGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<TaikoGuidePanel>(UIPath.TaikoGuidePanel);
        m_CompleteKeyAction = completeKeyAction;
        panel.LoadKey(index,keyType,keyLong,guide,CompleteKey);
    }

    private void CompleteKey(int index,int result)
    {
        // The guide type is reset to TypeNull before the caller's callback runs.
        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
        if (m_CompleteKeyAction != null)
            m_CompleteKeyAction(index, result);
    }
}
