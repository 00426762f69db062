using System;
using RALSAVO;

/// <summary>
/// The cumulative-login activity (a special activity of ActProxy): its panel hears of the
/// activity's info and of a prize taken through the two handlers.
/// </summary>
public class ActivityCumulativeLoginProxy : Singleton<ActivityCumulativeLoginProxy>
{
    public Action<SpecialActInfo> upDateActInfoHander;
    public Action activityRecvPrizeHandler;

    public ActivityCumulativeLoginProxy()
    {
    }

    public void RegisterEvent()
    {
        Singleton<ActProxy>.instance.activeUpdateRaff -= SpecialActUpdated;
        Singleton<ActProxy>.instance.activeUpdateRaff += SpecialActUpdated;
    }

    /// <summary>
    /// ActProxy reports a special action answered (for this activity: a day's prize taken).
    /// </summary>
    private void SpecialActUpdated(SpecialActType type)
    {
        if (type != SpecialActType.ESAT_CumulativeLogin)
        {
            return;
        }
        if (activityRecvPrizeHandler != null)
        {
            activityRecvPrizeHandler();
        }
        UpdateInfo();
    }

    public void ShowPanel()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ActivityCumulativeLogin, (go) => UpdateInfo());
    }

    private void UpdateInfo()
    {
        SpecialActInfo info = Singleton<ActProxy>.instance.GetSpecialActInfo(SpecialActType.ESAT_CumulativeLogin);
        if (info != null && upDateActInfoHander != null)
        {
            upDateActInfoHander(info);
        }
    }
}
