using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The news shown before login: ShowContent lists the publisher's news (SDKManager.NewsList) in
/// the scroll view, one label each; the OK button closes the panel and runs the CallBack action.
/// </summary>
public class GameAnnouncement : BasePanel
{
    public ScrollViewImpl m_ScrollViewImpl;
    public GameObject m_OkBtn;

    Action m_Ok;

    protected override void Awake()
    {
        base.Awake();
        if (m_OkBtn != null)
            UIEventListener.Get(m_OkBtn).onClick = delegate(GameObject go)
            {
                Close();
                if (m_Ok != null) m_Ok();
            };
    }

    public void CallBack(Action ok)
    {
        m_Ok = ok;
    }

    public void ShowContent()
    {
        if (m_ScrollViewImpl == null) return;
        m_ScrollViewImpl.Reset();
        List<SDKManager.News> news = SingletonMonoBehaviour<SDKManager>.instance.NewsList;
        foreach (SDKManager.News n in news)
            m_ScrollViewImpl.AddLabel(n.text, n.iSpaceY, n.color, n.iFontSize, n.align);
        m_ScrollViewImpl.End();
    }
}
