using System;
using UnityEngine;

/// <summary>
/// The refine panel with its level-up and rank-up pages: SetRefineToggle (or a click on a tab of
/// m_Tabs, level-up first) shows one page and raises Action_RefinePage; closing raises Action_Exit.
/// ItemTipsProxy handles both.
/// </summary>
public class RefinePanel : BaseDialogPanel
{
    public static Action Action_Exit;
    public static Action<RefinePage> Action_RefinePage;

    public LevelUpItemPage levelUpPage;
    public RankUpItemPage rankUpPage;
    public SimpleToggle m_Tabs;

    protected override void Awake()
    {
        base.Awake();
        if (m_Tabs != null)
            m_Tabs.Init(delegate(GameObject go) { ShowPage((RefinePage)go.transform.GetSiblingIndex()); });
    }

    public void SetRefineToggle(RefinePage page)
    {
        if (m_Tabs != null) m_Tabs.ToggleButton((int)page);
        ShowPage(page);
    }

    void ShowPage(RefinePage page)
    {
        if (levelUpPage != null) levelUpPage.gameObject.SetActive(page == RefinePage.LevelUp);
        if (rankUpPage != null) rankUpPage.gameObject.SetActive(page == RefinePage.RankUp);
        DispatchEvent(Action_RefinePage, page);
    }

    public override void Close()
    {
        DispatchEvent(Action_Exit);
        base.Close();
    }
}
