/// <summary>
/// Lists the player's fete battle records newest first, each with a result icon, opponent name and
/// photo, time, score change and an optional share button. Start fetches the records, sorts them
/// and shows them at once. It then loads the opponents' general info through GetRoleData into
/// roleGeneralInfoMap and re-renders so names and photos appear. The row handler and the share
/// handler both read records and roleGeneralInfoMap; an opponent missing from the map gets a blank
/// name.
/// </summary>
public class ThanDanceBattleRecordPanel : BaseDialogPanel {
    public UIWrapContentEx wrap;
    /// <summary>
    /// Opponent info keyed by role ID, filled by GetRoleData and read by the row and share
    /// handlers.
    /// </summary>
    private System.Collections.Generic.Dictionary<long, RALSAVO.RoleGeneralInfo> roleGeneralInfoMap = new System.Collections.Generic.Dictionary<long, RALSAVO.RoleGeneralInfo>();
    private System.Collections.Generic.List<RALSAVO.FeteRecordInfo> records = new System.Collections.Generic.List<RALSAVO.FeteRecordInfo>();
    public ThanDanceBattleRecordPanel() {
    }
    protected override void Awake() {
        // Registers the row handler and shows zero rows before Start's request returns.
        wrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(RenderListHandler);
        wrap.ResetContent(0, true);
    }
    private void RenderListHandler(UnityEngine.GameObject go, int realIndex, int rowIndex) {
        if (realIndex < 0 || realIndex >= records.Count) {
            Utility.Hide(go);
            return;
        }
        RALSAVO.FeteRecordInfo record = records[realIndex];
        UnityEngine.GameObject scoreCon = GameUtils.FindGameObjectInChildrenByName(go, "ScoreCon");
        UISprite stateIcon = GameUtils.GetComponentInChildrenByName<UISprite>(go, "StateIcon");
        UILabel titleLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "TitleLabel");
        titleLabel.text = AmusementCenterManager.GetGradeStr2((int)record.enemystage);
        // gameRet 1 is a win and -1 a loss; any other value shows the draw icon.
        if (record.gameRet == 1) {
            stateIcon.spriteName = "win";
        }
        else {
            if (record.gameRet == -1) {
                stateIcon.spriteName = "lose";
            }
            else {
                stateIcon.spriteName = "draw";
            }
        }
        UILabel timeLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "BattleTimeLabel");
        timeLabel.text = DateTimeUtils.TimeFormat5((int)record.recordTime);
        UILabel nameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleNameLabel");
        UITexture photoIcon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "PhotoIcon");
        // Info may not have arrived yet or may be absent from the reply, so the name is blanked
        // and the photo path cleared.
        if (roleGeneralInfoMap.ContainsKey(record.enemyid)) {
            RALSAVO.RoleGeneralInfo info = roleGeneralInfoMap[record.enemyid];
            nameLabel.text = info.stRolePublicInfo.szRoleName;
            NGUIUtil.SetRolePhotoIcon(photoIcon, info.stRolePublicInfo);
        }
        else {
            nameLabel.text = string.Empty;
            NGUIUtil.SetUITexturePath(photoIcon, null);
        }
        UISprite scoreState = GameUtils.GetComponentInChildrenByName<UISprite>(go, "ChangeScoreState");
        UILabel scoreLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ChangeScoreLabel");
        ColorStorage scoreColors = scoreLabel.GetComponent<ColorStorage>();
        UIButton shareBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "ShareBtn");
        // ShareBtn may be missing from the row. It is shown only while ShareProxy.IsOpen, and the
        // row's record is stored as the listener parameter for OnBtnShareClicked.
        if (shareBtn != null) {
            if (ShareProxy.IsOpen()) {
                Utility.Show(shareBtn.gameObject, true);
                UIEventListener listener = UIEventListener.Get(shareBtn.gameObject);
                if (listener != null) {
                    listener.onClick = new UIEventListener.VoidDelegate(OnBtnShareClicked);
                    listener.parameter = record;
                }
            }
            else {
                Utility.Hide(shareBtn.gameObject);
            }
        }
        // Both are shown first so a recycled row hidden earlier for a zero change reappears. A
        // zero change then hides the container and both again.
        Utility.Show(scoreState.gameObject, true);
        Utility.Show(scoreLabel.gameObject, true);
        if (record.changeScore == 0) {
            Utility.Hide(scoreCon);
            Utility.Hide(scoreState.gameObject);
            Utility.Hide(scoreLabel.gameObject);
        }
        else {
            // A positive change such as 15 reads "+15" in colour 0 with sprite s. A negative one
            // such as -8 already carries its minus sign and uses colour 1 with sprite x.
            if (record.changeScore > 0) {
                Utility.Show(scoreCon, true);
                scoreLabel.text = "+" + record.changeScore;
                scoreLabel.color = scoreColors.colors[0];
                scoreState.spriteName = "s";
            }
            else {
                Utility.Show(scoreCon, true);
                scoreLabel.text = record.changeScore.ToString();
                scoreLabel.color = scoreColors.colors[1];
                scoreState.spriteName = "x";
            }
        }
    }
    /// <summary>
    /// A win shares text naming the opponent, left empty if their info is not loaded. Losses and
    /// draws use the lose text. Both open the screenshot view with the player's own gender and
    /// avatars.
    /// </summary>
    private void OnBtnShareClicked(UnityEngine.GameObject go) {
        RALSAVO.FeteRecordInfo record = UIEventListener.Get(go).parameter as RALSAVO.FeteRecordInfo;
        if (record == null) {
            return;
        }
        string content = string.Empty;
        if (record.gameRet == 1) {
            string enemyName = string.Empty;
            if (roleGeneralInfoMap.ContainsKey(record.enemyid)) {
                RALSAVO.RoleGeneralInfo info = roleGeneralInfoMap[record.enemyid];
                enemyName = info.stRolePublicInfo.szRoleName;
            }
            content = Singleton<StringTableReader>.instance.GetItem("sharecontent_battle_win", new object[] { enemyName });
        }
        else {
            content = Singleton<StringTableReader>.instance.GetItem("sharecontent_battle_lose");
        }
        ShareProxy.ShowScreenshotView(SingletonMonoBehaviour<RoleManager>.instance.RoleGender, SingletonMonoBehaviour<RoleManager>.instance.RoleAvatars, content, 1f, null);
    }
    /// <summary>
    /// Asks RoleManager for the general info of the given IDs through a RefData holder, then stores
    /// each result under its own role ID.
    /// </summary>
    private System.Collections.IEnumerator GetRoleData(long[] roleId) {
        RefData<System.Collections.Generic.List<RALSAVO.RoleGeneralInfo>> refData = new RefData<System.Collections.Generic.List<RALSAVO.RoleGeneralInfo>>();
        yield return base.StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRoleRoleGeneralInfo(roleId, refData));
        if (refData.data != null) {
            foreach (RALSAVO.RoleGeneralInfo generalInfo in refData.data) {
                Util.TryAddValue<long, RALSAVO.RoleGeneralInfo>(roleGeneralInfoMap, generalInfo.stRolePublicInfo.nRoleID, generalInfo);
            }
        }
    }
    private System.Collections.IEnumerator Start() {
        RALSAVO.SGSFeteRecordReq req = new RALSAVO.SGSFeteRecordReq();
        WaitForResp<RALSAVO.SGSFeteRecordReq, RALSAVO.SGSFeteRecordResp> net = new WaitForResp<RALSAVO.SGSFeteRecordReq, RALSAVO.SGSFeteRecordResp>(req);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            records.Clear();
            records.AddRange(net.resp.records);
            // Sorted descending by recordTime so the newest comes first; for example, times 100,
            // 300, 200 become 300, 200, 100.
            records.Sort(delegate(RALSAVO.FeteRecordInfo x, RALSAVO.FeteRecordInfo y) {
                return y.recordTime.CompareTo(x.recordTime);
            });
            wrap.ResetContent(records.Count, true);
            // One ID is collected per record, so an opponent faced twice appears twice.
            System.Collections.Generic.List<long> roleIds = new System.Collections.Generic.List<long>();
            foreach (RALSAVO.FeteRecordInfo record in records) {
                roleIds.Add(record.enemyid);
            }
            // With no records, the role lookup is skipped entirely.
            if (roleIds.Count > 0) {
                yield return base.StartCoroutine(GetRoleData(roleIds.ToArray()));
                // Re-renders the same rows now that the map can supply names and photos.
                wrap.ResetContent(records.Count, false);
            }
        }
    }
    private void Update() {
    }
}
