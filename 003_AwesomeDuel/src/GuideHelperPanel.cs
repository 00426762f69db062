/*
 * A guide helper dialog with exit and skip buttons; each click closes the panel first and then
 * calls the matching static hook.
 */
using System;
using UnityEngine;

public class GuideHelperPanel : BaseDialogPanel
{
    public static Action Action_Exit;
    public static Action Action_Skip;

    public GameObject m_Exit;
    public GameObject m_Skip;


    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        UIEventListener.Get(m_Exit).onClick += delegate (GameObject go)
        {
            Close();

            Action_Exit();
        };
        UIEventListener.Get(m_Skip).onClick += delegate (GameObject go)
        {
            Close();

            Action_Skip();
        };

        m_Inited = true;
    }

    // Use this for initialization
    void Start()
    {
        InitWidgets();
    }
}
