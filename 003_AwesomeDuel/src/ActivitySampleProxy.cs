/*
 * Checks sample activity info and, when there is none or it has no sub entries, asks ActivityProxy
 * for mode 1 info on ACTTYPE_SAMPLE_ACT1; the reply arrives through ActivityProxy's response
 * handler.
 */
using System.Collections.Generic;
using alvatro;

public class ActivitySampleProxy : Singleton<ActivitySampleProxy>
{
    public ActivitySampleProxy()
    {
    }

    public void RegisterEvent()
    {
    }

    private void RefreshPage(RALSAVO.RoleActInfo info)
    {
        if (info == null || info.actSubInfoList.Count == 0)
        {
            List<RALSAVO.ActivityType> actTypes = new List<RALSAVO.ActivityType>();
            actTypes.Add(RALSAVO.ActivityType.ACTTYPE_SAMPLE_ACT1);
            Singleton<ActivityProxy>.instance.Req_GetActInfo(1, actTypes);
            return;
        }
    }
}
