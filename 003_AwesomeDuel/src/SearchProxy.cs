/*
 * Holds one pair of callbacks for the search panel. BeginSearch fetches the panel, sets its title
 * and default text, and stores the callbacks that the panel's Cancel and Conform events later use.
 * Cancel runs its callback and then closes the panel. Conform passes the typed text to its
 * callback and closes the panel only when that returns true, or closes it at once when no callback
 * was given. Each BeginSearch replaces the previous callbacks.
 */
using System;
using System.Security.Cryptography;


/// <summary>
/// 搜索界面管理
/// </summary>
public class SearchProxy :Singleton<SearchProxy>
{
    #region 变量

    /// <summary>
    /// 取消搜索
    /// </summary>
    private Action m_CancelCallback;

    /// <summary>
    /// 确定搜索
    /// </summary>
    private Func<string,bool> m_ConformCallback;


    #endregion


    #region 构造
    /// <summary>
    /// 构造函数
    /// </summary>
    public SearchProxy()
    {
        this.RegisterEvent();
    }
    /// <summary>
    /// 注册事件
    /// </summary>
    public void RegisterEvent()
    {
        // Hooked from the constructor, so both static events are bound to the singleton instance
        // when it is created.
        SearchPanel.Action_Cancel += this.CancelSearch;
        SearchPanel.Action_Conform += this.ConformSearch;
    }

    #endregion

    #region 函数
    /// <summary>
    /// 开始搜索
    /// </summary>
    /// <param name="strTitle"></param>
    /// <param name="strDefaultContent"></param>
    /// <param name="cancel"></param>
    /// <param name="conform"></param>
    public void BeginSearch(string strTitle, string strDefaultContent, Action cancel, Func<string, bool> conform)
    {
        SearchPanel panel = UIManager.instance.GetPanelComp<SearchPanel>(UIPath.SearchPanel, true);
        panel.SetTitle(strTitle);
        panel.content = strDefaultContent;
        m_CancelCallback = cancel;
        m_ConformCallback = conform;
        
    }
    /// <summary>
    /// 取消搜索
    /// </summary>
    private void CancelSearch()
    {
        if(m_CancelCallback != null)
        {
            m_CancelCallback();
        }
        UIManager.instance.DestroyPanel(UIPath.SearchPanel);
    }
    /// <summary>
    /// 确认搜索
    /// </summary>
    private void ConformSearch()
    {
        if(m_ConformCallback != null)
        {
            SearchPanel panel = UIManager.instance.GetPanelComp<SearchPanel>(UIPath.SearchPanel, false);
            if (panel != null)
            {
                // A false return keeps the panel open with the text as typed. If the panel can no
                // longer be found, nothing happens and it stays registered.
                bool destory = m_ConformCallback(panel.content);
                if (destory == true)
                {
                    UIManager.instance.DestroyPanel(UIPath.SearchPanel);
                }
            }
        }
        else
        {
            UIManager.instance.DestroyPanel(UIPath.SearchPanel);
        }
        
    }
    #endregion
}
