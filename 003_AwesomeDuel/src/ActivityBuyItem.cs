using UnityEngine;

/// <summary>
/// Discount-buy activity page: the activity's times and texts, and a wrapped list of offers
/// (ActivityModeItem rows) whose data the owner hands in through m_BuyitemImpl.Action_ShowItems.
/// </summary>
public class ActivityBuyItem : BaseDialogPanel
{
    public WrapContentImpl<ActivityModeItem> m_BuyitemImpl = new WrapContentImpl<ActivityModeItem>();
    public UIWrapContentEx m_activesList;
    public int m_ItemPoolCount = 4;
    public GameObject m_ItemPrefab;

    public UILabel lblGetEnd;
    public UILabel lblActEnd;
    public UILabel lblLimitTime;
    public UILabel ttl;
    public UILabel concent;

    protected override void Awake()
    {
        base.Awake();
        m_BuyitemImpl.Init(m_ItemPoolCount, m_ItemPrefab, m_activesList);
    }

    /// <summary>
    /// endTime is shown in lblGetEnd and GetTime in lblActEnd; a buy window (limitStart to
    /// limitEnd) is shown only when limitEnd is set, 0 meaning the offers last the whole activity.
    /// </summary>
    public void SetActInfo(int endTime, int GetTime, int limitStart, int limitEnd, string ttl, string concent)
    {
        this.ttl.text = ttl;
        this.concent.text = concent;
        lblGetEnd.text = DateTimeUtils.TimeFormat(endTime, "yyyy-MM-dd HH:mm:ss");
        lblActEnd.text = DateTimeUtils.TimeFormat(GetTime, "yyyy-MM-dd HH:mm:ss");
        if (lblLimitTime != null)
        {
            lblLimitTime.text = limitEnd > 0
                ? DateTimeUtils.TimeFormat(limitStart, "yyyy-MM-dd HH:mm:ss") + " - " + DateTimeUtils.TimeFormat(limitEnd, "yyyy-MM-dd HH:mm:ss")
                : string.Empty;
        }
    }
}
