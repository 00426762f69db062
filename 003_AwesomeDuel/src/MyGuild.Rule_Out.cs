/*
 * A rules dialog whose buttons only raise static events. Agree and disagree send true or false
 * through Action_Agree, and the left and right arrows send -1 or +1 through Action_PageClick. The
 * page content is filled from outside through ClearScrollView, SetScrollViewLabel and SetPage.
 */
using System;
using UnityEngine;

public class UserRulePanel : BaseDialogPanel
{
    /// <summary>
    /// These are public static delegate fields, not events, so any code can replace them; each
    /// handler checks for null before calling.
    /// </summary>
    public static Action<bool> Action_Agree;
    public static Action<int> Action_PageClick;

    public GameObject m_agree;
    public GameObject m_disAgree;
    public ScrollViewImpl m_ScrollViewImpl;
    public GameObject m_Left;
    public UILabel m_Page;
    public GameObject m_Right;

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        UIEventListener.Get(m_agree).onClick += (GameObject go) =>
        {
            if (Action_Agree != null)
            {
                Action_Agree(true);
            }
        };

        UIEventListener.Get(m_disAgree).onClick += (GameObject go) =>
        {
            if (Action_Agree != null)
            {
                Action_Agree(false);
            }
        };

        UIEventListener.Get(m_Left).onClick += (GameObject go) =>
        {
            if (Action_PageClick != null)
            {
                Action_PageClick(-1);
            }
        };

        UIEventListener.Get(m_Right).onClick += (GameObject go) =>
        {
            if (Action_PageClick != null)
            {
                Action_PageClick(1);
            }
        };

        // The scroll view is emptied once during setup, before any page text is added.
        ClearScrollView();
        m_Inited = true;
    }

    public void ClearScrollView()
    {
        m_ScrollViewImpl.Reset();
    }

    public void SetScrollViewLabel(string text, int iSpaceY, Color color, int iFontSize, UIWidget.Pivot pivot)
    {
        // Each call adds a label to the scroll view; ClearScrollView resets it before a new page
        // is built.
        m_ScrollViewImpl.AddLabel(text, iSpaceY, color, iFontSize, pivot);
    }

    public void SetPage(string page)
    {
        this.m_Page.text = page;
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
