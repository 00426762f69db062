using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// The messenger-bottle main panel. It shows how many bottles are waiting in "my bottles"; the
/// bottle proxies hand it the server's answers while it is open. Its buttons throw, pick and open
/// the bottles.
/// </summary>
public class MessengerBottleMain : BaseDialogPanel
{
    public UILabel myBottlesLabel;
    public GameObject myBottlesRedPoint;

    private int myBottlesCount;

    /// <summary>
    /// The base info answer carries only its error code; a good one shows the bottles the proxy
    /// holds.
    /// </summary>
    public void SetBottleBaseInfo(RLSTBBaseInfoResp resp)
    {
        if (resp.nErrorCode >= 0)
        {
            SetMyBottlesCount(Singleton<MessengerBottleProxy>.instance.tbBottleInfos.Count);
        }
    }

    public void SetMyUnreadBottlesInfo(RLSTBMyNewBottleInfoResp resp)
    {
        SetMyBottlesCount(resp.newBottles.Count);
    }

    /// <summary>
    /// A thrown bottle changes what the base info holds, so it is asked for again.
    /// </summary>
    public void OnRLSTBThrowBottleResp(RLSTBThrowBottleResp resp)
    {
        if (resp.nErrorCode >= 0)
        {
            Singleton<MessengerBottleProxy>.instance.FreshBaseInfo();
        }
    }

    /// <summary>
    /// A collected bottle arrives among the unread ones, so the unread list is asked for again.
    /// </summary>
    public void OnRLSTBCollectBottleResp(RLSTBCollectBottleResp resp)
    {
        Singleton<MessengerBottleProxy>.instance.GetUnreadBottle();
    }

    /// <summary>
    /// The proxy has already removed the opened or rethrown bottle from its list.
    /// </summary>
    public void OnRLSTBOperaBottleResp(RLSTBOperaBottleResp resp)
    {
        SetMyBottlesCount(Singleton<MessengerBottleProxy>.instance.tbBottleInfos.Count);
    }

    /// <summary>
    /// Replied bottles taken in from the friend panel are added to the count shown.
    /// </summary>
    public void AddMyBottlesFromFriendPanel(int count)
    {
        SetMyBottlesCount(myBottlesCount + count);
    }

    /// <summary>
    /// The throw button: the panel where the bottle is written.
    /// </summary>
    public void OnThrowClick()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.MoodBottle);
    }

    /// <summary>
    /// The pick button: a bottle picked from the sea arrives among the unread ones.
    /// </summary>
    public void OnPickClick()
    {
        Singleton<MessengerBottleProxy>.instance.GetBottle();
    }

    /// <summary>
    /// My bottles: the first unread one opens in the reply panel.
    /// </summary>
    public void OnMyBottlesClick()
    {
        List<TBBottleInfo> bottles = Singleton<MessengerBottleProxy>.instance.tbBottleInfos;
        if (bottles.Count > 0)
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ReplyMoodBottle, new UIData<TBBottleInfo>(bottles[0]));
        }
    }

    private void SetMyBottlesCount(int count)
    {
        myBottlesCount = count;
        if (myBottlesLabel != null)
        {
            myBottlesLabel.text = count.ToString();
        }
        if (myBottlesRedPoint != null)
        {
            NGUITools.SetActive(myBottlesRedPoint, count > 0);
        }
    }
}
