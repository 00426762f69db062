/*
 * Shows notification messages one at a time. TryShowMessage queues a message while one is on
 * screen, or else loads the panel and shows it. The panel calls MessageShowNext when a message
 * ends; a click also runs the message's callback, then advances and halves the next message's
 * showTime. Construction subscribes to the panel's click event.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoticeMessageProxy : Singleton<NoticeMessageProxy>
{
	List<NotiMessage> m_Messages = new List<NotiMessage>();
	NotiMessage m_CurMsg = null;
	bool m_bShowing = false;

    public NoticeMessageProxy()
    {
        RegisterEvent();
    }

    public void ACallback(object o)
    {
    }

    public void RegisterEvent()
    {
        NoticeMessagePanel.Action_ClickMessage += ClickMessage;
    }
	
	/// <summary>
	/// Always returns true; the message is either shown now or queued.
	/// </summary>
	public bool TryShowMessage(NotiMessage msg)
	{
		if (m_bShowing)
		{
			m_Messages.Add(msg);
		}
		else
		{
			DoShowMessage(msg);
		}
		return true;
	}
	
	void DoShowMessage(NotiMessage msg)
	{
		// The flag is set before the panel loads asynchronously, so messages that arrive during
		// the load are queued.
		m_bShowing = true;
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.NoticeMessagePanel, (go)=>
		{
		    NoticeMessagePanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<NoticeMessagePanel>(UIPath.NoticeMessagePanel);
			m_CurMsg = msg;
			panel.ShowMessage(msg, MessageShowNext);
		});
	}
	
	void MessageShowNext(bool clicked = false)
	{
		m_bShowing = false;
		m_CurMsg = null;
		if (m_Messages.Count > 0)
		{
			NotiMessage msg = m_Messages[0];
			if (clicked)
			{
				// After a click, the next message stays up for half its time, for example 4
				// seconds becomes 2.
				msg.showTime = msg.showTime/2f;
			}
			DoShowMessage(msg);
			m_Messages.RemoveAt(0);
		}
	}
	
	void ClickMessage()
	{
		if (m_CurMsg != null && m_CurMsg.callback != null)
		{
			m_CurMsg.callback(m_CurMsg.Obj);
 		}
		MessageShowNext(true);
	}
}
