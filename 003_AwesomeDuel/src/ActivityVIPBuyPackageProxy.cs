using System;
using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// The VIP package activity: its panel hears of the role's activity infos and of the answers to
/// its buy actions.
/// </summary>
public class ActivityVIPBuyPackageProxy : Singleton<ActivityVIPBuyPackageProxy>
{
    public Action<Dictionary<ActivityType, RoleActInfo>> upDateActInfoHander;
    public Action<ACSActionResp> activityActionHandler;

    public ActivityVIPBuyPackageProxy()
    {
    }
}
