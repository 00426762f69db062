/*
 * Backs an on-screen number pad. BeginNumber opens the panel and sets the digit limit, the
 * starting text and the callbacks. Digit and back key events from the panel edit m_Number and
 * report each change to the change callback. OK passes the text to the confirm callback and closes
 * the panel. Only one session's callbacks are kept at a time.
 */
using System;
using UnityEngine;

public class NumberBoardProxy : Singleton<NumberBoardProxy>
{
	private Action<string> m_ConformCallback;
	private Action<string> m_ChangedCallback;
	/// <summary>
	/// Set when Back empties the text; the next digit clears it again before appending.
	/// </summary>
	bool m_Empty = false;
	int m_MaxLen = 6;
	private string m_Number = string.Empty;

    public NumberBoardProxy()
    {
        RegisterEvent();
    }

    public void RegisterEvent()
    {
        NumberBoardPanel.Action_Number += InputNumber;
        NumberBoardPanel.Action_Back += Back;
        NumberBoardPanel.Action_OK += Conform;
    }
	
	public void SetNumber(string strNumber)
	{
		m_Number = strNumber;
	}

    private void InputNumber(int iNumber)
    {
        // A leading zero is rejected while the text is empty.
        if (m_Number != null && m_Number.Length == 0 && iNumber == 0)
        {
            return;
        }

        // With maxLen 3, "12" plus 5 gives "125", and later digits are ignored.
        if (m_Number != null && m_Number.Length >= m_MaxLen)
        {
            return;
        }
		
		if (m_Empty)
		{
		   m_Number = string.Empty;
		   m_Empty = false;
		}
        m_Number += iNumber.ToString();

        if (m_ChangedCallback != null)
        {
            m_ChangedCallback(m_Number);
        }

        Debug.LogWarning(m_Number);
    }

    public void BeginNumber(int maxLen, string defaultNumber, Vector3 triggerPos, Vector3 offset, Action<string> changed, Action<string> ok = null)
    {
        // If no panel is available, the previous session's state and callbacks are left as they
        // were.
        NumberBoardPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp2<NumberBoardPanel>(true);
        if (panel == null)
        {
            return;
        }
        panel.SetBkPosition(triggerPos, new Vector3(30f, 30f, 0), true);
		m_MaxLen = maxLen;
		m_Empty = false;
		m_Number = defaultNumber;
        m_ChangedCallback = changed;
		m_ConformCallback = ok;
    }

    private void Back()
    {
		if (m_Number == null)
		{
			return;	
		}
		
        if (m_Number.Length >= 1)
        {
			
			int len = m_Number.Length - 1;
            m_Number = m_Number.Substring(0, len);
			m_Empty = m_Number == string.Empty? true : false;
        }
        // The change callback also runs when the text is already empty, and then gets "".
        if (m_ChangedCallback != null)
        {
            m_ChangedCallback(m_Number);
        }

        Debug.LogWarning(m_Number);
    }

    private void Conform()
    {
        if (m_ConformCallback != null)
        {
            m_ConformCallback(m_Number);
        }
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.NumberBoardPanel, false);
    }
}
