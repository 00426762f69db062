using System;
using UnityEngine;
using alvatro;

/// <summary>
/// Plays the story dialogs of the guides: one DialogPanel at a time, driven by the dialog's Lua
/// script game/dialog/s{id:D4} (its Init, Play and Next functions show the lines). The panel's OK
/// button calls the ok handler given to CreateDialog, which moves on with Next or ends the dialog
/// with DestroyDialog; with no ok handler OK just moves on. GetIndex is the line on show.
/// </summary>
public class DialogMananger : SingletonMonoBehaviour<DialogMananger>
{
    LuaComponet lua;

    int dialogID = -1;
    int mIndex = 0;
    Action mOK;
    Action mCancel;
    bool mCanSkip;
    bool mPlayPending;
    Action mStarted;

    public GameObject CreateDialog(int id, Action ok = null, Action cancel = null, bool bNeedRecord = true, bool canSkip = true)
    {
        if (dialogID != id)
        {
            DestroyDialog(dialogID);
        }
        dialogID = id;
        mIndex = 0;
        mOK = ok;
        mCancel = cancel;
        mCanSkip = canSkip;
        mPlayPending = false;

        UIManager.instance.AddPanelAsync(UIPath.DialogPanelName, delegate(GameObject go)
        {
            DialogPanel panel = GetPanel();
            if (panel == null || dialogID != id)
                return;

            panel.BindBtnOKHandler(OnOK);
            panel.BindBtnCancelHandler(OnCancel);

            lua = panel.GetComponent<LuaComponet>();
            if (lua == null)
            {
                lua = panel.gameObject.AddComponent<LuaComponet>();
            }
            string luaFile = string.Format("game/dialog/s{0:D4}", id);
            lua.SetLuaPath(luaFile);
            lua.SetProperty("id", id);
            lua.SetProperty("uiLabelContent", panel.labelContent);
            DebugerLog.Log("CallLua: " + luaFile);
            CallLua("Init", luaFile);
            if (mPlayPending)
            {
                mPlayPending = false;
                Play(id, mStarted);
            }
        });

        return UIManager.instance.GetPanel(UIPath.DialogPanelName);
    }

    private DialogPanel GetPanel()
    {
        return UIManager.instance.GetPanelComp<DialogPanel>(UIPath.DialogPanelName);
    }

    /// <summary>
    /// Starts the dialog's first line (once its panel is loaded); started runs once it is on show.
    /// </summary>
    public void Play(int id, Action started = null)
    {
        if (dialogID != id)
            return;
        if (lua == null)
        {
            mPlayPending = true;
            mStarted = started;
            return;
        }
        mIndex = 0;
        CallLua("Play");
        if (started != null)
        {
            started();
        }
    }

    public void Next()
    {
        mIndex++;
        CallLua("Next");
    }

    public int GetIndex()
    {
        return mIndex;
    }

    private void OnOK()
    {
        if (mOK != null)
        {
            mOK();
        }
        else
        {
            Next();
        }
    }

    private void OnCancel()
    {
        if (mCancel != null)
        {
            mCancel();
        }
        else if (mCanSkip)
        {
            DestroyDialog(dialogID);
        }
    }

    public void BindOKHandler(Action ok)
    {
        mOK = ok;
    }

    public void BindCancelHandler(Action cancel)
    {
        mCancel = cancel;
    }

    public void SetBtnOKName(string name)
    {
        DialogPanel panel = GetPanel();
        if (panel != null)
            panel.SetBtnOKName(name);
    }

    public void SetBtnCancelName(string name)
    {
        DialogPanel panel = GetPanel();
        if (panel != null)
            panel.SetBtnCancelName(name);
    }

    public void SetDialogType(DialogButtonType type)
    {
        DialogPanel panel = GetPanel();
        if (panel != null)
            panel.SetButtonType(type);
    }

    public void SetDialogButtonActive(bool active)
    {
        DialogPanel panel = GetPanel();
        if (panel != null)
            panel.SetButtonActive(active);
    }

    public void EntityEnter(int nSide)
    {
        DialogPanel panel = GetPanel();
        if (panel != null)
            panel.EntityEnter(nSide);
    }

    public void EntityExit(int nSide)
    {
        DialogPanel panel = GetPanel();
        if (panel != null)
            panel.EntityExit(nSide);
    }

    public void ShowContent(int nIndex)
    {
        mIndex = nIndex;
        CallLua("ShowContent", nIndex);
    }

    public void ClearDialog()
    {
        DestroyDialog(dialogID);
    }

    /// <summary>
    /// Only the open dialog's id closes it; a stale id does nothing.
    /// </summary>
    public void DestroyDialog(int id)
    {
        if (dialogID != id || dialogID == -1)
            return;
        UIManager.instance.DestroyPanel(UIPath.DialogPanelName);
        dialogID = -1;
        mPlayPending = false;
        lua = null;
        mOK = null;
        mCancel = null;
    }

    public object CallLua(string name, params object[] args)
    {
        if (lua == null)
        {
            return null;
        }
        return lua.CallSelfLuaFunction(name, args);
    }
}
