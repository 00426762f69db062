/// <summary>
/// Arena opponent list. The rows, the player's own rank, the remaining attempts and the buy button
/// are all filled from separate server requests.
/// </summary>
public class ArenaPanel : BaseDialogPanel {
    public UIWrapContentEx wrap;
    public UILabel ResidualLabel;
    private System.Collections.Generic.List<RALSAVO.PKPlayerInfo> list;
    private System.Collections.Generic.List<int> powers;
    private int attackTime;
    public ArenaPanel() {
    }
    /// <summary>
    /// The row handler is hooked in Awake so it is attached before Start or any load calls
    /// ResetContent.
    /// </summary>
    protected override void Awake() {
        base.Awake();
        wrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(WrapItemRenderHandler);
    }
    private void Start() {
        UIShow3D a = ((UnityEngine.Component)base.transform).GetComponentInChildren<UIShow3D>();
        Player b = SingletonBehaviour<EntityManager>.instance.CreatePlayer(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender, a.layer, a.target);
        b.Wear(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.avatarList, true);
        VipPlayerBridge.Get(((UnityEngine.Component)b).gameObject);
        a.target = ((UnityEngine.Component)b).gameObject;
        a.DelayShow(0.3f);
        // Start with zero rows; the real count arrives once LoadOpponents gets the opponent list.
        wrap.ResetContent(0, true);
        UIButton c = GameUtils.GetComponentInChildrenByName<UIButton>(base.gameObject, "FittingRoomBtn");
        EventDelegate.Add(c.onClick, new EventDelegate.Callback(FittingRoomBtnClickHandler));
        UIButton d = GameUtils.GetComponentInChildrenByName<UIButton>(base.gameObject, "BuyBtn");
        EventDelegate.Add(d.onClick, new EventDelegate.Callback(BuyBtnClickHandler));
        CheckBuyBtn();
    }
    protected override void OnEnable() {
        base.OnEnable();
        // Both loads run at the same time each time the panel is enabled, so their order of
        // completion is not fixed.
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
    /// <summary>
    /// Fetches the opponent rows, then asks for their powers in a second request. Rows are shown
    /// before powers arrive.
    /// </summary>
    private System.Collections.IEnumerator LoadOpponents() {
        // Clearing the list first makes the row handler draw empty rows until the new response
        // lands.
        list = null;
        powers = null;
        RALSAVO.SGSGetOpponentsReq req = new RALSAVO.SGSGetOpponentsReq();
        req.roleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        WaitForResp<RALSAVO.SGSGetOpponentsReq, RALSAVO.SGSGetOpponentsResp> net = new WaitForResp<RALSAVO.SGSGetOpponentsReq, RALSAVO.SGSGetOpponentsResp>(req);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            list = net.resp.pkPlayerInfo_list;
            wrap.ResetContent(list.Count, true);
            RALSAVO.PKPlayerInfo myRankInfo = null;
            RALSAVO.PDBGetRolePowerReq getPowerReq = new RALSAVO.PDBGetRolePowerReq();
            // The power request lists the role IDs in the same order as list, because the row
            // handler reads powers[realIndex] by that index.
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
                // Rows are redrawn only when powers exist, so the power labels get filled in.
                if (powers != null) {
                    wrap.ResetContent(list.Count, true);
                }
            }
        }
    }
    /// <summary>
    /// Only the CanAttack marker ends up visible, and only while attackTime is above zero. Buy is
    /// always hidden here.
    /// </summary>
    public void CheckBuyBtn() {
        UnityEngine.GameObject a = GameUtils.FindGameObjectInChildrenByName(base.gameObject, "Buy");
        UnityEngine.GameObject b = GameUtils.FindGameObjectInChildrenByName(base.gameObject, "CanAttack");
        Utility.Hide(a);
        Utility.Hide(b);
        ResidualLabel.text = Singleton<StringTableReader>.instance.GetItem("ResidualNumberOfTimesToday", new object[] { attackTime });
        if (attackTime > 0) {
            Utility.Show(b, true);
        }
        else {
            Utility.Hide(b);
        }
    }
    /// <summary>
    /// Called by the wrap for each visible row. Rank sprite and label are hidden first because
    /// recycled row objects keep the state of their last use.
    /// </summary>
    private void WrapItemRenderHandler(UnityEngine.GameObject go, int realIndex, int rowIndex) {
        UISprite a = GameUtils.GetComponentInChildrenByName<UISprite>(go, "RankSprite");
        UILabel b = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RankLabel");
        Utility.Hide(a.gameObject);
        Utility.Hide(b.gameObject);
        UITexture c = GameUtils.GetComponentInChildrenByName<UITexture>(go, "IconTexture");
        if (list != null) {
            RALSAVO.PKPlayerInfo d = list[realIndex];
            UnityEngine.GameObject e = GameUtils.FindGameObjectInChildrenByName(go, "photoBg");
            UserData.Get(e).obj = d;
            UIEventListener.Get(e).onClick = new UIEventListener.VoidDelegate(PhotoClickHandler);
            NGUIUtil.SetRolePhotoIcon(c, d.roleID);
            UILabel f = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ComprehensiveLabel");
            UILabel g = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleLevelLabel");
            UILabel h = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleNameLabel");
            // Ranks 1 to 3 use sprites "rank1" to "rank3"; every other rank is shown as plain
            // number text.
            switch (d.rank) {
                case 1:
                Utility.Show(a.gameObject, true);
                a.spriteName = "rank1";
                break;
                case 2:
                Utility.Show(a.gameObject, true);
                a.spriteName = "rank2";
                break;
                case 3:
                Utility.Show(a.gameObject, true);
                a.spriteName = "rank3";
                break;
                default:
                Utility.Show(b.gameObject, true);
                b.text = d.rank.ToString();
                break;
            }
            if (d.genInfo.stRolePublicInfo != null) {
                g.text = "LV." + d.genInfo.stRolePublicInfo.nLevel.ToString();
                h.text = d.genInfo.stRolePublicInfo.szRoleName;
            }
            else {
                g.text = string.Empty;
                h.text = string.Empty;
            }
            UIButton i = GameUtils.GetComponentInChildrenByName<UIButton>(go, "StartBtn");
            // The challenge button is hidden on the player's own row.
            if (d.roleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId) {
                Utility.Hide(i.gameObject);
            }
            else {
                Utility.Show(i.gameObject, true);
            }
            UserData.Get(i.gameObject).obj = d;
            UIEventListener.Get(i.gameObject).onClick = new UIEventListener.VoidDelegate(StartBtnHandler);
            // powers is indexed with the same realIndex, so its length must match list.
            if (powers != null) {
                f.text = powers[realIndex].ToString();
            }
        }
    }
    private void PhotoClickHandler(UnityEngine.GameObject go) {
        RALSAVO.PKPlayerInfo a = (RALSAVO.PKPlayerInfo)UserData.Get(go).obj;
        SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(a.roleID, RALSAVO.SourceChannel._790531);
        UnityEngine.Transform b = GameUtils.GetComponentInChildrenByName<UnityEngine.Transform>(base.gameObject, "tipsPos");
        SingletonBehaviour<UIManager>.instance.SetPanelPosition(UIPath.SimpleRoleInfoPanel, b, false);
    }
    private void FittingRoomBtnClickHandler() {
        Singleton<AvatarStyleProxy>.instance.ShowAvatarStylePanel(0, RALSAVO.SourceChannel._0);
    }
    /// <summary>
    /// attackTime is raised here before the confirm box is answered, and raised again after a
    /// successful purchase.
    /// </summary>
    private void BuyBtnClickHandler() {
        attackTime += 1;
        Singleton<MessageBoxManager>.instance.ShowConfirmBox("购买体力？", delegate(MessageBoxManager.Result result) {
            if (result == MessageBoxManager.Result.YES) {
                base.StartCoroutine(BuyPkTimeNet());
            }
        }, true);
    }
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
    private void UpdateMyPKInfo(int rank) {
        UILabel a = GameUtils.GetComponentInChildrenByName<UILabel>(base.gameObject, "MyRankLabel");
        if (rank == int.MaxValue) {
            a.text = "无";
        }
        else {
            a.text = rank.ToString();
        }
    }
    private void StartBtnHandler(UnityEngine.GameObject go) {
        RALSAVO.PKPlayerInfo a = (RALSAVO.PKPlayerInfo)UserData.Get(go).obj;
        // canpk comes from the server; the request is only sent when it allows the challenge.
        if (a.canpk) {
            base.StartCoroutine(WaitForReq(a));
        }
        else {
            Singleton<MessageBoxManager>.instance.ShowMessage("不能和此人pk");
        }
    }
    private System.Collections.IEnumerator WaitForReq(RALSAVO.PKPlayerInfo info) {
        RALSAVO.SGSPKReq req = new RALSAVO.SGSPKReq();
        req.oppoID = info.roleID;
        WaitForResp<RALSAVO.SGSPKReq, RALSAVO.SGSPKResp> net = new WaitForResp<RALSAVO.SGSPKReq, RALSAVO.SGSPKResp>(req, true);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            // A successful challenge marks the arena as the mode to return to.
            SingletonMonoBehaviour<AmusementCenterManager>.instance.SetRestore(AmusementCenterManager.AmusementType.Arena);
        }
    }
}
