/*
 * Keeps the client's copy of the player's social relations (friends, the lover, recent playmates,
 * blacklisted roles and bottle friends) and runs the panels and server requests that change them.
 * Relations live in a list and a dictionary keyed by role ID, and AddRelationVO and
 * DeleteRelationVO keep the two in step. Public entry points open pickers or confirm boxes, then
 * start coroutines that wrap requests in WaitForResp and update the store on success. Private
 * handlers take server push and response objects and apply changes the same way, announcing each
 * change to the listener lists through WeakAction.Execute. The lover field points at the LoverVO
 * that is also held in the store, and wedding-barrage settings are cached per role in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using SLua;

/// <summary>
/// Marks the class for SLua binding generation, so script code can reach its public members.
/// </summary>
[CustomLuaClass]

/// <summary>
/// 好友管理器（好友、情侣）
/// </summary>
public class FriendManager : NetSingletonMonoBehaviour<FriendManager>
{
    #region 婚恋系统

    /// <summary>
    /// When true, RLSAddFriendNoti also registers an AddFriendHint pop-up for each new request; the
    /// pending record is stored either way.
    /// </summary>
    public bool ShowAddFreindApply;

    /// <summary>
    /// Cached show flag for wedding barrages; the true here is replaced by the stored value on the
    /// first read of WeddingBarrageIsShow.
    /// </summary>
    private bool MWeddingBarrageIsShow = true;
    /// <summary>
    /// Marks the show flag as loaded from PlayerPrefs; Clear resets it, so the next read loads the
    /// current role's key again.
    /// </summary>
    private bool GetWeddingBarrageIsShowInPrefs = false;

    /// <summary>
    /// Cached barrage color; only meaningful after the getter or setter of WeddingBarrageColor has
    /// run.
    /// </summary>
    private Color MWeddingBarrageColor;
    /// <summary>
    /// Set only by the WeddingBarrageColor setter; the getter does not set it, so reads go back to
    /// PlayerPrefs until a color has been assigned once.
    /// </summary>
    private bool GetWeddingBarrageColorInPrefs = false;

    // 告白卡道具ID
    public static uint NormalConfessionCardId = 200;//普通的告白卡
    /// <summary>
    /// GiveGiftToFriend(uint, int) compares against both card IDs to send a confession instead of a
    /// gift.
    /// </summary>
    public static uint LuxuryConfessionCardId = 202;//豪华的告白卡

    // 告白亲密度等级限制
    public static int ConfessionIntimacyLevel = 2;

    public static int WeddingLoveLevel = 2;

    /// <summary>
    /// 获取卡牌界面路径
    /// </summary>
    public static string GetConfessionUIPath(uint cardId)
    {
        // The card ID is appended to the base path, so card 202 yields LoverConfessionPanel
        // followed by "202" and each card gets its own panel path.
        return UIPath.LoverConfessionPanel + cardId.ToString();
    }

    public static string GetLoverConfessionConfirmUIPath(uint cardId)
    {
        // Builds the confirm-panel path in the same way, with the card ID appended to
        // LoverConfessionConfirmPanel.
        return UIPath.LoverConfessionConfirmPanel + cardId.ToString();
    }

    /// <summary>
    /// Backing field for LoverInfoLevel; RLSGetLoverInfoResp sets it from the server's lover level,
    /// and RLSUpdateLoverValueNoti recomputes it from the total lover value.
    /// </summary>
    private int loverInfoLevel = 0;

    /// <summary>
    /// Null while the player has no lover. RLSGetLoverInfoResp sets it, and LoadLover and
    /// BreakLoverVO clear it. The same object is also stored in the relation map under the lover's
    /// role ID.
    /// </summary>
    public LoverVO lover = null;

    /// <summary>
    /// 当前恋爱值，有变化自动推送消息
    /// </summary>
    public int curLoverValue = 0;

    /// <summary>
    /// Stored per role under "FriendManager_WeddingBarrageColor_" plus the role ID, so role 1001
    /// uses "..._1001". The value is packed into an int with NGUIMath.ColorToInt and unpacked with
    /// IntToColor. A missing key gives white.
    /// </summary>
    public Color WeddingBarrageColor
    {
        get
        {
            if (!GetWeddingBarrageColorInPrefs)
            {
                string key = string.Format("FriendManager_WeddingBarrageColor_" + SingletonMonoBehaviour<RoleManager>.instance.RoleId);
                if (PlayerPrefs.HasKey(key))
                {
                    MWeddingBarrageColor = NGUIMath.IntToColor(PlayerPrefs.GetInt(key));
                }
                else
                {
                    MWeddingBarrageColor = Color.white;
                }
            }

            return MWeddingBarrageColor;
        }
        set
        {
            // Writes to PlayerPrefs only when the color really changes, so assigning the same
            // value costs nothing.
            if (MWeddingBarrageColor != value)
            {
                MWeddingBarrageColor = value;

                string key = string.Format("FriendManager_WeddingBarrageColor_" + SingletonMonoBehaviour<RoleManager>.instance.RoleId);
                PlayerPrefs.SetInt(key, NGUIMath.ColorToInt(value));
                // After a write the cache matches storage, so later reads skip PlayerPrefs.
                GetWeddingBarrageColorInPrefs = true;
            }
        }
    }

    /// <summary>
    /// Stored per role as 1 or 0 under "FriendManager_WeddingBarrageIsShow_" plus the role ID, and
    /// cached after the first read.
    /// </summary>
    public bool WeddingBarrageIsShow
    {
        get
        {
            if (!GetWeddingBarrageIsShowInPrefs)
            {
                string key = string.Format("FriendManager_WeddingBarrageIsShow_" + SingletonMonoBehaviour<RoleManager>.instance.RoleId);
                // A missing key defaults to 1, which means shown; any stored value other than 1
                // reads as hidden.
                MWeddingBarrageIsShow = PlayerPrefs.GetInt(key, 1) == 1;
                GetWeddingBarrageIsShowInPrefs = true;
            }
            return MWeddingBarrageIsShow;
        }
        set
        {
            // Persists only on a real change, then marks the cache loaded so the next read does
            // not go back to storage.
            if (MWeddingBarrageIsShow != value)
            {
                MWeddingBarrageIsShow = value;

                string key = string.Format("FriendManager_WeddingBarrageIsShow_" + SingletonMonoBehaviour<RoleManager>.instance.RoleId);
                PlayerPrefs.SetInt(key, value ? 1 : 0);
                GetWeddingBarrageIsShowInPrefs = true;
            }
        }
    }

    //爱之证是否开启
    public bool IsOpenLoveToken
    {
        // False with no lover or no lover info. True once the lover has a keepsake ID or keepsake
        // level other than zero, or when the VIP table grants the role's VIP level a lover-token
        // level other than zero.
        get
        {
            if (lover == null) 
                return false;
            
            if (lover.loverInfo == null)
                return false;
            
            if ( lover.loverInfo.curKeepsakeID != 0 || lover.loverInfo.nKeepsakeLevel != 0)
                return true;

            // Lets the VIP level alone open the feature before any keepsake exists.
            if (VIPReader.GetVipValue(VIPConfigType.VIPConfigType_LoverTokenLevel, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel) != 0)
                return true;

            return false;
        }
    }

    /// <summary>
    /// 获取弹幕消息
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public string GetQuickBarrageMessage(int index)
    {
        // Builds the string-table key from the index, so index 3 looks up "QuickBarrage3". It
        // returns null when the table has no such key, which makes GetBarrageData fall back to the
        // barrage's own text.
        string key = "QuickBarrage" + index;
        if (Singleton<StringTableReader>.instance.HasItem(key))
        {
            return Singleton<StringTableReader>.instance.GetItem(key);
        }
        return null;
    }
    #endregion

    #region Facebook

    /// <summary>
    /// False when the game language is Simplified or when the module toggle "Facebook" is off; true
    /// in every other case.
    /// </summary>
    public bool HasFaceBookFriend
    {
        get
        {
            if (SingletonBehaviour<LanguageManager>.instance.Language == LanguageEnum.Simplified)
                return false;
            if (Singleton<ModuleToggleReader>.instance.GetItem("Facebook") == false) return false;

            return true;
        }
    }

    #endregion

    #region 添加好友领证

    /// <summary>
    /// Pending incoming friend requests, at most one per adder because RLSAddFriendNoti skips
    /// duplicates; its count drives the friend red point.
    /// </summary>
    private List<AddFriendRecordVO> addFriendRecords = new List<AddFriendRecordVO>();
    /// <summary>
    /// ToArray returns a new array on each call, so callers can iterate it while the list changes.
    /// </summary>
    public AddFriendRecordVO[] AddFriendRecords { get { return addFriendRecords.ToArray(); } }

    /// <summary>
    /// Raised at the end of RefreshFriendInfoByInfos, after the entries are stored but before the
    /// batched friendship details come back.
    /// </summary>
    public List<System.Action> OnRelationLoadAction = new List<System.Action>();

    #endregion

    #region NPC

    /// <summary>
    /// Awake fills this with a message NPC and one more system NPC; GetNPC searches it by type.
    /// </summary>
    public List<SystemNPC> SystemNPCs = new List<SystemNPC>();

    #endregion

    /// <summary>
    /// Raised when an entry's friendShip is set or updated: nickname change, intimacy push,
    /// friend-info response, or restoration from the blacklist.
    /// </summary>
    public List<System.Action<RelationVO>> OnFriendShipChangedAction = new List<System.Action<RelationVO>>();
    /// <summary>
    /// Raised by AddRelationVO each time an entry is stored, including when an existing entry is
    /// replaced.
    /// </summary>
    public List<System.Action<RelationVO>> OnAddRelationAction = new List<System.Action<RelationVO>>();
    /// <summary>
    /// Raised by DeleteRelationVO only when an entry was really removed.
    /// </summary>
    public List<System.Action<RelationVO>> OnRemoveRelationAction = new List<System.Action<RelationVO>>();
    /// <summary>
    /// Raised by RLSGetLoverInfoResp after the new LoverVO is stored and assigned to lover.
    /// </summary>
    public List<System.Action<LoverVO>> OnGetLoverAction = new List<System.Action<LoverVO>>();
    /// <summary>
    /// Raised by BreakLoverVO after lover has been set to null.
    /// </summary>
    public List<System.Action> OnLostLoverAction = new List<System.Action>();
    /// <summary>
    /// Raised on any change to the lover's info: declaration, lover value, marriage or keepsake
    /// fields.
    /// </summary>
    public List<System.Action<LoverVO>> OnLoverInfoChangedAction = new List<System.Action<LoverVO>>();
    /// <summary>
    /// Raised by RLSWearKeepsakeNoti only when the worn keepsake ID differs from the previous one.
    /// </summary>
    public List<System.Action> OnLoverKeepsakeChangedAction = new List<System.Action>();


    /// <summary>
    /// Keeps insertion order for GetAllRelations and GetAllFriends; it always holds the same
    /// entries as relationDic.
    /// </summary>
    private List<RelationVO> relations = new List<RelationVO>();
    /// <summary>
    /// Maps role ID to its single relation entry; a role can have only one relation type at a time.
    /// </summary>
    private Dictionary<long, RelationVO> relationDic = new Dictionary<long, RelationVO>();

    public int LoverInfoLevel
    {
        get { return loverInfoLevel; }
        set
        {
            loverInfoLevel = value;
        }
    }

    /// <summary>
    /// base.Awake runs first so the singleton is set up before the NPC list is filled. The message
    /// NPC is added first, and GetNPC returns the first entry of a matching type.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        SystemNPC messageNPC = new SystemNPC();
        messageNPC.npcType = SystemNPC.NPCType.SystemMessage;
        SystemNPCs.Add(messageNPC);

        SystemNPC kiki = new SystemNPC();
        kiki.npcType = SystemNPC.NPCType.KIKI;
        SystemNPCs.Add(kiki);
    }

    /// <summary>
    /// Linear search over the short NPC list; returns null when no entry has the requested type.
    /// </summary>
    public SystemNPC GetNPC(SystemNPC.NPCType npcType)
    {
        foreach (var npc in SystemNPCs)
        {
            if (npc.npcType == npcType)
            {
                return npc;
            }
        }

        return null;
    }

    void Start()
    {
    }


    /// <summary>
    /// Copies only the friend's role ID and nickname into the caller's role info; other fields are
    /// left as they were.
    /// </summary>
    public static void SetRoleInfo(FriendVO friend, ref PlayerPublicInfo role)
    {
        role.RoleID = friend.RoleId;
        role.Nick = friend.NickName;
    }

    //玩家登陆的时候，加载情侣数据
    public IEnumerator LoadLover()
    {
        // Clears lover before the request, so it stays null if the request fails; only a
        // successful response passes through RLSGetLoverInfoResp to set it again.
        lover = null;

        var net = new WaitForResp<RLSGetLoverInfoReq, RLSGetLoverInfoResp>(new RLSGetLoverInfoReq() {roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId});
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            RLSGetLoverInfoResp(net.resp);
            // The extra yield of 1 follows the handled response; a failed request ends the
            // coroutine without it.
            yield return 1;
        }
    }

    public IEnumerator getOtherLoadLover(long roleId, System.Action<RLSGetLoverInfoResp> backHandler)
    {
        // Looks up another role's lover info and hands the raw response to the callback without
        // touching local state; the callback is skipped on error.
        var net = new WaitForResp<RLSGetLoverInfoReq, RLSGetLoverInfoResp>(new RLSGetLoverInfoReq() {roleID = roleId});
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            backHandler(net.resp);
        }
    }

    /// <summary>
    /// 更新情侣宣言
    /// </summary>
    public void UpdateLoverDeclaration(string newLoverDeclaration)
    {
        // Sends nothing when there is no lover or the text is unchanged.
        if (lover == null)
        {
            return;
        }
        if (lover.LoverDeclaration == newLoverDeclaration)
        {
            return;
        }
        StartCoroutine(UpdateLoverDeclarationNet(newLoverDeclaration));
    }

    private IEnumerator UpdateLoverDeclarationNet(string newLoverDeclaration)
    {
        var net = new WaitForResp<RLSUpdateLoverDeclarationReq, RLSUpdateLoverDeclarationResp>(
            new RLSUpdateLoverDeclarationReq() {szDeclaration = newLoverDeclaration}, true);
        yield return StartCoroutine(net);
        if (net.error != null)
        {
            WeakAction.Execute(OnLoverInfoChangedAction, lover);
        }
    }

    /// <summary>
    /// Applies a pushed declaration only when a lover with info exists and the text differs, then
    /// notifies lover-info listeners.
    /// </summary>
    private void RLSUpdateLoverDeclarationNoti(RLSUpdateLoverDeclarationNoti noti)
    {
        if (lover == null)
        {
            return;
        }
        if (lover.loverInfo == null)
        {
            return;
        }

        if (lover.LoverDeclaration != noti.szDeclaration)
        {
            lover.loverInfo.loveDeclaration = noti.szDeclaration;
            WeakAction.Execute(OnLoverInfoChangedAction, lover);
        }
    }

    //玩家登陆的时候，加载好友数据
    public IEnumerator LoadFriends(FriendType ft = FriendType.FriendType_NULL)
    {
        // With the default FriendType_NULL the request's friendType is left unset; any other value
        // asks for that one type. The response is handled by RLSGetFriendListResp, and the
        // coroutine yields 1 on success or 0 on error.
        RLSGetFriendListReq req = new RLSGetFriendListReq();
        req.roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        if (ft != FriendType.FriendType_NULL)
        {
            req.friendType = ft;
        }

        var net = new WaitForResp<RLSGetFriendListReq, RLSGetFriendListResp>(req);
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            RLSGetFriendListResp(net.resp);
            yield return 1;
        }
        else
        {
            yield return 0;
        }
    }

    /// <summary>
    /// Resets the relation store and the show-flag cache together so a later login starts empty;
    /// lover, pending requests and the color cache are not reset here.
    /// </summary>
    public void Clear()
    {
        GetWeddingBarrageIsShowInPrefs = false;
        relationDic.Clear();
        relations.Clear();
    }

    //加载视频
    public void LoadWeddingVideo(int weddingId)
    {
        // Starts the playback request for one wedding; the replay begins only if the response
        // carries a video.
        StartCoroutine(GetWeddingVideoNet(weddingId));
    }

    private IEnumerator GetWeddingVideoNet(int weddingId)
    {
        // Nothing happens on a network error, a null response or a response without video.
        var net = new WaitForResp<GASGetWeddingVideoReq, GASGetWeddingVideoResp>(new GASGetWeddingVideoReq() {nWeddingID = weddingId});
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            if (net.resp != null)
            {
                if (net.resp.stVideo != null)
                {
                    WeddingCgGameInfo gameInfo = new WeddingCgGameInfo();

                    foreach (var itemId in net.resp.stVideo.arrWeddingItem)
                    {
                        // Item IDs missing from WeddingItemReader are skipped instead of added as
                        // nulls.
                        WeddingItemReader.TInfo item = Singleton<WeddingItemReader>.instance.GetItem((uint)itemId);

                        if (item != null)
                        {
                            gameInfo.weddingItems.Add(item);
                        }
                    }

                    gameInfo.weddingTime = net.resp.stVideo.nTime;

                    List<PlayerPublicInfo> players = new List<PlayerPublicInfo>();

                    // The position in the player array decides the roles: index 0 becomes the
                    // groom and index 1 the bride. With three players, the third is only added to
                    // playerInfos.
                    int i = 0;
                    foreach (var videoPlayer in net.resp.stVideo.arrPlayer)
                    {
                        DancePlayerPublicInfo player = new DancePlayerPublicInfo();
                        player.Gender = (uint) videoPlayer.gender;
                        player.RoleID = videoPlayer.nRoleID;
                        switch (i)
                        {
                            case 0:
                                gameInfo.GroomRoleId = videoPlayer.nRoleID;
                                break;
                            case 1:
                                gameInfo.BrideRoleId = videoPlayer.nRoleID;
                                break;
                        }
                        // The avatar list is emptied before it is filled, so only the video's
                        // avatar IDs remain.
                        player.avatarList.Clear();
                        foreach (var avatarId in videoPlayer.arrAvatarID)
                        {
                            player.avatarList.Add((uint) avatarId);
                        }
                        player.Nick = videoPlayer.szRoleName;
                        players.Add(player);
                        i++;
                    }

                    gameInfo.playerInfos = players.ToArray();

                    List<BarrageData> barrageList = new List<BarrageData>();
                    foreach (var videoBarrage in net.resp.stVideo.arrBarrage)
                    {
                        // Each recorded barrage goes through the same conversion as live barrages,
                        // keeping its time tick.
                        BarrageData bd = GetBarrageData(videoBarrage);
                        barrageList.Add(bd);
                    }
                    gameInfo.Barrages = barrageList.ToArray();
                    // Flags the game info as a playback before handing it to WaitingRoomManager.
                    gameInfo.isPlayBack = true;

                    SingletonMonoBehaviour<WaitingRoomManager>.instance.StartGame(gameInfo, true);
                }
            }
        }
    }

    /// <summary>
    /// Prefers the quick-message text for the barrage ID and falls back to szContent when none
    /// exists. A specified color wraps the text in a [t=color:RRGGBB] tag built with EncodeColor24,
    /// so pure red gives "[t=color:ff0000]text[/t]".
    /// </summary>
    public static BarrageData GetBarrageData(BarrageInfo barrageInfo)
    {
        BarrageData data = new BarrageData();
        // The method is static, so it reaches the quick-message table through the singleton
        // instance.
        string str = SingletonMonoBehaviour<FriendManager>.instance.GetQuickBarrageMessage(barrageInfo.nID);
        if (string.IsNullOrEmpty(str)) str = barrageInfo.szContent;
        if (barrageInfo.nColorSpecified)
        {
            Color color = NGUIMath.IntToColor(barrageInfo.nColor);
            data.message = string.Format("[t=color:{0}]{1}[/t]", NGUIText.EncodeColor24(color), str);
        }
        else
        {
            data.message = str;
        }

        data.time = barrageInfo.nTimeTick;
        return data;
    }

    /// <summary>
    /// Accepts any stored relation, not only friends, and shows the "not_friend" message otherwise.
    /// </summary>
    public void SetFriendNickName(long roleId, string newNickName)
    {
        if (!HasRelation(roleId))
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_friend"));
            return;
        }
        StartCoroutine(SetFriendNickNameNet(roleId, newNickName));
    }

    /// <summary>
    /// Returns the entry's NickName, or an empty string when the role has no relation.
    /// </summary>
    public string GetFriendNickName(long roleId)
    {
        if (HasRelation(roleId)) return GetRelationVO(roleId).NickName;
        return string.Empty;
    }

    /// <summary>
    /// On success it updates the local friendShip, notifies listeners, then pushes the nickname to
    /// RoleManager. The local update is skipped if the entry was removed meanwhile or has no
    /// friendShip.
    /// </summary>
    private IEnumerator SetFriendNickNameNet(long roleId, string newNickName)
    {
        var net = new WaitForResp<RLSUpdateFriendNickNameReq, RLSUpdateFriendNickNameResp>(new RLSUpdateFriendNickNameReq() {friendID = roleId, newNickName = newNickName});
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            var r = GetRelationVO(roleId);
            if (r != null && r.friendShip != null)
            {
                r.friendShip.friendNickName = newNickName;

                WeakAction.Execute(OnFriendShipChangedAction, r);

                //更新昵称
                SingletonMonoBehaviour<RoleManager>.instance.SetRoleNickName(r.RoleId, newNickName);
            }
        }
    }

    /// <summary>
    /// 获取最近玩过的玩家
    /// </summary>
    public IEnumerator GetPlaymateVO(long roleId, RefData<PlaymateVO> refData)
    {
        // Takes one of three paths. An existing playmate only gets a fresh addTime. A friend gets
        // a new PlaymateVO sharing its friendShip, which is not stored. Any other role is looked
        // up, stored as a new playmate, and given its public info. refData.data holds the result
        // in each case.
        PlaymateVO playmate = null;
        if (isPlayMeta(roleId))
        {
            // The cast cannot give null here because isPlayMeta has just confirmed the entry's
            // type.
            playmate = GetRelationVO(roleId) as PlaymateVO;
            playmate.addTime = Singleton<TimeManager>.instance.GetServerSeconds();
            refData.data = playmate;
        }
        else
        {
            playmate = new PlaymateVO();
            playmate.addTime = Singleton<TimeManager>.instance.GetServerSeconds();
            playmate.RoleId = roleId;
            if (isFriend(roleId))
            {
                playmate.friendShip = GetFriendVO(roleId).friendShip;
                refData.data = playmate;
            }
            else
            {
                RefData<PlayerPublicInfo> getRole = new RefData<PlayerPublicInfo>();
                // Waits for the public info; roleInfo is attached after AddRelationVO, so add
                // listeners see the entry before roleInfo is set.
                yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRolePublicInfo(roleId, getRole));
                refData.data = playmate;
                AddRelationVO(playmate);
                playmate.roleInfo = getRole.data;
            }
        }
    }

    /// <summary>
    /// resultAction gets 1 when the invite request succeeds, and 0 when the picked role is not a
    /// friend, the request fails or the panel is closed.
    /// </summary>
    public void ShowAskForFriend(int stageId, System.Action<int> resultAction)
    {
        SelectFriendPanel.UIInitData uiData = new SelectFriendPanel.UIInitData();
        uiData.okLabel = Singleton<StringTableReader>.instance.GetItem("Invite");
        uiData.SingleSelectCallBack = (roleId) =>
        {
            //邀请ID
            if (isFriend(roleId))
            {
                var req = new COSFixupMatchReq();
                req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
                req.nID = stageId;
                req.source = (SourceChannel) 3211266; //副本里面邀请好友，前缀+副本ID
                req.arrTarget.Add(roleId);

                // Runs on CoroutineProvider rather than this behaviour, matching HelpAskFriendNet,
                // which also starts its request there.
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(HelpAskFriendNet(req, resultAction));
            }
            else
            {
                resultAction(0);
            }
        };
        uiData.CloseCallBack = () => { resultAction(0); };
        var left = new UIData<SelectFriendPanel.UIInitData>(uiData);
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectFriendPanel, left);
    }


    /// <summary>
    /// Turns the request outcome into the 1 or 0 that ShowAskForFriend's caller expects.
    /// </summary>
    private IEnumerator HelpAskFriendNet(COSFixupMatchReq req, System.Action<int> resultAction)
    {
        var net = new WaitForResp<COSFixupMatchReq, COSFixupMatchResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null)
        {
            resultAction(1);
        }
        else
        {
            resultAction(0);
        }
    }

    /// <summary>
    /// Stops with a "YetOpen" message when the Wedding module is off, and stops silently when
    /// CheckAndLoadPackage returns false for the UI package. Only after both checks does it play a
    /// voice line and open the hall panel.
    /// </summary>
    public void OpenWeddingHall()
    {
        bool toggle = Singleton<ModuleToggleReader>.instance.GetItem("Wedding");
        if (!toggle)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("YetOpen");
            return;
        }

        if(!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI)) return;

        // An even random result, such as 42, picks jiaofu_01; an odd one, such as 17, picks
        // jiaofu_02.
        SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect(string.Format("voice/{0}",Util.Random(0,100) % 2 == 0 ?"jiaofu_01":"jiaofu_02"), true, null);
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.WeddingHallPanel);
    }

    /// <summary>
    /// Requires a friend entry and, when friendShip is present, an intimacy level of at least
    /// ConfessionIntimacyLevel (2), so level 1 is refused. A friend without friendShip passes the
    /// check. The card choice panel receives the role ID.
    /// </summary>
    public void ShowConfession(long roleId)
    {
        if (!isFriend(roleId))
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_friend"));
            return;
        }

        FriendVO friend = GetFriendVO(roleId);
        //判断亲密度是否够表白
        if (friend.friendShip != null && friend.friendShip.intimacyLevel < ConfessionIntimacyLevel)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("IntimacyLevelNotEnough"));
            return;
        }

        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectConfessionPanel, new UIData<long>(roleId));
    }

    /// <summary>
    /// Registers a confession hint with the flag set to true and no message or name; no friend or
    /// intimacy check is made here.
    /// </summary>
    public void ShowConfession(long roleId, uint itemId)
    {
        //告白弹出界面
        ShowConfessionHint hint = new ShowConfessionHint(roleId, true, itemId, null, null);
        Singleton<HintProxy>.instance.Register(hint);
    }

    /// <summary>
    /// Registers the hint with the flag set to false and the confesser's message and name;
    /// RLSConfessNoti uses it for incoming confessions.
    /// </summary>
    public void ShowConfessionConfirm(long roleId, uint itemId, string message, string roleName)
    {
        ShowConfessionHint hint = new ShowConfessionHint(roleId, false, itemId, message, roleName);
        Singleton<HintProxy>.instance.Register(hint);
    }

    public void OpenPrivateChat(long roleId)
    {
        SingletonMonoBehaviour<ChatManager>.instance.PrivateChat(roleId);
    }

    /// <summary>
    /// Does nothing without a lover. An item is listed when it is held or has a GoodsReader entry.
    /// The list is sorted by held count, largest first. The selection is sent as parallel arrays of
    /// item IDs and counts to Req_UseItem for the player's own role.
    /// </summary>
    public void UseAddLoverValueItems()
    {
        if (lover == null)
        {
            return;
        }

        SelectItemsPanel.UIData uiData = new SelectItemsPanel.UIData();
        uiData.title = "使用";

        List<uint> itemList = new List<uint>();
        foreach (var itemData in Singleton<ItemReader>.instance.AttributeHearts)
        {
            bool have = false;
            if (Singleton<ItemProxy>.instance.GetItemCountByItemID((int) itemData.Id) > 0)
            {
                have = true;
            }
            GoodsData goodsData = Singleton<GoodsReader>.instance.GetItem(itemData.Id);
            if (goodsData != null)
            {
                have = true;
            }

            if (have)
            {
                itemList.Add(itemData.Id);
            }
        }

        itemList.Sort((i1, i2) =>
        {
            // Returns count(i2) minus count(i1), so with counts 5 and 2 the item held 5 times
            // sorts first.
            return Singleton<ItemProxy>.instance.GetItemCountByItemID((int) i2) - Singleton<ItemProxy>.instance.GetItemCountByItemID((int) i1);
        });

        uiData.itemIdList = itemList.ToArray();
        uiData.title = Singleton<StringTableReader>.instance.GetItem("send");
        uiData.SelectCallBack = (dic) =>
        {
            List<int> title = new List<int>();
            List<uint> content = new List<uint>();

            if (dic.Count > 0)
            {
                // Builds both arrays in one loop, so index k of the IDs and of the counts always
                // describe the same selection.
                foreach (KeyValuePair<uint, int> ss in dic)
                {
                    title.Add((int) ss.Key);
                    content.Add((uint) ss.Value);
                }

                StartCoroutine( Singleton<ItemProxy>.instance.Req_UseItem(SingletonMonoBehaviour<RoleManager>.instance.RoleId, title.ToArray(), content.ToArray()));
            }
        };

        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectItemsPanel, new UIData<SelectItemsPanel.UIData>(uiData));
    }

    /// <summary>
    /// Checks for a friend entry first, then lists gift items that are held or have a GoodsReader
    /// entry, sorted by held count, largest first. The chosen quantities go out in one send
    /// request.
    /// </summary>
    public void GiveGiftToFriend(long roleId)
    {
        if (!isFriend(roleId))
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_friend"));

            return;
        }

        SelectItemsPanel.UIData uiData = new SelectItemsPanel.UIData();
        List<uint> itemList = new List<uint>();

        foreach (var itemData in Singleton<ItemReader>.instance.giftItems)
        {
            bool have = false;
            if (Singleton<ItemProxy>.instance.GetItemCountByItemID((int) itemData.Id) > 0)
            {
                have = true;
            }
            GoodsData goodsData = Singleton<GoodsReader>.instance.GetItem(itemData.Id);
            if (goodsData != null)
            {
                have = true;
            }

            if (have)
            {
                itemList.Add(itemData.Id);
            }
        }

        itemList.Sort((i1, i2) =>
        {
            return Singleton<ItemProxy>.instance.GetItemCountByItemID((int) i2) - Singleton<ItemProxy>.instance.GetItemCountByItemID((int) i1);
        });

        uiData.itemIdList = itemList.ToArray();
        uiData.title = Singleton<StringTableReader>.instance.GetItem("send");
        uiData.SelectCallBack = (dic) =>
        {
            if (dic.Count > 0)
            {
                RLSSendGiftToFriendReq req = new RLSSendGiftToFriendReq();
                req.friendID = roleId;

                // Each selected item becomes one ItemBase entry, so picking two items sends two
                // entries in one request.
                foreach (var kv in dic)
                {
                    RALSAVO.ItemBase itemBase = new RALSAVO.ItemBase();
                    itemBase.nItemID = (int) kv.Key;
                    itemBase.nQuantity = (uint) kv.Value;
                    req.arrGiftList.Add(itemBase);
                }

                StartCoroutine(GiveItemToFriendNet(req));
            }
        };
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectItemsPanel, new UIData<SelectItemsPanel.UIData>(uiData));
    }

    /// <summary>
    /// Friend picker for confessions; a pick goes through ShowConfession(long), so the intimacy
    /// check applies there.
    /// </summary>
    public void ConfessionToFriend()
    {
        SelectFriendPanel.UIInitData uiData = new SelectFriendPanel.UIInitData();
        uiData.maskLabel = Singleton<StringTableReader>.instance.GetItem("IntimacyLevelNotEnough");
        uiData.okLabel = Singleton<StringTableReader>.instance.GetItem("confession");
        uiData.SingleSelectCallBack = (roleId) =>
        {
            if (isFriend(roleId))
            {
                SingletonMonoBehaviour<FriendManager>.instance.ShowConfession(roleId);
            }
        };
        UIData<SelectFriendPanel.UIInitData> left = new UIData<SelectFriendPanel.UIInitData>(uiData);
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectFriendPanel, left);
    }

    /// <summary>
    /// With none of the item held, the buy panel opens instead. Confession cards route a picked
    /// friend to the two-argument ShowConfession. Any other item is sent as count units in a gift
    /// request.
    /// </summary>
    public void GiveGiftToFriend(uint itemId, int count)
    {
        if (Singleton<ItemProxy>.instance.GetItemCountByItemID ((int)itemId) <= 0) {
            Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel (itemId);
            return;
        }

        SelectFriendPanel.UIInitData uiData = new SelectFriendPanel.UIInitData();
        if (itemId == NormalConfessionCardId || itemId == LuxuryConfessionCardId)
        {
            uiData.maskLabel = Singleton<StringTableReader>.instance.GetItem("IntimacyLevelNotEnough");
            uiData.okLabel = Singleton<StringTableReader>.instance.GetItem("confession");
        }
        else
        {
            uiData.okLabel = Singleton<StringTableReader>.instance.GetItem("send");
        }

        uiData.SingleSelectCallBack = (roleId) =>
        {
            if (isFriend(roleId))
            {
                // The card ID decides the path again inside the callback, because the labels
                // chosen above only change the panel's text.
                if (itemId == NormalConfessionCardId || itemId == LuxuryConfessionCardId)
                {
                    ShowConfession(roleId,itemId);
                }
                else
                {
                    RLSSendGiftToFriendReq req = new RLSSendGiftToFriendReq();
                    req.friendID = roleId;
                    RALSAVO.ItemBase itemBase = new RALSAVO.ItemBase();
                    itemBase.nItemID = (int)itemId;
                    itemBase.nQuantity = (uint)count;
                    req.arrGiftList.Add(itemBase);

                    StartCoroutine(GiveItemToFriendNet(req));
                }
            }
        };
        UIData<SelectFriendPanel.UIInitData> left = new UIData<SelectFriendPanel.UIInitData>(uiData);
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectFriendPanel, left);
    }

    /// <summary>
    /// Generic friend picker; the caller's action runs only when the picked role is a friend.
    /// </summary>
    public void SelectFriendAction(string okDesc,System.Action<long> action)
    {
        SelectFriendPanel.UIInitData uiData = new SelectFriendPanel.UIInitData();
        uiData.okLabel = okDesc;
        uiData.SingleSelectCallBack = (roleId) =>
        {
            if (isFriend(roleId))
            {
                action(roleId);
            }
        };
        UIData<SelectFriendPanel.UIInitData> left = new UIData<SelectFriendPanel.UIInitData>(uiData);
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SelectFriendPanel, left);
    }

    /// <summary>
    /// Shows "send_ok" on success; errors show nothing from this method.
    /// </summary>
    private IEnumerator GiveItemToFriendNet(RLSSendGiftToFriendReq req)
    {
        var net = new WaitForResp<RLSSendGiftToFriendReq, RLSSendGiftToFriendResp>(req);

        yield return StartCoroutine(net);
        if (net.error == null)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("send_ok"));
        }
    }

    /// <summary>
    /// Only sends the request; the friend entry is added later, when RLSAddFriendFinishNoti reports
    /// that the other side agreed.
    /// </summary>
    public void AddFriend(long friendId, SourceChannel source)
    {
        StartCoroutine(AddFriendNet(friendId, source));
    }

    private IEnumerator AddFriendNet(long friendId, SourceChannel source)
    {
        // Targets the role by ID and passes the caller's source channel along.
        var net = new WaitForResp<RLSAddFriendReq, RLSAddFriendResp>(new RLSAddFriendReq() {addDestType = AddDestType.AddDestType_RoleID, nSourceID = source, addeeID = friendId}, true
            );
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("success_friend_apply"));
        }
    }


    /// <summary>
    /// Refuses to delete the current lover; the local entry is removed by RLSDeleteFriendNoti, not
    /// here.
    /// </summary>
    public void RemoveFriend(long friendId)
    {
        if (lover != null && lover.RoleId == friendId)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("remove_lover_first"));
            return;
        }

        new WaitForResp<RLSDeleteFriendReq, RLSDeleteFriendResp>(new RLSDeleteFriendReq() {deleteeID = friendId, type = FriendType.FriendType_Normal});
    }

    /// <summary>
    /// Deletes a bottle friend; unlike RemoveFriend it has no lover check.
    /// </summary>
    public void RemoveBFriend(long friendId)
    {
        new WaitForResp<RLSDeleteFriendReq, RLSDeleteFriendResp>(new RLSDeleteFriendReq() {deleteeID = friendId, type = FriendType.FriendType_BFriend});
    }

    /// <summary>
    /// 把角色加入黑名单
    /// </summary>
    public void JoinRoleToBlankList(long roleId)
    {
        // Works as a toggle. The player's own role is ignored. A role already blacklisted gets a
        // confirm box for removal showing its name. Any other role goes through PopBlankComfirm
        // for adding.
        if (SingletonMonoBehaviour<RoleManager>.instance.RoleId == roleId)
        {
            return;
        }

        if (SingletonMonoBehaviour<FriendManager>.instance.isBlankList(roleId))
        {
            BlankListFriendVO blankList = (SingletonMonoBehaviour<FriendManager>.instance.GetRelationVO(roleId) as BlankListFriendVO);

            Singleton<MessageBoxManager>.instance.ShowConfirmBox(string.Format(
               Singleton<StringTableReader>.instance.GetItem("confirm_removeblacklist"), blankList.NickName),
               (result) =>
               {
                   if (result == MessageBoxManager.Result.Ok)
                   {
                       RemoveRoleForBlankList(roleId);
                   }
               }, true);
        }
        else
        {
            StartCoroutine(PopBlankComfirm(roleId));
        }
    }

    /// <summary>
    /// Fetches the role's public info so the confirm text can name it; if none comes back, the
    /// unnamed "confirm_addblacklist" text is used.
    /// </summary>
    private IEnumerator PopBlankComfirm(long roleId)
    {
        var getRole = new RefData<PlayerPublicInfo>();

        yield return
            StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRolePublicInfo(roleId, getRole));

        string comfimStr = Singleton<StringTableReader>.instance.GetItem("confirm_addblacklist");
        if (getRole.data != null)
        {
            comfimStr = string.Format(Singleton<StringTableReader>.instance.GetItem("confirm_addblacklist2"), getRole.data.Nick);
        }

        Singleton<MessageBoxManager>.instance.ShowConfirmBox(comfimStr,
                (result) =>
                {
                    if (result == MessageBoxManager.Result.Ok)
                    {
                        // Goes through AddRoleToBlankList, which checks the state again, because
                        // it may have changed while the box was open.
                        SingletonMonoBehaviour<FriendManager>.instance.AddRoleToBlankList(roleId);
                    }
                }, true);
    }

    /// <summary>
    /// Skips roles already blacklisted and refuses the current lover with a fixed message.
    /// </summary>
    private void AddRoleToBlankList(long friendId)
    {
        if (isBlankList(friendId))
        {
            return;
        }

        if (lover != null && lover.RoleId == friendId)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage("对方是你情侣，要先解除情侣关系");
            return;
        }

        StartCoroutine(AddRoleToBlankListNet(friendId));
    }

    //添加至黑名单
    private IEnumerator AddRoleToBlankListNet(long roleId)
    {
        // On success a friend's entry is deleted and replaced by a BlankListFriendVO copied from
        // it, so listeners see a removal and then an addition. Any other role goes through
        // GetNewFriend, which also drops its pending requests and fetches its friendship info.
        var net = new WaitForResp<RLSAddBlackListReq, RLSAddBlackListResp>(new RLSAddBlackListReq() { addeeID = roleId }, true);
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            if (isFriend(roleId))
            {
                var friend = GetFriendVO(roleId);
                DeleteRelationVO(roleId);

                var blankListFriend = new BlankListFriendVO();
                blankListFriend.CopyForm(friend);
                AddRelationVO(blankListFriend);
            }
            else
            {
                BlankListFriendVO blankListFriend = new BlankListFriendVO();
                blankListFriend.RoleId = roleId;
                GetNewFriend(roleId, blankListFriend);
            }

            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("ok_add_blacklist"));
        }
    }

    //从黑名单里移除
    public void RemoveRoleForBlankList(long roleId)
    {
        // Sends nothing unless the role is currently blacklisted.
        if (!isBlankList(roleId))
        {
            return;
        }

        StartCoroutine(RemoveRoleForBlankListNet(roleId));
    }

    private IEnumerator RemoveRoleForBlankListNet(long friendId)
    {
        var net = new WaitForResp<RLSRemoveBlackListReq, RLSRemoveBlackListResp>(new RLSRemoveBlackListReq() {removeeID = friendId}, true);
        yield return StartCoroutine(net);
        // The entry is checked again after the response in case another change removed it while
        // waiting.
        if (net.error == null && isBlankList(friendId))
        {
            // After deleting the blacklist entry it asks for that role's friend info to restore
            // any relation the server still holds; only friendInfo[0] is read because one ID was
            // requested.
            DeleteRelationVO(friendId);

            RLSGetFriendInfoReq GetFriendReq = new RLSGetFriendInfoReq();
            GetFriendReq.roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
            GetFriendReq.friendID.Add(friendId);
            var GetFriendNet = new WaitForResp<RLSGetFriendInfoReq, RLSGetFriendInfoResp>(GetFriendReq);
            yield return StartCoroutine(GetFriendNet);
            if (GetFriendNet.error == null)
            {
                if (GetFriendNet.resp.nErrorCode == 0)
                {
                    // A FriendType_NULL type means no relation remains, so nothing is stored.
                    if (GetFriendNet.resp.friendInfo[0].friendType != (int)FriendType.FriendType_NULL)
                    {
                        FriendInfo friendInfo = GetFriendNet.resp.friendInfo[0];
                        // The entry is stored before friendShip is attached, so
                        // OnAddRelationAction fires first and OnFriendShipChangedAction follows
                        // with the filled-in data.
                        RelationVO newRelativo = GetAndCreateFriendVO((FriendType)friendInfo.friendType);
                        if (newRelativo != null)
                        {
                            newRelativo.RoleId = friendInfo.friendID;
                            AddRelationVO(newRelativo);
                            newRelativo.friendShip = friendInfo;
                            WeakAction.Execute(OnFriendShipChangedAction, newRelativo);
                        }
                        else
                        {
                            GetNewFriend(friendId);
                        }
                    }
                }
            }
        }
    }
    #region 关系查询

    /// <summary>
    /// TryGetValue leaves the out value null for an unknown role, so callers get null.
    /// </summary>
    public RelationVO GetRelationVO(long RoleId)
    {
        RelationVO relationVo;
        relationDic.TryGetValue(RoleId, out relationVo);
        return relationVo;
    }

    /// <summary>
    /// The as cast gives null when the stored entry is of another relation type.
    /// </summary>
    public BottleFriendVO GetBottleFriendVO(long RoleId)
    {
        return GetRelationVO(RoleId) as BottleFriendVO;
    }

    public FriendVO GetFriendVO(long RoleId)
    {
        return GetRelationVO(RoleId) as FriendVO;
    }

    #endregion

    public bool HasRelation(long roleId)
    {
        return relationDic.ContainsKey(roleId);
    }

    /// <summary>
    /// True for any entry whose runtime type is FriendVO or derives from it.
    /// </summary>
    public bool isFriend(long RoleId)
    {
        RelationVO r = GetRelationVO(RoleId);
        if (r != null)
        {
            return r is FriendVO;
        }
        return false;
    }

    public bool isBFriend(long RoleId)
    {
        RelationVO r = GetBottleFriendVO(RoleId);
        if (r != null)
        {
            return r is BottleFriendVO;
        }
        return false;
    }

    /// <summary>
    /// True only when the stored entry is a PlaymateVO or derives from it.
    /// </summary>
    public bool isPlayMeta(long RoleId)
    {
        RelationVO r = GetRelationVO(RoleId);
        if (r != null)
        {
            return r is PlaymateVO;
        }
        return false;
    }

    /// <summary>
    /// True only when the stored entry is a BlankListFriendVO or derives from it.
    /// </summary>
    public bool isBlankList(long RoleId)
    {
        RelationVO r = GetRelationVO(RoleId);
        if (r != null)
        {
            return r is BlankListFriendVO;
        }
        return false;
    }

    /// <summary>
    /// Returns a new array in insertion order, which AddRelationVO changes by appending re-added
    /// entries.
    /// </summary>
    public RelationVO[] GetAllRelations()
    {
        return relations.ToArray();
    }

    /// <summary>
    /// Keeps insertion order and returns only FriendVO entries and their subclasses.
    /// </summary>
    public FriendVO[] GetAllFriends()
    {
        List<FriendVO> temps = new List<FriendVO>();
        foreach (var relation in relations)
        {
            if (relation is FriendVO)
            {
                temps.Add((FriendVO)relation);
            }
        }
        return temps.ToArray();
    }

    /// <summary>
    /// 解除情侣关系
    /// </summary>
    public void BreakLover()
    {
        // Does nothing without a lover. For a married couple, holding none of item 3517 opens its
        // buy panel and stops. Otherwise a confirm box shows how long the relation has lasted, and
        // confirming runs BreakLoverCoroutine.
        if (lover == null)
        {
            return;
        }

        string msg = string.Empty;
        // Elapsed seconds since confressTime: a server time of 1,000,000 with confressTime 913,600
        // gives 86,400. Both values are cast to uint, so a confressTime later than the server time
        // would wrap to a very large number.
        var diff = (uint)Singleton<TimeManager>.instance.GetServerSeconds() - (uint)lover.loverInfo.confressTime;
        if (lover.isMarray)
        {
            if (Singleton<ItemProxy>.instance.GetItemCountByItemID(3517) <= 0)
            {
                Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(3517);
                return;
            }

            msg = Singleton<StringTableReader>.instance.GetItem("confirm_remove_lover_inmarray", DateTimeUtils.TimeFormat2(diff));
        }
        else
        {
            msg = Singleton<StringTableReader>.instance.GetItem("confirm_remove_lover", DateTimeUtils.TimeFormat2(diff));
        }

        Singleton<MessageBoxManager>.instance.ShowConfirmBox(msg,
            (result) =>
            {
                if (result == MessageBoxManager.Result.Ok)
                {
                    StartCoroutine(BreakLoverCoroutine());
                }
            }
        , true);
    }

    /// <summary>
    /// On success every pending record from that role is removed and the red point is recounted.
    /// The friend entry itself arrives through RLSAddFriendFinishNoti.
    /// </summary>
    public IEnumerator AnswerAddFriendRecord(long roleId, AnswerResultType type)
    {
        var net = new WaitForResp<RLSAnswerAddFriendReq, RLSAnswerAddFriendResp>(new RLSAnswerAddFriendReq() {adderID = roleId, answerAddFriend = type});
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            List<AddFriendRecordVO> temps = new List<AddFriendRecordVO>();
            // The loop runs over a copy because removing from addFriendRecords while enumerating
            // it would throw.
            temps.AddRange(addFriendRecords);
            foreach (var cRecord in temps)
            {
                if (cRecord.roleId == roleId)
                {
                    addFriendRecords.Remove(cRecord);
                }
            }

            CalculateFriendRedPointCount();
        }
    }

    /// <summary>
    /// lover is checked again because it may have been cleared between the confirm box and this
    /// coroutine.
    /// </summary>
    private IEnumerator BreakLoverCoroutine()
    {
        if (lover != null)
        {
            var net = new WaitForResp<RLSBreakupReq, RLSBreakupResp>(new RLSBreakupReq() {breakeeID = lover.RoleId});
            yield return StartCoroutine(net);
            if (net.error == null)
            {
                BreakLoverVO();
            }
        }
    }

    /// <summary>
    /// Shows the break-up hint, turns the lover's entry back into a plain friend entry that keeps
    /// its friendShip, clears lover, notifies listeners and clears lover tasks. RLSBreakupNoti also
    /// calls it; a call with no lover skips the hint and the conversion but still fires
    /// OnLostLoverAction.
    /// </summary>
    private void BreakLoverVO()
    {
        if (SingletonMonoBehaviour<FriendManager>.instance.lover != null && SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo != null)
        {
            bool isMarray = SingletonMonoBehaviour<FriendManager>.instance.lover.isMarray;

            ShowConfessionResultHint hint = new ShowConfessionResultHint(SingletonMonoBehaviour<FriendManager>.instance.lover.NickName, SingletonMonoBehaviour<RoleManager>.instance.RoleName, isMarray ? ShowConfessionResultHint.ResultType.BreakMarray : ShowConfessionResultHint.ResultType.BreakLover);
            Singleton<HintProxy>.instance.Register(hint);

            FriendVO friendVO = GetFriendVO(SingletonMonoBehaviour<FriendManager>.instance.lover.RoleId);
            if (lover != null)
            {
                DeleteRelationVO(friendVO.RoleId);

                // FriendType_Normal always maps to a FriendVO, so the lover's friendShip and role
                // ID carry over into an ordinary friend entry.
                RelationVO relation = GetAndCreateFriendVO(FriendType.FriendType_Normal);
                relation.friendShip = friendVO.friendShip;
                relation.RoleId = friendVO.RoleId;
                AddRelationVO(relation);
            }
        }
        lover = null;
        WeakAction.Execute(OnLostLoverAction);
        
        Singleton<LoverTaskPanelProxy>.instance.ClearTask();
    }

    /// <summary>
    /// Drops every pending request from the role, recounts the red point, and replaces any existing
    /// entry with vo, or with a new FriendVO when vo is null. Friendship info is fetched when the
    /// entry has none.
    /// </summary>
    private void GetNewFriend(long roleid, RelationVO vo = null)
    {
        // Runs backwards so RemoveAt does not shift entries that are still to be checked: with
        // records [A, B, A], index 2 and then index 0 are removed.
        for (int i = addFriendRecords.Count - 1; i >= 0; --i)
        {
            if (addFriendRecords[i].roleId == roleid)
            {
                addFriendRecords.RemoveAt(i);
            }
        }

        CalculateFriendRedPointCount();

        if (HasRelation(roleid))
        {
            DeleteRelationVO(roleid);
        }

        if (vo == null)
        {
            vo = new FriendVO();
        }

        vo.RoleId = roleid;
        AddRelationVO(vo);

        if (vo.friendShip == null)
        {
            List<long> roleIds = new List<long>();
            roleIds.Add(vo.RoleId);
            StartCoroutine(GetFriendInfoCoroutine(roleIds));
        }
    }

    /// <summary>
    /// One request for all given IDs; the response is applied by RLSGetFriendInfoResp.
    /// </summary>
    private IEnumerator GetFriendInfoCoroutine(List<long> roleIds)
    {
        var req = new RLSGetFriendInfoReq();
        req.roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.friendID.AddRange(roleIds);
        var net = new WaitForResp<RLSGetFriendInfoReq, RLSGetFriendInfoResp>(req);
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            RLSGetFriendInfoResp(net.resp);
        }
    }

    /// <summary>
    /// Keeps one entry per role: an existing entry is deleted first, which raises
    /// OnRemoveRelationAction, and the new one is then stored and appended to the end of relations.
    /// </summary>
    private void AddRelationVO(RelationVO friendvo)
    {
        if (relationDic.ContainsKey(friendvo.RoleId))
        {
            DeleteRelationVO(friendvo.RoleId);
        }

        // After the deletion above the key is absent, so the entry is stored and
        // OnAddRelationAction fires on every call.
        if (!relationDic.ContainsKey(friendvo.RoleId))
        {
            relationDic[friendvo.RoleId] = friendvo;
            WeakAction.Execute(OnAddRelationAction, friendvo);
        }

        relations.Add(friendvo);
    }

    /// <summary>
    /// Removes the entry from both collections and notifies listeners; an unknown role ID does
    /// nothing.
    /// </summary>
    private void DeleteRelationVO(long RoleId)
    {
        RelationVO r = GetRelationVO(RoleId);
        if (r != null)
        {
            relations.Remove(r);
            relationDic.Remove(RoleId);

            WeakAction.Execute(OnRemoveRelationAction, r);
        }
    }

    #region 解析推送消息

    /// <summary>
    /// An incoming confession becomes a confirm hint that carries the confesser's ID, card, message
    /// and name.
    /// </summary>
    private void RLSConfessNoti(RLSConfessNoti noti)
    {
        ShowConfessionConfirm(noti.confesserID, noti.confessIDCard, noti.msg, noti.confesserName);
    }

    /// <summary>
    /// On agreement both sides reload the lover from the server, and the confesser or the confessee
    /// gets a success hint and a lover-task refresh. On any other answer only the confesser gets
    /// the GoodManCard hint.
    /// </summary>
    private void RLSConfessResultNoti(RLSConfessResultNoti noti)
    {
        ShowConfessionResultHint hint = null;
        if (noti.confessResult == AnswerResultType.AnswerResultType_Agree)
        {
            StartCoroutine(LoadLover());

            if (noti.confesserID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                hint = new ShowConfessionResultHint(noti.confesserName, noti.confesseeName, ShowConfessionResultHint.ResultType.ConfessionSuccess);
                StartCoroutine(Singleton<LoverTaskPanelProxy>.instance.GetLoverTaskInfo());
            }
            else if (noti.confesseeID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                hint = new ShowConfessionResultHint(noti.confesserName, noti.confesseeName, ShowConfessionResultHint.ResultType.ConfessionSuccess);
                StartCoroutine(Singleton<LoverTaskPanelProxy>.instance.GetLoverTaskInfo());
            }
        }
        else
        {
            if (noti.confesserID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                hint = new ShowConfessionResultHint(noti.confesserName, noti.confesseeName, ShowConfessionResultHint.ResultType.GoodManCard);
            }
        }
        if (hint != null)
        {
            Singleton<HintProxy>.instance.Register(hint);
        }
    }

    /// <summary>
    /// Acts only when nErrorCode is 0. Without loverInfo both level fields are set to 0 and lover
    /// is left as it was. Otherwise the lover's friend entry is replaced by a LoverVO, which is
    /// stored, assigned to lover, and then announced.
    /// </summary>
    private void RLSGetLoverInfoResp(RLSGetLoverInfoResp resp)
    {
        if (resp.nErrorCode == 0)
        {
            if (resp.loverInfo == null) //服务器说没情侣，返回
			{
                // The chained assignment sets curLoverValue and LoverInfoLevel to 0 together.
                LoverInfoLevel = curLoverValue = 0;
                return;
            }
            LoverInfoLevel = curLoverValue = resp.loverInfo.loverLevel;

            //获取当前好友的亲密度
            FriendVO friend = GetFriendVO(resp.loverInfo.loverID);

            LoverVO lover = new LoverVO();

            if (friend != null)
            {
                // Copies the old friendShip before the friend entry is deleted, though
                // loverFrindship from the response overwrites it a few lines below.
                lover.friendShip = friend.friendShip;
                DeleteRelationVO(friend.RoleId);
            }

            lover.loverInfo = resp.loverInfo;
            lover.friendShip = resp.loverInfo.loverFrindship;
            lover.RoleId = resp.loverInfo.loverID;
            AddRelationVO(lover);

			// Assigned after AddRelationVO, so add listeners run while lover still points at the
			// previous value.
			this.lover = lover;
            WeakAction.Execute(OnGetLoverAction, lover);
        }
    }

    /// <summary>
    /// The level comes from the total lover value through LoverValueReader. A gain shows a message,
    /// so a total going from 120 to 150 shows 30. When the level then differs from curLoverValue,
    /// for example 2 to 3, an unlock notice is sent for the new level.
    /// </summary>
    private void RLSUpdateLoverValueNoti(RLSUpdateLoverValueNoti noti)
    {
        if (lover != null)
        {
            LoverInfoLevel = Singleton<LoverValueReader>.instance.GetLoverLevel(noti.currentLoverValue);
            var oldValue = lover.loverInfo.totalLoverValue;
            lover.loverInfo.totalLoverValue = noti.currentLoverValue;
            lover.loverInfo.loverLevel = Singleton<LoverValueReader>.instance.GetLoverLevel(lover.loverInfo.totalLoverValue);
            var diff = noti.currentLoverValue - oldValue;
            if (diff > 0)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("add_love_value", diff));
            }

            WeakAction.Execute(OnLoverInfoChangedAction, lover);
        }

        // Without a lover LoverInfoLevel is not recomputed, so this compares against the last
        // stored level.
        if (curLoverValue != LoverInfoLevel)
        {
            curLoverValue = LoverInfoLevel;
            Singleton<NoticProxy>.instance.NoticUnLockChange("xindong", LoverInfoLevel,true);
        }
    }

    /// <summary>
    /// Ignores gifts the player sent. A gift from a stored friend shows the sender's name and the
    /// intimacy change; senders without a friend entry produce no message.
    /// </summary>
    private void RLSSendGiftToFriendNoti(RLSSendGiftToFriendNoti noti)
    {
        if (noti.senderID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
        }
        else
        {
            //好友或情侣相互增加亲密度
            FriendVO friendVO = GetFriendVO(noti.senderID);
            if (friendVO != null)
            {
                string str = string.Format(Singleton<StringTableReader>.instance.GetItem("get_item_add_int"), friendVO.NickName, noti.nIntimacyChange);
                Singleton<MessageBoxManager>.instance.ShowMessage(str);
            }
        }
    }

    /// <summary>
    /// Marks the lover as married and stamps marryTime with the client's server-time reading, since
    /// the push's own fields are not read.
    /// </summary>
    private void RLSMarryNoti(RLSMarryNoti noti)
    {
        if (SingletonMonoBehaviour<FriendManager>.instance.lover != null && SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo != null)
        {
            SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.ifMarry = 1;
            SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.marryTime = Singleton<TimeManager>.instance.GetServerSeconds();
            WeakAction.Execute<LoverVO>(OnLoverInfoChangedAction, SingletonMonoBehaviour<FriendManager>.instance.lover);
        }
    }


    /// <summary>
    /// 解除情侣推送
    /// </summary>
    private void RLSBreakupNoti(RLSBreakupNoti noti)
    {
        BreakLoverVO();
    }

    /// <summary>
    /// Acts only when nErrorCode is 0. A bottle-friend list is converted and passed to
    /// MessengerBottleProxy's queue, with BottleId set to 1 on each entry; every other list
    /// refreshes the relation store.
    /// </summary>
    private void RLSGetFriendListResp(RLSGetFriendListResp resp)
    {
        if (resp.nErrorCode == 0)
        {
            if (resp.friendType == FriendType.FriendType_BFriend)
            {
                List<BottleFriendSimpleInfo> bottleFriends = new List<BottleFriendSimpleInfo>();
                for (int i = 0; i < resp.friendidList.Count; i++)
                {
                    BottleFriendSimpleInfo bottleFriend = new BottleFriendSimpleInfo();
                    bottleFriend.BottleId = 1;
                    bottleFriend.friendID = resp.friendidList[i].friendID;
                    bottleFriend.friendType = resp.friendidList[i].friendType;
                    bottleFriend.time = resp.friendidList[i].time;
                    bottleFriends.Add(bottleFriend);
                }
                
                Singleton<MessengerBottleProxy>.instance.BottleQueue.Enqueue(bottleFriends);
                Singleton<MessengerBottleProxy>.instance.BottleQueue.End(bottleFriends);
            }
            else
            {
                RefreshFriendInfoByInfos(resp.friendidList);
            }
        }
    }

    /// <summary>
    /// Each listed role gets an entry, either reused or created from its type. AddRelationVO on an
    /// entry already stored removes and re-adds it, moving it to the end of relations. One batched
    /// info request follows, and OnRelationLoadAction fires even for an empty list.
    /// </summary>
    public void RefreshFriendInfoByInfos(List<FriendSimpleInfo> friendidList)
    {
        List<long> roleIds = new List<long>();
        foreach (var friendInfo in friendidList)
        {
            RelationVO r = GetAndCreateFriendVO(friendInfo);
            AddRelationVO(r);
            roleIds.Add(r.RoleId);
        }

        if (roleIds.Count > 0)
        {
            StartCoroutine(GetFriendInfoCoroutine(roleIds));
        }

        WeakAction.Execute(OnRelationLoadAction);

    }

    /// <summary>
    /// Only roles with no stored relation are added. A positive BottleId also copies the bottle ID
    /// and time. An open FriendPanel is given each new entry directly, and one batched info request
    /// fetches their friendship data.
    /// </summary>
    public void RefreshFriendInfoByInfosWithReplyBottleID(List<BottleFriendSimpleInfo> friendidList)
    {
        List<long> roleIds = new List<long>();
        foreach (var friendInfo in friendidList)
        {
            if (!HasRelation(friendInfo.friendID))
            {
                BottleFriendVO r = GetAndCreateBottleFriendVO(friendInfo);
                if (friendInfo.BottleId > 0)
                {
                    r.BottleId = friendInfo.BottleId;
                    r.relativeTime = friendInfo.time;
                }
                AddRelationVO(r);
                roleIds.Add(friendInfo.friendID);
                FriendPanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<FriendPanel>(UIPath.FriendPanel, false);
                if (panelComp != null)
                {
                    panelComp.AddFriend(r);
                }
            }
        }
        if (roleIds.Count > 0)
        {
            StartCoroutine(GetFriendInfoCoroutine(roleIds));
        }
    }

    /// <summary>
    /// An existing entry is returned as it is, whatever its type; a new entry is built from the
    /// listed type, given the role ID and stored.
    /// </summary>
    private RelationVO GetAndCreateFriendVO(FriendSimpleInfo friendInfo)
    {
        RelationVO relationVo = GetRelationVO(friendInfo.friendID);
        if (relationVo == null)
        {
            relationVo = GetAndCreateFriendVO((FriendType)friendInfo.friendType);
            if (relationVo != null)
            {
                relationVo.RoleId = friendInfo.friendID;
                AddRelationVO(relationVo);
            }
        }
        return relationVo;
    }

    /// <summary>
    /// The as cast gives null when the listed type maps to another class, and then nothing is
    /// stored.
    /// </summary>
    private BottleFriendVO GetAndCreateBottleFriendVO(BottleFriendSimpleInfo friendInfo)
    {
        BottleFriendVO relationVo = GetBottleFriendVO(friendInfo.friendID);
        if (relationVo == null)
        {
            relationVo = GetAndCreateFriendVO((FriendType)friendInfo.friendType) as BottleFriendVO;
            if (relationVo != null)
            {
                relationVo.RoleId = friendInfo.friendID;
                AddRelationVO(relationVo);
            }
        }

        return relationVo;
    }

    /// <summary>
    /// FriendType_Lover also maps to a plain FriendVO; the LoverVO is built only in
    /// RLSGetLoverInfoResp. Unknown types fall to FriendVO, so the result is never null.
    /// </summary>
    public RelationVO GetAndCreateFriendVO(FriendType type)
    {
        RelationVO relationVo;
        switch (type)
        {
            case FriendType.FriendType_Lover:
            case FriendType.FriendType_Normal:
                relationVo = new FriendVO();
                break;
            case FriendType.FriendType_RecentPlay:
                relationVo = new PlaymateVO();
                break;
            case FriendType.FriendType_BlackList:
                relationVo = new BlankListFriendVO();
                break;
            case FriendType.FriendType_BFriend:
            case FriendType.FriendType_BFriendSpring:
                relationVo = new BottleFriendVO();
                break;
            default:
                relationVo = new FriendVO();
                break;
        }
        return relationVo;
    }

    /// <summary>
    /// Acts only when nErrorCode is 0. Types that share the FriendType_BFriend bit are looked up as
    /// bottle friends, and roles with no matching entry are skipped. An entry whose type equals
    /// FriendType_BFriend exactly is given intimacy level 0 and the "stranger" title before
    /// listeners are told.
    /// </summary>
    private void RLSGetFriendInfoResp(RLSGetFriendInfoResp resp)
    {
        if (resp.nErrorCode == 0)
        {
            foreach (FriendInfo friendInfo in resp.friendInfo)
            {
                RelationVO r;
                if ((friendInfo.friendType & (int)FriendType.FriendType_BFriend) > 0)
                {
                    r = GetBottleFriendVO(friendInfo.friendID);
                }
                else
                {
                    r = GetRelationVO(friendInfo.friendID);
                }

                if (r != null)
                {
                    r.friendShip = friendInfo;
                    if (r.friendShip.friendType == (int)FriendType.FriendType_BFriend)
                    {
                        r.friendShip.intimacyLevel = 0;
                        r.friendShip.IntimacyLevelTitle = Singleton<StringTableReader>.instance.GetItem("stranger");
                    }
                    WeakAction.Execute(OnFriendShipChangedAction, r);
                }
            }
        }
    }

    /// <summary>
    /// 删除好友推送
    /// </summary>
    private void RLSDeleteFriendNoti(RLSDeleteFriendNoti noti)
    {
        // The push reaches both sides. Whichever side this player is on, the other role's entry is
        // removed and its RoleManager nickname cleared, and a message is shown only for
        // FriendType_Normal.
        if (noti.deleteeID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            //对方删除自己
            DeleteRelationVO(noti.deleterID);
            if (noti.type == FriendType.FriendType_Normal)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(string.Format(Singleton<StringTableReader>.instance.GetItem("remove_friend_relationship_with_you"), noti.deleterName));
            }
            SingletonMonoBehaviour<RoleManager>.instance.SetRoleNickName(noti.deleterID, string.Empty);
        }
        else
        {
            //自己删除了对方
            DeleteRelationVO(noti.deleteeID);

            if (noti.type == FriendType.FriendType_Normal)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(string.Format(Singleton<StringTableReader>.instance.GetItem("remove_friend_relationship_with_you"), noti.deleteeName));
            }
            SingletonMonoBehaviour<RoleManager>.instance.SetRoleNickName(noti.deleteeID, string.Empty);
        }
    }

    /// <summary>
    /// A request from an adder who already has a record is ignored completely, with no hint and no
    /// second record.
    /// </summary>
    private void RLSAddFriendNoti(RLSAddFriendNoti noti)
    {
        bool has = false;
        foreach (var cRecord in addFriendRecords)
        {
            if (cRecord.roleId == noti.adderID)
            {
                has = true;
                break;
            }
        }
        if (!has)
        {
            if (ShowAddFreindApply)
            {
                AddFriendHint hint = new AddFriendHint(noti.adderName, noti.adderID);
                Singleton<HintProxy>.instance.Register(hint);
            }
            
            AddFriendRecordVO record = new AddFriendRecordVO();
            record.roleId = noti.adderID;
            record.roleName = noti.adderName;
            addFriendRecords.Add(record);
            CalculateFriendRedPointCount();
        }
    }

    /// <summary>
    /// Only an agreement is handled. The role that is not this player is added as a new FriendVO
    /// through GetNewFriend, and the same text appears as a message and as a system chat line.
    /// </summary>
    private void RLSAddFriendFinishNoti(RLSAddFriendFinishNoti noti)
    {
        if (noti.answerAddFriend == AnswerResultType.AnswerResultType_Agree)
        {
            if (noti.addeeID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                GetNewFriend(noti.adderID);
                string str = string.Format(Singleton<StringTableReader>.instance.GetItem("Has_become_your_friends"), noti.adderName);
                Singleton<MessageBoxManager>.instance.ShowMessage(str);
                SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(str);
            }
            else
            {
                GetNewFriend(noti.addeeID);
                string str = string.Format(Singleton<StringTableReader>.instance.GetItem("Has_become_your_friends"), noti.addeeName);
                Singleton<MessageBoxManager>.instance.ShowMessage(str);
                SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(str);
            }
        }
    }

    /// <summary>
    /// Only pushes where this player is the adder are handled, and roles already stored as
    /// playmates are skipped. Any other stored relation for the role is replaced with the new
    /// PlaymateVO by GetNewFriend.
    /// </summary>
    private void RLSAddRecentPlayMateNoti(RLSAddRecentPlayMateNoti noti)
    {
        if (noti.adderID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            PlaymateVO playmate = null;
            if (playmate == null && !isPlayMeta(noti.addeeID))
            {
                playmate = new PlaymateVO();
                playmate.RoleId = noti.addeeID;
                GetNewFriend(noti.addeeID, playmate);
            }
        }
    }

    /// <summary>
    /// Needs a stored entry that has friendShip. A rise shows the gain, so 40 to 55 shows 15. The
    /// level changes only when the push specifies it, and the title only when it is non-empty; the
    /// intimacy value is always updated.
    /// </summary>
    private void RLSUpdateFriendIntimacyNoti(RLSUpdateFriendIntimacyNoti noti)
    {
        RelationVO relationvo = GetRelationVO(noti.friendID);
        if (relationvo != null)
        {
            if (relationvo.friendShip != null)
            {
                if (noti.currentIntimacy > relationvo.friendShip.friendIntimacy)
                {
                    string serverSendMsg = Singleton<StringTableReader>.instance.GetItem("IntimacyAdd");
                    string msg = string.Format(serverSendMsg, relationvo.NickName, noti.currentIntimacy - relationvo.friendShip.friendIntimacy);
                    Singleton<MessageBoxManager>.instance.ShowMessage(msg);
                }

                if (noti.nFriendLevelSpecified)
                {
                    relationvo.friendShip.intimacyLevel = noti.nFriendLevel;
                }

                relationvo.friendShip.friendIntimacy = noti.currentIntimacy;
                if (string.IsNullOrEmpty(noti.szFriendTitle) == false)
                {
                    relationvo.friendShip.IntimacyLevelTitle = noti.szFriendTitle;
                }

                WeakAction.Execute(OnFriendShipChangedAction, relationvo);
            }
        }
    }

    /// <summary>
    /// Needs a lover with info; stores the new keepsake level and next-level value, notifies
    /// listeners, and shows the upgrade message.
    /// </summary>
    private void RLSKeepsakeUpdateNoti(RLSKeepsakeUpdateNoti noti)
    {
        if (SingletonMonoBehaviour<FriendManager>.instance.lover == null || SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo == null)
            return;

        SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.nKeepsakeLevel = noti.nKeepsakeLevel;
        SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.nNextKeepsakeValue = noti.nNextKeepsakeValue;
        WeakAction.Execute<LoverVO>(OnLoverInfoChangedAction, SingletonMonoBehaviour<FriendManager>.instance.lover);
        Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("ok_upgrade_lover"));
    }

    /// <summary>
    /// Shows a gain only when the value rises, so 100 to 130 shows 30, and then stores the pushed
    /// value even when it is lower.
    /// </summary>
    private void RLSKeepsakeValueUpdateNoti(RLSKeepsakeValueUpdateNoti noti)
    {
        if (SingletonMonoBehaviour<FriendManager>.instance.lover == null || SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo == null)
            return;

        if (noti.nKeepsakeValue > SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.nCurKeepsakeValue)
        {
            var addValue = noti.nKeepsakeValue - SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.nCurKeepsakeValue;
            Singleton<MessageBoxManager>.instance.ShowMessage(string.Format(Singleton<StringTableReader>.instance.GetItem("add_sake"), addValue));
        }
        SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.nCurKeepsakeValue = noti.nKeepsakeValue;
        WeakAction.Execute<LoverVO>(OnLoverInfoChangedAction, SingletonMonoBehaviour<FriendManager>.instance.lover);
    }

    /// <summary>
    /// The ID is compared before it is overwritten, so OnLoverKeepsakeChangedAction fires only when
    /// a different keepsake is worn; lover-info listeners and the message fire on every push.
    /// </summary>
    private void RLSWearKeepsakeNoti(RLSWearKeepsakeNoti noti)
    {
        if (SingletonMonoBehaviour<FriendManager>.instance.lover == null || SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo == null)
            return;

        bool change = false;
        if (SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.curKeepsakeID != noti.nKeepsakeID)
        {
            change = true;
        }

        SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.curKeepsakeID = noti.nKeepsakeID;
        SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.nKeepsakeLevel = noti.nKeepsakeLevel;
        SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.nNextKeepsakeValue = noti.nNextKeepsakeValue;

        Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("wear_keep_sake"));
        WeakAction.Execute<LoverVO>(OnLoverInfoChangedAction, SingletonMonoBehaviour<FriendManager>.instance.lover);

        if (change)
        {
            WeakAction.Execute(OnLoverKeepsakeChangedAction);
        }
    }

    /// <summary>
    /// Needs a lover with info. It resets LoveToken's reviewId and stores the chosen effect ID. The
    /// message names the effect when the lookup finds one, reports switching off when the ID is 0,
    /// and otherwise shows a generic switch-on text.
    /// </summary>
    private void RLSChooseKeepsakeSENoti(RLSChooseKeepsakeSENoti noti)
    {
        if (SingletonMonoBehaviour<FriendManager>.instance.lover == null || SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo == null)
            return;
        Singleton<LoveToken>.instance.reviewId = 0;
        SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.nKeepsakeSEID = noti.nSEID;

        var effect = Singleton<LoveToken>.instance.getEffectByTypeIdAndLevel(noti.nSEID, 10);
        if (effect != null)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(string.Format(Singleton<StringTableReader>.instance.GetItem("choose_keep_sake"), effect.name));
        }
        else if (noti.nSEID == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("off_keep_sake"));
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("on_keep_sake"));
        }
        WeakAction.Execute<LoverVO>(OnLoverInfoChangedAction, SingletonMonoBehaviour<FriendManager>.instance.lover);
    }
    #endregion

    /// <summary>
    /// The friend red point shows the number of pending requests, so three records display 3.
    /// </summary>
    private void CalculateFriendRedPointCount()
    {
        Singleton<RedpointProxy>.instance.SetPointInfo(RedpointTerm.Friend, addFriendRecords.Count);
    }
}
