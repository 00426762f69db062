/*
 * Mission dialog whose OK and Cancel buttons forward their clicks to the static events Action_OK
 * and Action_Cancel, wired in Awake. SetMission fills the title and target text, and SetCancelGray
 * toggles the grey look of the Cancel button.
 */
using UnityEngine;

public class MessageMissionBoxPanel : BaseDialogPanel
{
    public GameObject m_Ok;
    public GameObject m_Cancel;

    public UILabel m_Title;
    public UILabel m_Target;

    public UIGrayWidget m_CancelGray;

    static UIEventListener.VoidDelegate okClickDelegate;
    static UIEventListener.VoidDelegate cancelClickDelegate;

    public static event System.Action Action_OK;
    public static event System.Action Action_Cancel;

    void InitWidgets()
    {
        // The handlers invoke the static events directly, so a subscriber must be attached before
        // either button is clicked.
        UIEventListener.Get(m_Ok).onClick += delegate(GameObject go)
        {
            Action_OK();
        };

        UIEventListener.Get(m_Cancel).onClick += delegate(GameObject go)
        {
            Action_Cancel();
        };
    }

    public void SetMission(string strMissionName, string strMissionTarget)
    {
        m_Title.text = strMissionName;
        m_Target.text = strMissionTarget;
    }

    public void SetCancelGray(bool bGray)
    {
        m_CancelGray.Gray = bGray;
    }

    protected override void Awake()
    {

        base.Awake();
        InitWidgets();
    }

    void Update()
    {

    }
}
