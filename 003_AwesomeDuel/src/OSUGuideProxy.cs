/*
 * Drives the panel for the OSU key guide. ShowOSUGuidePanel loads it with the player's name and
 * role ID and preloads three effects. LoadOSUKeyFormScreenPos places a key once the panel is ready
 * and saves the caller's three callbacks in fields. The panel's perfect, complete and combo events
 * reach those callbacks through private relays. Each load overwrites the callbacks, so only the
 * latest caller's are used. CompleteKey clears the guide type, forwards the result and removes the
 * key; Over removes all keys and closes the panel.
 */
using System;
using System.Collections;
using UnityEngine;

public class OSUGuideProxy : Singleton<OSUGuideProxy>
{
    public OSUGuideProxy()
    {
        RegisterEvent();
    }

    private void RegisterEvent()
    {
        OSUGuidePanel.Action_Test += Test;
    }

    public void ShowOSUGuidePanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.OSUGuidePanel, (go) => 
        {
            OSUGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OSUGuidePanel>(UIPath.OSUGuidePanel);
            string strName = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick;
            panel.m_Role.SetRoleInfo(strName, SingletonMonoBehaviour<RoleManager>.instance.RoleId);
            SingletonMonoBehaviour<EffectManager>.instance.PreLoadEffect(3);
            SingletonMonoBehaviour<EffectManager>.instance.PreLoadEffect(4);
            SingletonMonoBehaviour<EffectManager>.instance.PreLoadEffect(5);
        });
    }

    public void ExitOSUGuidePanel()
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.OSUGuidePanel);
    }

    Action<int> m_PerfectAction;
    Action<int, int> m_CompleteKeyAction;
    Action<int> m_ActionCombo;
    //加载按键特效
    public void LoadOSUKeyFormScreenPos(int index, OSUGuideKeyType eType, Vector3 screenPos, bool guide, bool step, Action<int> perfectAction, Action<int, int> completeKeyAction, Action<int> comboAction)
    {
        // Everything runs inside the async callback, so the callbacks are replaced only after the
        // panel exists.
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.OSUGuidePanel, (go) =>
            {
                OSUGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OSUGuidePanel>(UIPath.OSUGuidePanel);
                if (panel == null)
                {
                    return;
                }
                Hashtable hash = new Hashtable();
                if (eType == OSUGuideKeyType.Drag)
                {
                    // Drag keys get a drag angle of 0.
                    hash["dragdeg"] = 0f;
                }
                hash["guide"] = guide;
                panel.LoadOSUKey(index, eType, hash, screenPos, PerfectPoint, CompleteKey, ComboNum);
                m_PerfectAction = perfectAction;
                m_CompleteKeyAction = completeKeyAction;
                m_ActionCombo = comboAction;
                // When step is set, the new key is stepped at once.
                if(step)
                    panel.StepOsuKey(index);
            });
    }

    public void StepOsuKey(int index)
    {
    }

    private void PerfectPoint(int index)
    {
        if (m_PerfectAction != null)
        {
            m_PerfectAction(index);
        }
    }

    private void CompleteKey(int index, int result)
    {
        // Cleared before the caller's callback, so the callback sees no active guide type.
        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
        if (m_CompleteKeyAction != null)
        {
            m_CompleteKeyAction(index, result);
        }
        OSUGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OSUGuidePanel>(UIPath.OSUGuidePanel);
        if (panel != null)
        {
            panel.DestroyOSUKey(index);
        }
    }

    private void ComboNum(int comboNum)
    {
        if (m_ActionCombo != null)
        {
            m_ActionCombo(comboNum);
        }
    }

    /// <summary>
    /// SetScore, SetRoleActive and SetComboNum do nothing when the panel is not loaded.
    /// </summary>
    public void SetScore(int score)
    {
        OSUGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OSUGuidePanel>(UIPath.OSUGuidePanel);
        if (panel == null)
        {
            return;
        }
        panel.m_Role.SetScore(score.ToString());
    }

    public void SetRoleActive(bool active)
    {
        OSUGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OSUGuidePanel>(UIPath.OSUGuidePanel);
        if (panel == null)
        {
            return;
        }
        panel.SetRoleActive(active);
    }

    public void Over()
    {
        OSUGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OSUGuidePanel>(UIPath.OSUGuidePanel);
        if (panel != null)
        {
            panel.DestroyAllKey();
        }
        ExitOSUGuidePanel();
    }

    public void Test()
    {
        // Places key 0 at a random screen position with a random type, with guide on and no
        // callbacks.
        var screenPos = new Vector3(Util.Random(0, 1136), Util.Random(0, 640), 0);
        OSUGuideKeyType eType = (OSUGuideKeyType)Util.Random(0, 5);
        LoadOSUKeyFormScreenPos(0, eType, screenPos, true, false, null, null, null);
    }

    public void SetComboNum(int comboNum)
    {
        OSUGuidePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<OSUGuidePanel>(UIPath.OSUGuidePanel);
        if (panel != null)
        {
            panel.SetCombo(comboNum);
        }
    }
}
