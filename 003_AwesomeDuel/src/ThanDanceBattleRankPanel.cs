/// <summary>
/// Shows the player's overall fete-battle totals and a history list with one row per season, both
/// from one SGSGetFeteHistoryReq sent when the panel starts. The totals go straight into the fixed
/// labels. The seasons are copied into the seasons field, which the row callback reads by index.
/// SetLabelRank formats a rank the same way for the totals and for every row.
/// </summary>
public class ThanDanceBattleRankPanel : BaseDialogPanel {
    /// <summary>
    /// Index 0 colours a champion rank and index 1 every other rank, so at least two colours are
    /// needed.
    /// </summary>
    public ColorStorage rankLabelColors;
    public UILabel MyWinLabel;
    public UILabel MyLostLabel;
    public UILabel MyWinPLabel;
    public UILabel MyDrawLabel;
    public UILabel MyHistroyMaxScoreLabel;
    public UILabel MyHistroyMaxRankLabel;
    public UIWrapContentEx wrap;
    /// <summary>
    /// Starts empty so the row handler's bounds check holds before the response arrives.
    /// </summary>
    private System.Collections.Generic.List<RALSAVO.FeteHistoryInfo> seasons = new System.Collections.Generic.List<RALSAVO.FeteHistoryInfo>();
    public ThanDanceBattleRankPanel() {
    }
    private System.Collections.IEnumerator Start() {
        wrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(WrapRenderHandler);
        // Starts with zero rows; the season count is applied after the response.
        wrap.ResetContent(0, true);
        RALSAVO.SGSGetFeteHistoryReq req = new RALSAVO.SGSGetFeteHistoryReq();
        WaitForResp<RALSAVO.SGSGetFeteHistoryReq, RALSAVO.SGSGetFeteHistoryResp> net = new WaitForResp<RALSAVO.SGSGetFeteHistoryReq, RALSAVO.SGSGetFeteHistoryResp>(req);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            MyWinLabel.text = Singleton<StringTableReader>.instance.GetItem("WinCount", new object[] { net.resp.total.winCount });
            MyLostLabel.text = Singleton<StringTableReader>.instance.GetItem("LostCount", new object[] { net.resp.total.lostCount });
            // Draws are derived: for example, 10 games, 6 wins and 3 losses gives 1 draw.
            MyDrawLabel.text = Singleton<StringTableReader>.instance.GetItem("DrawCount", new object[] { net.resp.total.gameCount - net.resp.total.winCount - net.resp.total.lostCount });
            float percent = 0f;
            // Guards against zero games, which would otherwise divide by zero; the rate then stays
            // 0.
            if (net.resp.total.gameCount > 0) {
                percent = (float)net.resp.total.winCount / (float)net.resp.total.gameCount;
            }
            // Truncated to a whole percent: 2 wins in 3 games gives 0.666…, shown as 66.
            var percent1 = (int)(percent * 100f);
            MyWinPLabel.text = Singleton<StringTableReader>.instance.GetItem("WinProbability", new object[] { percent1 });
            MyHistroyMaxScoreLabel.text = net.resp.total.score.ToString();
            SetLabelRank(MyHistroyMaxRankLabel, net.resp.total.rank);
            seasons.Clear();
            seasons.AddRange(net.resp.seasons);
            wrap.ResetContent(seasons.Count, true);
        }
    }
    private void WrapRenderHandler(UnityEngine.GameObject go, int realIndex, int rowIndex) {
        // Row objects outside the season list are hidden, for example while the list is still
        // empty.
        if (realIndex < 0 || realIndex >= seasons.Count) {
            Utility.Hide(go);
            return;
        }
        RALSAVO.FeteHistoryInfo season = seasons[realIndex];
        UILabel indexLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "IndexLabel");
        indexLabel.text = Singleton<StringTableReader>.instance.GetItem("CompetitionSeason", new object[] { season.season });
        UILabel winLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "WinLabel");
        winLabel.text = Singleton<StringTableReader>.instance.GetItem("WinCount", new object[] { season.winCount });
        UILabel lostLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "LostLabel");
        lostLabel.text = Singleton<StringTableReader>.instance.GetItem("LostCount", new object[] { season.lostCount });
        UILabel drawLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "DrawLabel");
        drawLabel.text = Singleton<StringTableReader>.instance.GetItem("DrawCount", new object[] { season.gameCount - season.winCount - season.lostCount });
        UILabel scoreLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ScoreLabel");
        scoreLabel.text = string.Format("{0}", season.score);
        UILabel gradeLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "GradeLabel");
        gradeLabel.text = AmusementCenterManager.GetGradeStr2((int)season.grade);
        UILabel rankLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RankLabel");
        SetLabelRank(rankLabel, season.rank);
        UITexture photoIcon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "PhotoIcon");
        // Each row shows the local player's own photo, since the history belongs to the player.
        NGUIUtil.SetRolePhotoIcon(photoIcon, SingletonMonoBehaviour<RoleManager>.instance.RoleId);
    }
    /// <summary>
    /// Rank 1 shows the Champion string in colour 0. Any other value, including 0, shows RankCount
    /// with the number in colour 1.
    /// </summary>
    private void SetLabelRank(UILabel label, int rank) {
        if (rank == 1) {
            label.text = Singleton<StringTableReader>.instance.GetItem("Champion");
            label.color = rankLabelColors.colors[0];
        }
        else {
            label.text = Singleton<StringTableReader>.instance.GetItem("RankCount", new object[] { rank });
            label.color = rankLabelColors.colors[1];
        }
    }
}
