/*
 * Fetches leaderboards from the server in coroutines and passes successful results to the proxy's
 * view. getRankReq chooses the request by tab. The single and all tabs send paged queries by mode,
 * type and page. The friend tab sends the friends' role IDs plus the player's own, using a request
 * type picked by rank type: lover, guild or role. Each coroutine waits on WaitForResp and forwards
 * the reply only when net.error is null. Single and all replies are also checked for a nonzero
 * nErrorCode, which shows a message box instead of updating the view. Helpers map menu indices to
 * RankType and RankType to localized titles.
 */
using System.Collections;
using System.Collections.Generic;
using RALSAVO;


public class RankProxy : BaseProxy<IRankProxy>
{
    /// <summary>
    /// Tab values start at 1; getRankReq does nothing for any other value.
    /// </summary>
    public enum RankTabIndex
    {
        Single = 1,
        All = 2,
        Friend = 3,
    };

    public static long lastID = 0;

    public static void ShowRankPanel()
    {
        //解压UI资源压缩包
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
        {
            // If the UI package is not yet available, the panel event is not dispatched.
            return;
        }
        // Opening the panel is left to whoever listens for showRankPanel.
        Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.showRankPanel);
    }

    protected override void Awake()
    {
        base.Awake();
    }

    public void getRankReq(int mode, RankType type, int page, RankTabIndex index)
    {
        // Each branch starts its own coroutine on this proxy and returns at once; results reach
        // the view asynchronously.
        if (index == RankTabIndex.Single)
            StartCoroutine(getSingleRankReq(mode, type, page));
        else if (index == RankTabIndex.All)
            StartCoroutine(getAllRankReq(mode, type, page));
        else if (index == RankTabIndex.Friend)
        {
            // Lover and guild friend ranks use their own request and response types; every other
            // rank type uses the role rank request.
            if (type == RankType.EN_RT_LOVE)
                StartCoroutine(getFriendLoverRankReq2(type));
            else if (type == RankType.EN_RT_BANZHU)
                StartCoroutine(getFriendGuildRankReq2(type));
            else
                StartCoroutine(getFriendsRankReq2(type));
        }
    }

    //好友_Rank
    IEnumerator getFriendsRankReq(int mode, RankType type, int page)
    {
        FriendVO[] friendList = SingletonMonoBehaviour<FriendManager>.instance.GetAllFriends();
        RASGetRankReq req = new RASGetRankReq();
        req.mode = mode;
        req.rankType = type;
        req.pageID = page;

        // list refers to the request's own optionArr, so the IDs added below go into the request.
        List<long> list = req.optionArr;

        foreach (FriendVO vo in friendList)
            list.Add(vo.friendShip.friendID);

        // The player's own role ID is appended after the friends so the player appears in the
        // friends ranking.
        list.Add(SingletonMonoBehaviour<RoleManager>.instance.RoleId);

        WaitForResp<RASGetRankReq, RASGetRankResp> net = new WaitForResp<RASGetRankReq, RASGetRankResp>(req);

        yield return StartCoroutine(net);

        // The reply goes through RASGetRankResp, the same handler the single tab uses, so a
        // nonzero nErrorCode shows a message box.
        if (net.error == null)
            RASGetRankResp(net.resp);
    }

    IEnumerator getFriendsRankReq2(RankType type)
    {
        FriendVO[] friendList = SingletonMonoBehaviour<FriendManager>.instance.GetAllFriends();
        PDBGetRoleRankInfoReq req = new PDBGetRoleRankInfoReq();
        req.rankType = type;
        foreach (FriendVO vo in friendList)
            req.arrRoleID.Add(vo.friendShip.friendID);

        req.arrRoleID.Add(SingletonMonoBehaviour<RoleManager>.instance.RoleId);

        WaitForResp<PDBGetRoleRankInfoReq, PDBGetRoleRankInfoResp> net = new WaitForResp<PDBGetRoleRankInfoReq, PDBGetRoleRankInfoResp>(req);
        yield return StartCoroutine(net);
        // This reply goes straight to the view; no nErrorCode check is made here.
        if (net.error == null)
            view.getFriendRankResp_Role(type,net.resp);
    }
    IEnumerator getFriendLoverRankReq2(RankType type)
    {
        FriendVO[] friendList = SingletonMonoBehaviour<FriendManager>.instance.GetAllFriends();
        RLSGetLoverRankInfoReq req = new RLSGetLoverRankInfoReq();
        req.rankType = type;
        foreach (FriendVO vo in friendList)
            req.arrRoleID.Add(vo.friendShip.friendID);

        req.arrRoleID.Add(SingletonMonoBehaviour<RoleManager>.instance.RoleId);

        WaitForResp<RLSGetLoverRankInfoReq, RLSGetLoverRankInfoResp> net = new WaitForResp<RLSGetLoverRankInfoReq, RLSGetLoverRankInfoResp>(req);
        yield return StartCoroutine(net);
        // Lover ranks go to the view's lover handler without an nErrorCode check here.
        if (net.error == null)
            view.getFriendRankResp_Lover(type, net.resp);
    }
    IEnumerator getFriendGuildRankReq2(RankType type)
    {
        FriendVO[] friendList = SingletonMonoBehaviour<FriendManager>.instance.GetAllFriends();
        RLSGetGuildRankInfoReq req = new RLSGetGuildRankInfoReq();
        req.rankType = type;
        foreach (FriendVO vo in friendList)
            req.arrRoleID.Add(vo.friendShip.friendID);

        req.arrRoleID.Add(SingletonMonoBehaviour<RoleManager>.instance.RoleId);

        WaitForResp<RLSGetGuildRankInfoReq, RLSGetGuildRankInfoResp> net = new WaitForResp<RLSGetGuildRankInfoReq, RLSGetGuildRankInfoResp>(req);
        yield return StartCoroutine(net);
        // Guild ranks go to the view's guild handler without an nErrorCode check here.
        if (net.error == null)
            view.getFriendRankResp_Guild(type, net.resp);
    }

    IEnumerator getSingleRankReq(int mode, RankType type, int page)
    {
        RASGetRankReq req = new RASGetRankReq();
        req.mode = mode;
        req.rankType = type;
        req.pageID = page;

        WaitForResp<RASGetRankReq, RASGetRankResp> net = new WaitForResp<RASGetRankReq, RASGetRankResp>(req);

        yield return StartCoroutine(net);

        // A transport error leaves the view untouched; only a delivered reply reaches
        // RASGetRankResp.
        if (net.error == null)
            RASGetRankResp(net.resp);
    }


    public void RASGetRankResp(RASGetRankResp resp)
    {
        // A nonzero server error code shows the NetworkManager's message for that code, and the
        // view is not updated.
        if (resp.nErrorCode != 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox(SingletonBehaviour<NetworkManager>.instance.GetErrorMessage(resp.nErrorCode));
            return;
        }

        view.getRankResp(resp);
    }

    /// <summary>
    /// Public, unlike the other request coroutines, but it still has to run as a coroutine to send
    /// anything.
    /// </summary>
    public IEnumerator getAllRankReq(int mode, RankType type, int page)
    {
        RASGetAllRankReq req = new RASGetAllRankReq();
        req.mode = mode ; 
        req.rankType = type;
        req.pageID = page;

        WaitForResp<RASGetAllRankReq, RASGetAllRankResp> net = new WaitForResp<RASGetAllRankReq, RASGetAllRankResp>(req);

        yield return StartCoroutine(net);

        if (net.error == null)
            RASGetAllRankResp(net.resp);
    }

    public void RASGetAllRankResp(RASGetAllRankResp resp)
    {
        // This is the same error handling as RASGetRankResp, applied to the all-ranks reply.
        if (resp.nErrorCode != 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox(SingletonBehaviour<NetworkManager>.instance.GetErrorMessage(resp.nErrorCode));
            return;
        }

        view.getRankAllResp(resp);
    }


    public RankType getRankTypeByMenuIndex(int index)
    {
        // An index outside 1–8 falls through every case and returns this default value. For
        // example, 1 gives EN_RT_TOTALGOLD and 3 gives EN_RT_LEVEL; no index maps to
        // EN_RT_CHALLENGE.
        RankType type = new RankType();
        switch (index)
        {
            case 3:
                type = RankType.EN_RT_LEVEL;
                break;
            case 1:
                type = RankType.EN_RT_TOTALGOLD;
                break;
            case 2:
                type = RankType.EN_RT_TODAYGOLD;
                break;
            case 4:
                type = RankType.EN_RT_BANZHU;
                break;
            case 5:
                type = RankType.EN_RT_TRUMPET;
                break;
            case 6:
                type = RankType.EN_RT_LOVE;
                break;
            case 8:
                type = RankType.EN_RT_CHARM;
                break;
            case 7:
                type = RankType.EN_RT_DRESS;
                break;
        }

        return type;
    }

    public string getRankNameType(RankType type)
    {
        string tips = string.Empty;
        // Each case picks a language key, and the localized text is returned. EN_RT_CHARM has a
        // menu index but no case here.
        switch (type)
        {
            case RankType.EN_RT_LEVEL:
                tips = "LevelRank";
                break;
			case RankType.EN_RT_TOTALGOLD:
                    tips = "AllConsumeRank";
                break;
            case RankType.EN_RT_TODAYGOLD:
                    tips = "TodayConsumeRank";
                break;
            case RankType.EN_RT_BANZHU:
                tips = "GuildRank";

                break;
            case RankType.EN_RT_TRUMPET:
                tips = "HornScoreRank";
                break;
            case RankType.EN_RT_LOVE:
                tips = "LoverRank";
                break;
            case RankType.EN_RT_DRESS:
                tips = "ClothRank";
                break;
            case RankType.EN_RT_CHALLENGE:
                tips = "ChallengeRank";
                break;
        }
        return LanguageManager.Get(tips);
    }

    private void OnDestroy()
    {

    }
}
