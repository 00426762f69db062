using System;
using RALSAVO;

/// <summary>
/// The limited-time buy activity: its panel hears of the role's activity info and of the answers
/// to its buy actions.
/// </summary>
public class ActivityLimitTimeBuyProxy : Singleton<ActivityLimitTimeBuyProxy>
{
    public Action<RoleActInfo> upDateActInfoHander;
    public Action<ACSActionResp> activityActionHandler;

    public ActivityLimitTimeBuyProxy()
    {
    }
}
