/*
 * A scrollable rule dialog. Callers set a title, call ResetView, append labels and prefabs in
 * order through ScrollViewImpl, then call EndScrollView to finish the content. The exit button
 * closes the panel and then raises the static Action_Exit if it has subscribers. Awake runs
 * InitWidgets, and m_Inited keeps the wiring from running twice.
 */
using System;
using UnityEngine;

public class CommonRulePanel : BaseDialogPanel
{
    public static System.Action Action_Exit;

    public GameObject m_Exit;
    public UILabel m_Title;
    public ScrollViewImpl m_ScrollViewImpl;
    public UIScrollBar m_ScrollBar;

    public void InitWidgets()
    {
        if (m_Inited)
            return;

        UIEventListener.Get(m_Exit).onClick += (GameObject go) =>
        {
            base.Close();
            if (Action_Exit != null)
            {
                Action_Exit();
            }
        };

        m_ScrollViewImpl.Reset();

        m_Inited = true;
    }

    public void SetTitle(string title)
    {
        m_Title.text = title;
    }

    public void ResetView()
    {
        m_ScrollViewImpl.Reset();
        // Puts the scroll bar back to 0 along with the cleared content, so refilled content is not
        // shown at an old scroll position.
        m_ScrollBar.value = 0;
    }

    public void AddLabel(string text, int iSpaceY , Color color , int iFontSize , UIWidget.Pivot pivot)
    {
        m_ScrollViewImpl.AddLabel(text , iSpaceY , color , iFontSize , pivot);
    }

    public GameObject AddPrefab(GameObject go , int spaceY)
    {
        // A null prefab returns null without touching the scroll view.
        if (go == null)
            return null;

        return m_ScrollViewImpl.AddPrefab(go , spaceY);
    }

    public void EndScrollView()
    {
        m_ScrollViewImpl.End();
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
