/// <summary>
/// Battle history list. Records are drawn first, then drawn again once the opponents' names and
/// photos are loaded.
/// </summary>
public class ThanDanceBattleRecordPanel : BaseDialogPanel {
    public UIWrapContentEx wrap;
    private System.Collections.Generic.Dictionary<long, RALSAVO.RoleGeneralInfo> roleGeneralInfoMap = new System.Collections.Generic.Dictionary<long, RALSAVO.RoleGeneralInfo>();
    private System.Collections.Generic.List<RALSAVO.FeteRecordInfo> records = new System.Collections.Generic.List<RALSAVO.FeteRecordInfo>();
    public ThanDanceBattleRecordPanel() {
    }
    /// <summary>
    /// base.Awake is not called here.
    /// </summary>
    protected override void Awake() {
        wrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(RenderListHandler);
        wrap.ResetContent(0, true);
    }
    private void RenderListHandler(UnityEngine.GameObject go, int realIndex, int rowIndex) {
        // Row indexes outside the record list hide the row.
        if (realIndex < 0 || realIndex >= records.Count) {
            Utility.Hide(go);
            return;
        }
        RALSAVO.FeteRecordInfo a = records[realIndex];
        UnityEngine.GameObject b = GameUtils.FindGameObjectInChildrenByName(go, "ScoreCon");
        UISprite c = GameUtils.GetComponentInChildrenByName<UISprite>(go, "StateIcon");
        UILabel d = GameUtils.GetComponentInChildrenByName<UILabel>(go, "TitleLabel");
        d.text = AmusementCenterManager.GetGradeStr2((int)a.enemystage);
        // gameRet 1 means win and -1 means loss; any other value is shown as a draw.
        if (a.gameRet == 1) {
            c.spriteName = "win";
        }
        else {
            if (a.gameRet == -1) {
                c.spriteName = "lose";
            }
            else {
                c.spriteName = "draw";
            }
        }
        UILabel e = GameUtils.GetComponentInChildrenByName<UILabel>(go, "BattleTimeLabel");
        e.text = DateTimeUtils.TimeFormat5((int)a.recordTime);
        UILabel f = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleNameLabel");
        UITexture g = GameUtils.GetComponentInChildrenByName<UITexture>(go, "PhotoIcon");
        // An opponent whose info has not loaded yet gets an empty name and photo, and is filled in
        // on the later redraw.
        if (roleGeneralInfoMap.ContainsKey(a.enemyid)) {
            RALSAVO.RoleGeneralInfo h = roleGeneralInfoMap[a.enemyid];
            f.text = h.stRolePublicInfo.szRoleName;
            NGUIUtil.SetRolePhotoIcon(g, h.stRolePublicInfo);
        }
        else {
            f.text = string.Empty;
            NGUIUtil.SetUITexturePath(g, null);
        }
        UISprite i = GameUtils.GetComponentInChildrenByName<UISprite>(go, "ChangeScoreState");
        UILabel j = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ChangeScoreLabel");
        ColorStorage k = j.GetComponent<ColorStorage>();
        UIButton l = GameUtils.GetComponentInChildrenByName<UIButton>(go, "ShareBtn");
        if (l != null) {
            if (ShareProxy.IsOpen()) {
                Utility.Show(l.gameObject, true);
                UIEventListener m = UIEventListener.Get(l.gameObject);
                if (m != null) {
                    m.onClick = new UIEventListener.VoidDelegate(OnBtnShareClicked);
                    // The record is stored on the listener so the share handler can tell which row
                    // was clicked.
                    m.parameter = a;
                }
            }
            else {
                Utility.Hide(l.gameObject);
            }
        }
        Utility.Show(i.gameObject, true);
        Utility.Show(j.gameObject, true);
        // A zero score change hides the score container, arrow and label. Both are shown first
        // because recycled rows may have hidden them.
        if (a.changeScore == 0) {
            Utility.Hide(b);
            Utility.Hide(i.gameObject);
            Utility.Hide(j.gameObject);
        }
        else {
            if (a.changeScore > 0) {
                Utility.Show(b, true);
                j.text = "+" + a.changeScore;
                // ColorStorage on the label needs two colors: index 0 for gains and 1 for losses.
                j.color = k.colors[0];
                i.spriteName = "s";
            }
            else {
                Utility.Show(b, true);
                j.text = a.changeScore.ToString();
                j.color = k.colors[1];
                i.spriteName = "x";
            }
        }
    }
    private void OnBtnShareClicked(UnityEngine.GameObject go) {
        RALSAVO.FeteRecordInfo a = UIEventListener.Get(go).parameter as RALSAVO.FeteRecordInfo;
        if (a == null) {
            return;
        }
        string b = string.Empty;
        // Only a win names the opponent in the share text, and the name is empty if not loaded
        // yet. All other results use the loss text.
        if (a.gameRet == 1) {
            string c = string.Empty;
            if (roleGeneralInfoMap.ContainsKey(a.enemyid)) {
                RALSAVO.RoleGeneralInfo d = roleGeneralInfoMap[a.enemyid];
                c = d.stRolePublicInfo.szRoleName;
            }
            b = Singleton<StringTableReader>.instance.GetItem("sharecontent_battle_win", new object[] { c });
        }
        else {
            b = Singleton<StringTableReader>.instance.GetItem("sharecontent_battle_lose");
        }
        ShareProxy.ShowScreenshotView(SingletonMonoBehaviour<RoleManager>.instance.RoleGender, SingletonMonoBehaviour<RoleManager>.instance.RoleAvatars, b, 1f, null);
    }
    private System.Collections.IEnumerator GetRoleData(long[] roleId) {
        RefData<System.Collections.Generic.List<RALSAVO.RoleGeneralInfo>> refData = new RefData<System.Collections.Generic.List<RALSAVO.RoleGeneralInfo>>();
        yield return base.StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRoleRoleGeneralInfo(roleId, refData));
        if (refData.data != null) {
            foreach (RALSAVO.RoleGeneralInfo generalInfo in refData.data) {
                // TryAddValue keeps duplicate enemy IDs from throwing when the same opponent
                // appears in several records.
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
            // Sorted newest first by recordTime.
            records.Sort(delegate(RALSAVO.FeteRecordInfo x, RALSAVO.FeteRecordInfo y) {
                return y.recordTime.CompareTo(x.recordTime);
            });
            wrap.ResetContent(records.Count, true);
            System.Collections.Generic.List<long> roleIds = new System.Collections.Generic.List<long>();
            foreach (RALSAVO.FeteRecordInfo record in records) {
                roleIds.Add(record.enemyid);
            }
            // Skips the role lookup when there are no records. The redraw after it passes false
            // instead of the true used above.
            if (roleIds.Count > 0) {
                yield return base.StartCoroutine(GetRoleData(roleIds.ToArray()));
                wrap.ResetContent(records.Count, false);
            }
        }
    }
    private void Update() {
    }
}
