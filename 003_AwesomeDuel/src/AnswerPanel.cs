/*
 * Builds the NGUI views for a question-and-answer screen: AnswerBox shows one question with
 * selectable options inside a larger view, and AnswerPanel is a dialog with one question, a timer,
 * progress and an optional 3D avatar. Both discover their option widgets at startup from numbered
 * children of a fixed table path, wrap each one in an AnswerOption, and store the option's index
 * on its root object through UserData. A click reads that index back and forwards it through an
 * action delegate. Callers hide all options with ResetOptions, reveal and label the ones they need
 * with SetOption, and then mark answers with SetOptionResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;
using alvatro;

/// <summary>
/// Plain data record for one answer. Its fields are filled and read by code outside this file.
/// </summary>
public class AnswerVo
{
    /// <summary>
    /// Starts at -1, which is outside the option indices, since those begin at 0.
    /// </summary>
    public int option = -1;
    public AnswerBox box;
    public long askRole;
    public QuestionResult resultx;
    public QuestionInfo question;
}

/// <summary>
/// One question card whose option clicks report both the card's chat index and the chosen option
/// index.
/// </summary>
public class AnswerBox : MonoBehaviour
{
    /// <summary>
    /// Invoked with the box, the chat index stored by SetQuestionInfo and the option index, so one
    /// listener can serve many boxes.
    /// </summary>
    public System.Action<AnswerBox, int, int> Action_OptionSelect;

    public UILabel m_Title;
    public UILabel m_Desc;
    public UITexture m_Icon;
    public UISprite m_Rarity;
    public GameObject m_IconRoot;
    public UILabel m_Hint;
    public UITable m_OptionsTable;
    /// <summary>
    /// Filled once by InitOption in Awake. Every index-based setter is bounded by its count.
    /// </summary>
    private List<AnswerOption> m_Options = new List<AnswerOption>();

    void InitOption()
    {
        // Looks up children named "1", "2", … under content/table and stops at the first missing
        // one. The 1000 bound only caps the search.
        for (int i = 0; i < 1000; ++i)
        {
            Transform tmpTransform = transform.Find("content/table/" + (i + 1).ToString());
            if (tmpTransform == null) break;
            // tmpOp is declared inside the loop, so each click closure captures its own option and
            // not the last one.
            AnswerOption tmpOp = new AnswerOption();
            tmpOp.index = i;
            tmpOp.root = tmpTransform.GetComponent<UISprite>();
            tmpOp.text = tmpTransform.Find("text").GetComponent<UILabel>();
            tmpOp.result = tmpTransform.Find("result").GetComponent<UISprite>();
            // Result marks start hidden until SetOptionResult shows them.
            tmpOp.result.gameObject.SetActive(false);
            UserData.Get(tmpOp.root.gameObject).obj = i;
            m_Options.Add(tmpOp);

            UIEventListener.Get(tmpOp.root.gameObject).onClick = delegate(GameObject go)
            {
                // Both indices are read at click time from UserData, so values written later by
                // SetQuestionInfo and SetOption are the ones reported.
                int idxChat = (int)UserData.Get(this.gameObject).obj;
                int idxOption = (int)UserData.Get(tmpOp.root.gameObject).obj;
                if (Action_OptionSelect != null) Action_OptionSelect(this, idxChat, idxOption);
            };
        }
    }

    /// <summary>
    /// Hides every option and its result mark. Only options later passed to SetOption become
    /// visible again.
    /// </summary>
    public void ResetOptions()
    {
        for (int i = 0; i < m_Options.Count; ++i)
        {
            m_Options[i].root.gameObject.SetActive(false);
            m_Options[i].result.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Indices outside 0..Count-1 are ignored silently. Rewriting the index in UserData keeps the
    /// click payload equal to the list position.
    /// </summary>
    public void SetOption(int index, string text)
    {
        if (index < 0 || index >= m_Options.Count) return;
        m_Options[index].root.gameObject.SetActive(true);
        m_Options[index].text.text = text;
        UserData.Get(m_Options[index].root.gameObject).obj = index;
    }

    /// <summary>
    /// emRight and emNotDecideRight both show the "right" sprite, emWrong shows "wrong", and any
    /// other result hides the mark.
    /// </summary>
    public void SetOptionResult(int index, QuestionResult result)
    {
        if (index < 0 || index >= m_Options.Count) return;
        if (result == QuestionResult.emRight || result == QuestionResult.emNotDecideRight)
        {
            m_Options[index].result.spriteName = "right";
            m_Options[index].result.gameObject.SetActive(true);
        }
        else if (result == QuestionResult.emWrong)
        {
            m_Options[index].result.spriteName = "wrong";
            m_Options[index].result.gameObject.SetActive(true);
        }
        else
        {
            m_Options[index].result.gameObject.SetActive(false);
        }
    }

    public void SetQuestionInfo(int chatId, string title, string desc, string icon, string rarity, uint itemId)
    {
        // Stores the chat index that option clicks will report for this box.
        UserData.Get(this.gameObject).obj = chatId;
        m_Title.text = title;
        m_Desc.text = desc;

        if (m_IconRoot != null)
        {
            // An empty or null icon hides the icon area and leaves the texture and its stored item
            // id unchanged.
            m_IconRoot.SetActive(!string.IsNullOrEmpty(icon));
        }

        if (m_Icon != null && !string.IsNullOrEmpty(icon))
        {
            NGUIUtil.SetUITexturePath(m_Icon, icon);
            UserData.Get(m_Icon.gameObject).obj = itemId;
        }

        // Re-lays out the options table, because title and description text can change the layout.
        RepositionX();
    }

    public void SetHint(string hint)
    {
        m_Hint.text = hint;
    }

    public void RepositionX()
    {
        m_OptionsTable.Reposition();
    }

    void Awake()
    {
        InitOption();
    }

    void Update()
    {
    }
}

/// <summary>
/// Widget handles for one option: its clickable background, label and right/wrong mark. index is
/// its position among the numbered children.
/// </summary>
public class AnswerOption
{
    public int index;
    public UISprite root;
    public UILabel text;
    public UISprite result;
}

/// <summary>
/// Dialog version of the question view. It talks to the rest of the program only through static
/// delegates, so every instance shares the same listeners.
/// </summary>
public class AnswerPanel : BaseDialogPanel
{
    public static System.Action<int> Action_OptionSelect;
    public static System.Action Action_Exit;
    public static System.Action Action_Help;
    /// <summary>
    /// Called about once a second while the panel's refresh coroutine runs. The panel itself is
    /// passed as the argument.
    /// </summary>
    public static System.Action<AnswerPanel> Action_UpdateChainTask;

    public GameObject m_Exit;
    public GameObject m_Help;
    public GameObject m_TapPos1;
    public GameObject m_TapPos2;
    public GameObject m_AvatarTap;
    public UITable m_OptionsTable;
    public UIShow3D m_Show3D;
    public UILabel m_Title;
    public UILabel m_Timer;
    public UILabel m_Progress;

    private List<AnswerOption> m_Options = new List<AnswerOption>();

    /// <summary>
    /// m_Inited guards against wiring handlers twice if this is called again after Awake.
    /// </summary>
    public void InitWidgets()
    {
        if (m_Inited) return;
        UIEventListener.Get(m_Exit).onClick = delegate(GameObject go)
        {
            // The exit listener runs before the panel closes.
            if (Action_Exit != null) Action_Exit();
            Close();
        };
        UIEventListener.Get(m_Help).onClick = delegate(GameObject go)
        {
            if (Action_Help != null) Action_Help();
        };
        InitOption();
        m_Inited = true;
    }

    void InitOption()
    {
        // Same numbered-child discovery as AnswerBox, but under content/options/table, and a click
        // reports only the option index.
        for (int i = 0; i < 1000; ++i)
        {
            Transform tmpTransform = transform.Find("content/options/table/" + (i + 1).ToString());
            if (tmpTransform == null) break;
            AnswerOption tmpOp = new AnswerOption();
            tmpOp.index = i;
            tmpOp.root = tmpTransform.GetComponent<UISprite>();
            tmpOp.text = tmpTransform.Find("text").GetComponent<UILabel>();
            tmpOp.result = tmpTransform.Find("result").GetComponent<UISprite>();
            tmpOp.result.gameObject.SetActive(false);
            UserData.Get(tmpOp.root.gameObject).obj = i;
            m_Options.Add(tmpOp);

            UIEventListener.Get(tmpOp.root.gameObject).onClick = delegate(GameObject go)
            {
                int idxOption = (int)UserData.Get(tmpOp.root.gameObject).obj;
                if (Action_OptionSelect != null) Action_OptionSelect(idxOption);
            };
        }
    }

    public void SetHelpGray(bool gray)
    {
        UIGrayWidget.Get(m_Help).Gray = gray;
    }

    public void ResetOptions()
    {
        for (int i = 0; i < m_Options.Count; ++i)
        {
            m_Options[i].root.gameObject.SetActive(false);
            m_Options[i].result.gameObject.SetActive(false);
        }
    }

    public void SetOption(int index, string text)
    {
        if (index < 0 || index >= m_Options.Count) return;
        m_Options[index].root.gameObject.SetActive(true);
        m_Options[index].text.text = text;
        UserData.Get(m_Options[index].root.gameObject).obj = index;
    }

    /// <summary>
    /// Unlike AnswerBox, this always shows a mark: true gives "right" and false gives "wrong".
    /// </summary>
    public void SetOptionResult(int index, bool result)
    {
        if (index < 0 || index >= m_Options.Count) return;
        m_Options[index].result.gameObject.SetActive(true);
        m_Options[index].result.spriteName = result ? "right" : "wrong";
    }

    public void SetTitle(string question)
    {
        m_Title.text = question;
    }

    public void SetTimer(string time)
    {
        m_Timer.text = time;
    }

    public void SetProgress(string progress)
    {
        m_Progress.text = progress;
    }

    /// <summary>
    /// Switches between two layouts. With the avatar shown, the tap target moves to m_TapPos2,
    /// table padding x is 10 and each option is 212 wide. Otherwise it uses m_TapPos1, padding 45
    /// and width 320. Padding y is kept.
    /// </summary>
    public void SetAvatarShowActive(bool active)
    {
        m_Show3D.gameObject.SetActive(active);
        m_AvatarTap.transform.localPosition = active ? m_TapPos2.transform.localPosition : m_TapPos1.transform.localPosition;
        m_OptionsTable.padding = new Vector2(active ? 10 : 45, m_OptionsTable.padding.y);
        for (int i = 0; i < m_Options.Count; ++i)
        {
            m_Options[i].root.width = active ? 212 : 320;
        }

        // The table is hidden and repositioned only after the frame ends, so the layout uses the
        // new option widths.
        m_OptionsTable.gameObject.SetActive(false);
        StartCoroutine(RepositionTablex());
    }

    IEnumerator RepositionTablex()
    {
        yield return new WaitForEndOfFrame();
        m_OptionsTable.gameObject.SetActive(true);
        m_OptionsTable.Reposition();
    }

    /// <summary>
    /// Does not call base.Awake. It only wires widgets.
    /// </summary>
    protected override void Awake()
    {
        InitWidgets();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Every OnEnable starts a new refresh loop with a one-second delay.
        StartCoroutine(RefreshUpdateChainTaskx(1));
    }

    IEnumerator RefreshUpdateChainTaskx(float dDelay)
    {
        // Loops until Unity stops the coroutine, for example when the object is deactivated.
        while(true)
        {
            yield return new WaitForSeconds(dDelay);
            if (Action_UpdateChainTask != null) Action_UpdateChainTask(this);
        }
    }
}
