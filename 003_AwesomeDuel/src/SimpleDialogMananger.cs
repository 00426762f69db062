/*
 * Shows one Lua-driven dialog panel at a time, keyed by an integer id. CreateDialog closes any
 * other open dialog, requests the panel asynchronously and, once it loads, attaches or reuses a
 * Lua component, passes it the id and content label, runs the script's Init and shows the panel.
 * dialogID holds the open id, or -1 when none is open.
 */
using UnityEngine;

using System.IO;
using alvatro;


public class SimpleDialogMananger : SingletonMonoBehaviour<SimpleDialogMananger>
{
    LuaComponet lua;

    int dialogID = -1;

    public GameObject CreateDialog(int id)
    {
        if (dialogID == id)
        {
            return UIManager.instance.GetPanel(UIPath.SimpleDialogPanelName);
        }
        else
        {
            // DestroyDialog only acts when the id matches, so passing the current dialogID closes
            // whatever is open; with -1 nothing is destroyed.
            DestroyDialog(dialogID);
        }

        UIManager.instance.AddPanelAsync(UIPath.SimpleDialogPanelName, delegate(GameObject go)
        {
            SimpleDialogPanel simp = UIManager.instance.GetPanelComp<SimpleDialogPanel>(UIPath.SimpleDialogPanelName);

            if (simp == null)
                return;

            // The component is looked up on the manager's own object first; a new one is added to
            // the panel, with the sdialog script path, only when none is found there.
            lua = GetComponent<LuaComponet>();
            if (lua == null)
            {
                lua = simp.gameObject.AddComponent<LuaComponet>();
                lua.SetLuaPath("game/sdialog");
            }

            lua.SetProperty("id", id);
            lua.SetProperty("uiLabelContent", simp.labelContent);

            Init(id);

            Utility.Show(simp.gameObject);

            // dialogID is set only inside the load callback, so a repeat call with the same id
            // before the panel loads requests it again.
            dialogID = id;
        });

        return UIManager.instance.GetPanel(UIPath.SimpleDialogPanelName);
    }

    public void ClearDialog()
    {
        DestroyDialog(dialogID);
    }

    public void DestroyDialog(int id)
    {
        if (dialogID != id)
            return;

        if (dialogID != -1)
        {
            UIManager.instance.DestroyPanel(UIPath.SimpleDialogPanelName);
        }

        dialogID = -1;
    }

    public virtual void Init(int id)
    {
        // The id is zero-padded to four digits, so id 7 loads game/dialog/s0007.
        string luaFile = string.Format("game/dialog/s{0:D4}", id);

        DebugerLog.Log("CallLua: " + luaFile);

        // check model exist
        string path = Util.LuaPath(luaFile);
        if (!System.IO.File.Exists(path))
        {
        }

        object[] args = { luaFile };
        CallLua("Init", args);
    }

    /// <summary>
    /// CallLua call member function of lua in gameObject
    /// </summary>
    /// <param name="name">Name.</param>
    /// <param name="args">Arguments.</param>
    private object CallLua(string name, params object[] args)
    {
        // Returns null until a dialog has loaded, since lua is only assigned in CreateDialog's
        // callback.
        if (lua == null)
        {
            return null;
        }

        return lua.CallSelfLuaFunction(name, args);
    }

    public void ShowContent(int nIndex)
    {
        object[] args = { nIndex };
        CallLua("ShowContent", args);
    }
};
