/*
 * Shows a skip prompt. Its button closes the dialog and then runs the callback last given to
 * SetSkipAction, which is held in the static Action_Skip shared by every instance.
 */
using System;

using UnityEngine;

public class MissionSkipPanel : BaseDialogPanel
{
    public static Action Action_Skip;

    public GameObject skip = null;
    public UILabel desc = null;

	public void InitWidgets()
	{
		if (m_Inited)
			return;

		UIEventListener.Get(skip).onClick += delegate(GameObject go)
		{
		    Close();
			Action_Skip();
		};

		m_Inited = true;
	}

	private void Start()
	{
		InitWidgets();
	}

	public void SetSkipAction(string descx, Action act)
	{
		Action_Skip = act;
        desc.text = descx;
	}
}
