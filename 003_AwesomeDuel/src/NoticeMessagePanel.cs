/*
 * Shows one timed notice at a time. ShowMessage sets the text, plays the root tween forward and
 * starts a coroutine. After the message's showTime, that coroutine reverses the tween and reports
 * completion. Clicking the background hides the notice at once and raises the static click action.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class NotiMessage
{
    public int type;
    public string msg;
    public float showTime;
    public System.Object Obj;
    public System.Action<System.Object> callback;
}

public class NoticeMessagePanel : BaseDialogPanel
{
    static public System.Action Action_ClickMessage;

    public GameObject m_MsgRoot;
    public GameObject m_Bg;
    public UILabel m_Message;	
    public TweenPosition m_RootTweenPos;
	public UIPlayTween m_RootTweenPlay;

    //Real init
    public void InitWidgets()
    {
        if (m_Inited)
            return;
        // Plain assignment replaces any click handler already on the background instead of adding
        // to it.
        UIEventListener.Get(m_Bg).onClick = onClickMsg;
        m_Inited = true;
    }

    private void onClickMsg(GameObject go)
    {
        m_MsgRoot.SetActive(false);
        if (Action_ClickMessage != null)
            Action_ClickMessage();
    }

	public void SetItem(string desc)
	{
		
	}

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    public void ShowMessage(NotiMessage msg, System.Action<bool> completeAction)
    {
        m_MsgRoot.SetActive(true);
        m_Message.text = msg.msg;
		m_RootTweenPlay.resetOnPlay = true;
		m_RootTweenPlay.Play(true);
		// Cancels a pending close from a previous message so it cannot hide the new one early.
		StopAllCoroutines();
        StartCoroutine(CloseMessage(msg.showTime, completeAction));
    }

    IEnumerator CloseMessage(float delay, System.Action<bool> completeAction)
    {

        yield return new WaitForSeconds(delay);

		m_RootTweenPlay.resetOnPlay = true;
		m_RootTweenPlay.Play(false);

		// Waits for the reverse position tween to finish before calling back, so the caller only
		// hears about completion once the notice has moved out.
		yield return new WaitForSeconds(m_RootTweenPos.duration);

        if (completeAction != null)
            completeAction(false);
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
