/*
 * Runs a close-only dialog with two pooled scrolling lists of BoxItem, source and destination, for
 * outside code to fill. The widgets are wired in Start, and closing asks the hint queue to show
 * its next entry.
 */
using RALSAVO;
using UnityEngine;

public class AutoDecompositePanel : BaseDialogPanel
{
    public GameObject m_Exit;

    public int m_SrcPoolsCount;
    public GameObject m_SrcPrefab;
    public UIWrapContentEx m_SrcList;
    public WrapContentImpl<BoxItem> m_Srcs = new WrapContentImpl<BoxItem>();
    public int m_DestPoolsCount;
    public GameObject m_DestPrefab;
    public UIWrapContentEx m_DestList;
    public WrapContentImpl<BoxItem> m_Dests = new WrapContentImpl<BoxItem>();

    public void InitWidgets()
    {
        if (m_Inited) return;
        // No per-item callback is passed, so pooled items get no extra wiring here.
        m_Srcs.Init(m_SrcPoolsCount, m_SrcPrefab, m_SrcList, null, true);
        m_Dests.Init(m_DestPoolsCount, m_DestPrefab, m_DestList, null, true);
        UIEventListener.Get(m_Exit).onClick = delegate(GameObject go)
        {
            this.Close();
        };
        m_Inited = true;
    }

    public override void Close()
    {
        base.Close();
        Singleton<HintProxy>.instance.ShowNext(true);
    }


    void Start()
	{
        // Wired in Start rather than Awake, so the lists are not ready until the first frame.
        InitWidgets();
    }
}
