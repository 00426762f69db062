using System;
using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// The VIP weekly buy activity: its panel hears of the role's activity infos and of the answers
/// to its buy actions.
/// </summary>
public class ActivityVIPWeekBuyProxy : Singleton<ActivityVIPWeekBuyProxy>
{
    public Action<Dictionary<ActivityType, RoleActInfo>> upDateActInfoHander;
    public Action<ACSActionResp> activityActionHandler;

    public ActivityVIPWeekBuyProxy()
    {
    }
}
