/*
 * Short VIP level-up dialog. Clicks on the mask are ignored for 2.5 seconds after Start; after
 * that a click closes the dialog and lets the hint queue show its next entry.
 */
using UnityEngine;
using System.Collections;

public class VipLevelUpPanel : BaseDialogPanel {

    public GameObject m_Mask;
    public UILabel m_VipLabel;

    private bool m_PassForceTime = false;

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        // The handler reads m_PassForceTime when the click happens, so clicks before the delay are
        // simply dropped.
        UIEventListener.Get(m_Mask).onClick = (go) => { if (m_PassForceTime) { Close(); Singleton<HintProxy>.instance.ShowNext(true); } };

        m_Inited = true;
    }

    public void SetVipLabel(string vip)
    {
        m_VipLabel.text = vip;
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    void Start()
    {
        StartCoroutine(DelayClose(2.5f));
    }

    IEnumerator DelayClose(float delay)
    {
        yield return new WaitForSeconds(delay);

        m_PassForceTime = true;
    }

    void Update()
    {
    }
}
