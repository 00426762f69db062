/*
 * Schedules a refresh of activity and task data. GetUpdateTimeSpan asks the server for a time
 * span, stores it in count_down, and starts UpdateInfoWaitTime. That coroutine waits that many
 * seconds, starts the refresh requests, and closes the activity panels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
    
public class UpDateInfoProxy : Singleton<UpDateInfoProxy> 
{
    /// <summary>
    /// Seconds until the next refresh; it is set from the server response and read when the wait
    /// starts.
    /// </summary>
    private uint count_down = 0;

    public UpDateInfoProxy()
    {

    }

    public void RegisterPage()
    { }

    ~UpDateInfoProxy()
    { }

    /// <summary>
    /// 计算刷新时间
    /// </summary>
    public IEnumerator GetUpdateTimeSpan()
    {
        WaitForResp<TSKGetRefreshTimeReq, TSKGetRefreshTimeResp> net = new WaitForResp<TSKGetRefreshTimeReq, TSKGetRefreshTimeResp>(
            new TSKGetRefreshTimeReq()
            {
                nRoleID = RoleManager.instance.RoleId
            });

        yield return CoroutineProvider.instance.StartCoroutine(net);

        // Yields 0 on a network error and 1 otherwise. The timer starts only when the response's
        // error code is 0.
        if (net.error.HasValue)
        {
            yield return 0;
        }
        else
        {
            if (net.resp.nErrorCode == 0)
            {
                count_down = net.resp.nTimeSpan;

                CoroutineProvider.instance.StartCoroutine(UpdateInfoWaitTime());
            }

            yield return 1;
        }
    }
    /// <summary>
    /// 在一段时间之后请求刷新各项信息
    /// </summary>
    private IEnumerator UpdateInfoWaitTime()
    {
        // The uint count becomes the float for WaitForSeconds, so 3600 waits one hour.
        yield return new WaitForSeconds(count_down);
        CoroutineProvider.instance.StartCoroutine(LoverTaskPanelProxy.instance.GetLoverTaskInfo());

        CoroutineProvider.instance.StartCoroutine(ActProxy.instance.GetActivityInfoReq());

        CoroutineProvider.instance.StartCoroutine(ActProxy.instance.GetSpecialActInfoReq());
        
        CoroutineProvider.instance.StartCoroutine(SignInProxy.instance.GetSignInfo());

        CoroutineProvider.instance.StartCoroutine(GuildTaskPanelProxy.instance.GetTaskInfo(false));
        MessengerBottleProxy.instance.FreshBaseInfo();
        MessengerBottleProxy.instance.PullBottleMsg();
        // The daily, activity and recharge panels are destroyed after the refresh requests are
        // started.
        ClosePanel();
    }

    public void ClosePanel()
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.DailyActivePanel);
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.ActivityPanel);
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.ActivityRechangePanel);

    }

    public void RegisterEvent()
    { }
}
