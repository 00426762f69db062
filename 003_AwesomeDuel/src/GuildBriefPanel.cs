/*
 * A read-only guild info dialog. SetInfo fills the current name, the creator (passed as a long
 * through NGUIUtil.SetRoleName), the creator id and the former name. The exit button only raises
 * the static Action_Exit and does not close the panel itself. Awake runs InitWidgets, and m_Inited
 * keeps the wiring from running twice.
 */
using System;
using UnityEngine;

public class GuildBriefPanel : BaseDialogPanel
{
    public static event System.Action Action_Exit;

    public GameObject m_Exit;

    public UILabel m_CurName;
    public UILabel m_Creator;
    public UILabel m_CreatorId;
    public UILabel m_OldName;

    public void InitWidgets()
    {
        if (m_Inited)
            return;

        UIEventListener.Get(m_Exit).onClick += (GameObject go) =>
        {
            Action_Exit();
        };

        m_Inited = true;
    }

    public void SetInfo(string newName, long creator, string creatorId, string oldName)
    {
        m_CurName.text = newName;
        NGUIUtil.SetRoleName(m_Creator, creator);
        m_CreatorId.text = creatorId;
        m_OldName.text = oldName;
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
