/// <summary>
/// Runs an arena screen showing the local player's 3D avatar, a scrolling list of opponents with
/// rank, level, name and combat power, the player's own rank, and today's remaining attack count.
/// Every time the panel is enabled it starts two separate server requests. One loads the opponent
/// list and then their powers; the other loads the player's own record. Both write the shared
/// fields list, powers and attackTime, which the row callback and CheckBuyBtn read when rows are
/// rebuilt or counts change. Clicking a row's photo opens that player's info, and its start button
/// sends a duel request.
/// </summary>
public class ArenaPanel : BaseDialogPanel {
    /// <summary>
    /// A recycled list whose rows are filled by WrapItemRenderHandler; ResetContent sets how many
    /// rows there are and re-renders them.
    /// </summary>
    public UIWrapContentEx wrap;
    public UILabel ResidualLabel;
    /// <summary>
    /// Opponents from the last successful LoadOpponents. It is null while a load is in flight or
    /// after one failed.
    /// </summary>
    private System.Collections.Generic.List<RALSAVO.PKPlayerInfo> list;
    /// <summary>
    /// Combat powers, read with the same index as list because the power request adds role IDs in
    /// list order. It stays null until that second request succeeds.
    /// </summary>
    private System.Collections.Generic.List<int> powers;
    /// <summary>
    /// Remaining attacks today. It is 0 until LoadMyInfo succeeds and is raised by purchases.
    /// </summary>
    private int attackTime;
    public ArenaPanel() {
    }
    protected override void Awake() {
        base.Awake();
        // Registered in Awake so the row handler exists before Start or the OnEnable coroutines
        // call ResetContent.
        wrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(WrapItemRenderHandler);
    }
    private void Start() {
        UIShow3D show3D = ((UnityEngine.Component)base.transform).GetComponentInChildren<UIShow3D>();
        // Builds the local player's body on the UIShow3D's layer and target, dresses it in the
        // player's own avatar list, then makes it the displayed target after a 0.3 s delay.
        Player player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender, show3D.layer, show3D.target);
        player.Wear(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.avatarList, true);
        VipPlayerBridge.Get(((UnityEngine.Component)player).gameObject);
        show3D.target = ((UnityEngine.Component)player).gameObject;
        show3D.DelayShow(0.3f);
        // Start with zero rows; the real count arrives once LoadOpponents gets the opponent list.
        wrap.ResetContent(0, true);
        UIButton fittingRoomBtn = GameUtils.GetComponentInChildrenByName<UIButton>(base.gameObject, "FittingRoomBtn");
        EventDelegate.Add(fittingRoomBtn.onClick, new EventDelegate.Callback(FittingRoomBtnClickHandler));
        UIButton buyBtn = GameUtils.GetComponentInChildrenByName<UIButton>(base.gameObject, "BuyBtn");
        EventDelegate.Add(buyBtn.onClick, new EventDelegate.Callback(BuyBtnClickHandler));
        // Shows the count label at once, usually still 0 at this point.
        CheckBuyBtn();
    }
    protected override void OnEnable() {
        base.OnEnable();
        // OnEnable runs each time the panel reappears, so both loads repeat every time. The two
        // coroutines run side by side and may finish in either order.
        base.StartCoroutine(LoadOpponents());
        base.StartCoroutine(LoadMyInfo());
    }
    /// <summary>
    /// Fetches the player's own PK record. It sets attackTime and the own-rank label.
    /// </summary>
    private System.Collections.IEnumerator LoadMyInfo() {
        RALSAVO.SGSGetPKPlayerInfoReq req = new RALSAVO.SGSGetPKPlayerInfoReq();
        req.roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        WaitForResp<RALSAVO.SGSGetPKPlayerInfoReq, RALSAVO.SGSGetPKPlayerInfoResp> net = new WaitForResp<RALSAVO.SGSGetPKPlayerInfoReq, RALSAVO.SGSGetPKPlayerInfoResp>(req);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            attackTime = net.resp.pkPlayerInfo.availablePKTimes;
            CheckBuyBtn();
            // This rank and the one LoadOpponents finds in the opponent list both write MyRankLabel,
            // so whichever response lands last wins.
            UpdateMyPKInfo(net.resp.pkPlayerInfo.rank);
        }
    }
    private System.Collections.IEnumerator LoadOpponents() {
        // Cleared first so rows rendered during the request show no stale opponent data or power.
        list = null;
        powers = null;
        RALSAVO.SGSGetOpponentsReq req = new RALSAVO.SGSGetOpponentsReq();
        req.roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        WaitForResp<RALSAVO.SGSGetOpponentsReq, RALSAVO.SGSGetOpponentsResp> net = new WaitForResp<RALSAVO.SGSGetOpponentsReq, RALSAVO.SGSGetOpponentsResp>(req);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            list = net.resp.pkPlayerInfo_list;
            // First reset shows rows right away with rank, name and level, but no power yet.
            wrap.ResetContent(list.Count, true);
            RALSAVO.PKPlayerInfo myRankInfo = null;
            // A single power request carries every opponent's role ID, added in list order.
            RALSAVO.PDBGetRolePowerReq getPowerReq = new RALSAVO.PDBGetRolePowerReq();
            foreach (RALSAVO.PKPlayerInfo info in net.resp.pkPlayerInfo_list) {
                getPowerReq.arrRoleList.Add(info.roleID);
                if (info.roleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId) {
                    myRankInfo = info;
                }
            }
            // attackTime may still be 0 here if LoadMyInfo has not returned yet.
            ResidualLabel.text = Singleton<StringTableReader>.instance.GetItem("ResidualNumberOfTimesToday", new object[] { attackTime });
            // Only updates the rank when the player is among the opponents; otherwise the own
            // record supplies it.
            if (myRankInfo != null) {
                UpdateMyPKInfo(myRankInfo);
            }
            getPowerReq.avatarType = RALSAVO.AvatarType._ROLE;
            WaitForResp<RALSAVO.PDBGetRolePowerReq, RALSAVO.PDBGetRolePowerResp> getPowerNet = new WaitForResp<RALSAVO.PDBGetRolePowerReq, RALSAVO.PDBGetRolePowerResp>(getPowerReq);
            yield return base.StartCoroutine(getPowerNet);
            if (!getPowerNet.error.HasValue) {
                powers = getPowerNet.resp.arrRolePower;
                if (powers != null) {
                    // Second reset re-renders the same rows now that powers can fill each power
                    // label.
                    wrap.ResetContent(list.Count, true);
                }
            }
        }
    }
    /// <summary>
    /// Hides both the Buy and CanAttack objects, rewrites the count label from attackTime, then
    /// shows CanAttack only when attackTime is above zero. For example, attackTime 0 leaves both
    /// hidden.
    /// </summary>
    public void CheckBuyBtn() {
        UnityEngine.GameObject buy = GameUtils.FindGameObjectInChildrenByName(base.gameObject, "Buy");
        UnityEngine.GameObject canAttack = GameUtils.FindGameObjectInChildrenByName(base.gameObject, "CanAttack");
        Utility.Hide(buy);
        Utility.Hide(canAttack);
        ResidualLabel.text = Singleton<StringTableReader>.instance.GetItem("ResidualNumberOfTimesToday", new object[] { attackTime });
        if (attackTime > 0) {
            Utility.Show(canAttack, true);
        }
        else {
            Utility.Hide(canAttack);
        }
    }
    /// <summary>
    /// Fills one recycled row, with realIndex indexing list and powers. Both rank visuals are
    /// hidden first because a reused row may still show the previous player's sprite or number.
    /// </summary>
    private void WrapItemRenderHandler(UnityEngine.GameObject go, int realIndex, int rowIndex) {
        UISprite rankSprite = GameUtils.GetComponentInChildrenByName<UISprite>(go, "RankSprite");
        UILabel rankLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RankLabel");
        Utility.Hide(rankSprite.gameObject);
        Utility.Hide(rankLabel.gameObject);
        UITexture icon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "IconTexture");
        // When list is null, only the rank visuals are touched and the row's other labels keep
        // whatever they held.
        if (list != null) {
            RALSAVO.PKPlayerInfo info = list[realIndex];
            UnityEngine.GameObject photoBg = GameUtils.FindGameObjectInChildrenByName(go, "photoBg");
            // Stores the player on photoBg so the shared click handler can tell which row was
            // clicked.
            UserData.Get(photoBg).obj = info;
            UIEventListener.Get(photoBg).onClick = new UIEventListener.VoidDelegate(PhotoClickHandler);
            NGUIUtil.SetRolePhotoIcon(icon, info.roleID);
            UILabel powerLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ComprehensiveLabel");
            UILabel levelLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleLevelLabel");
            UILabel nameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleNameLabel");
            // Ranks 1 to 3 use the sprites rank1 to rank3; any other value, e.g. 7, shows "7" in
            // the label instead.
            switch (info.rank) {
                case 1:
                Utility.Show(rankSprite.gameObject, true);
                rankSprite.spriteName = "rank1";
                break;
                case 2:
                Utility.Show(rankSprite.gameObject, true);
                rankSprite.spriteName = "rank2";
                break;
                case 3:
                Utility.Show(rankSprite.gameObject, true);
                rankSprite.spriteName = "rank3";
                break;
                default:
                Utility.Show(rankLabel.gameObject, true);
                rankLabel.text = info.rank.ToString();
                break;
            }
            // Public info can be null; blanking the labels stops a recycled row from keeping
            // another player's name.
            if (info.genInfo.stRolePublicInfo != null) {
                levelLabel.text = "LV." + info.genInfo.stRolePublicInfo.nLevel.ToString();
                nameLabel.text = info.genInfo.stRolePublicInfo.szRoleName;
            }
            else {
                levelLabel.text = string.Empty;
                nameLabel.text = string.Empty;
            }
            UIButton startBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "StartBtn");
            // The player's own row hides the start button, so a player cannot challenge
            // themselves.
            if (info.roleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId) {
                Utility.Hide(startBtn.gameObject);
            }
            else {
                Utility.Show(startBtn.gameObject, true);
            }
            // The start button also carries its row's player for StartBtnHandler.
            UserData.Get(startBtn.gameObject).obj = info;
            UIEventListener.Get(startBtn.gameObject).onClick = new UIEventListener.VoidDelegate(StartBtnHandler);
            // Until powers arrives, the power label is left untouched.
            if (powers != null) {
                powerLabel.text = powers[realIndex].ToString();
            }
        }
    }
    /// <summary>
    /// Opens the simple info panel for the stored player and moves that panel to the tipsPos child
    /// of this panel.
    /// </summary>
    private void PhotoClickHandler(UnityEngine.GameObject go) {
        RALSAVO.PKPlayerInfo info = (RALSAVO.PKPlayerInfo)UserData.Get(go).obj;
        SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(info.roleID, RALSAVO.SourceChannel._790531);
        UnityEngine.Transform tipsPos = GameUtils.GetComponentInChildrenByName<UnityEngine.Transform>(base.gameObject, "tipsPos");
        SingletonBehaviour<UIManager>.instance.SetPanelPosition(UIPath.SimpleRoleInfoPanel, tipsPos, false);
    }
    private void FittingRoomBtnClickHandler() {
        Singleton<AvatarStyleProxy>.instance.ShowAvatarStylePanel(0, RALSAVO.SourceChannel._0);
    }
    /// <summary>
    /// Raises attackTime by one without refreshing the label, then asks for confirmation; only a
    /// YES answer starts BuyPkTimeNet.
    /// </summary>
    private void BuyBtnClickHandler() {
        attackTime += 1;
        Singleton<MessageBoxManager>.instance.ShowConfirmBox("购买体力？", delegate(MessageBoxManager.Result result) {
            if (result == MessageBoxManager.Result.YES) {
                base.StartCoroutine(BuyPkTimeNet());
            }
        }, true);
    }
    /// <summary>
    /// Requests one extra PK time. On success attackTime goes up and CheckBuyBtn refreshes the
    /// label and CanAttack; on error nothing changes.
    /// </summary>
    private System.Collections.IEnumerator BuyPkTimeNet() {
        RALSAVO.SGSBuyPKTimesReq req = new RALSAVO.SGSBuyPKTimesReq();
        req.times = 1;
        WaitForResp<RALSAVO.SGSBuyPKTimesReq, RALSAVO.SGSBuyPKTimesResp> net = new WaitForResp<RALSAVO.SGSBuyPKTimesReq, RALSAVO.SGSBuyPKTimesResp>(req);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            attackTime += 1;
            CheckBuyBtn();
        }
    }
    /// <summary>
    /// A null record maps to int.MaxValue, which the int overload treats as "no rank".
    /// </summary>
    private void UpdateMyPKInfo(RALSAVO.PKPlayerInfo info) {
        if (info == null) {
            UpdateMyPKInfo(int.MaxValue);
        }
        else {
            UpdateMyPKInfo(info.rank);
        }
    }
    /// <summary>
    /// Looks up MyRankLabel on each call. int.MaxValue shows a fixed placeholder string; any other
    /// rank is shown as its number.
    /// </summary>
    private void UpdateMyPKInfo(int rank) {
        UILabel myRankLabel = GameUtils.GetComponentInChildrenByName<UILabel>(base.gameObject, "MyRankLabel");
        if (rank == int.MaxValue) {
            myRankLabel.text = "无";
        }
        else {
            myRankLabel.text = rank.ToString();
        }
    }
    /// <summary>
    /// The server's canpk flag decides; when it is false, a message box is shown and no request is
    /// sent.
    /// </summary>
    private void StartBtnHandler(UnityEngine.GameObject go) {
        RALSAVO.PKPlayerInfo info = (RALSAVO.PKPlayerInfo)UserData.Get(go).obj;
        if (info.canpk) {
            base.StartCoroutine(WaitForReq(info));
        }
        else {
            Singleton<MessageBoxManager>.instance.ShowMessage("不能和此人pk");
        }
    }
    /// <summary>
    /// Sends a PK request against the chosen opponent. On success it records Arena as the amusement
    /// type to restore.
    /// </summary>
    private System.Collections.IEnumerator WaitForReq(RALSAVO.PKPlayerInfo info) {
        RALSAVO.SGSPKReq req = new RALSAVO.SGSPKReq();
        req.oppoID = info.roleID;
        WaitForResp<RALSAVO.SGSPKReq, RALSAVO.SGSPKResp> net = new WaitForResp<RALSAVO.SGSPKReq, RALSAVO.SGSPKResp>(req, true);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            SingletonMonoBehaviour<AmusementCenterManager>.instance.SetRestore(AmusementCenterManager.AmusementType.Arena);
        }
    }
}
