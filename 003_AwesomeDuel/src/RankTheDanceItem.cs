/*
 * Displays one row of a ranking whose data sits in RankPanelData.fetePlayerInfo: name, score, win
 * and loss text, rank badge or number, and a grade texture with its grade name. upDateData stores
 * the data and redraws, skipping when the same data arrives again unless forced. setSelectData
 * then shows the select sprite or a rank-based background. A click opens a simple player-info
 * panel beside the row on tabs other than All, and records the role id in the static
 * RankProxy.lastID.
 */
using UnityEngine;
using RALSAVO;
public class RankTheDanceItem : CustomBaseItem
{
    private GameObject RankIcon;
    private GameObject RankNum;
    private UILabel RoleNameLabel;
    private UILabel RankValueLabel;
    private UILabel ScoreLabel;
    private UISprite bgsp;
    private UISprite select;

    void Awake()
    {

    }
    /// <summary>
    /// Must run before any upDateData call, since the widgets used there are cached here; the
    /// select sprite starts hidden.
    /// </summary>
    public override void Init()
    {
        RankIcon = transform.Find("RankIcon").gameObject;
        RankNum = transform.Find("RankNum").gameObject;
        RoleNameLabel = transform.Find("RoleName").gameObject.GetComponent<UILabel>();
        RankValueLabel = transform.Find("RankValue").gameObject.GetComponent<UILabel>();
        this.ScoreLabel = transform.Find("ScoreLabel").gameObject.GetComponent<UILabel>();
        bgsp = gameObject.GetComponent<UISprite>();
        select = transform.FindChild("select").gameObject.GetComponent<UISprite>();
        select.gameObject.SetActive(false);
        UIEventListener.Get(gameObject).onClick += onClik;
    }

    public override void upDateData(CustomData d, bool forced)
    {
        RankPanelData data = (RankPanelData)d;
        // 和现有的数据相同 不刷新
        if (this.data != null && data == this.data && !forced)
        {
            return;
        }
        // If the fete info, its genInfo or the public role info is missing, the row returns before
        // _data changes, so it keeps its previous data and text.
        if (data.fetePlayerInfo == null || data.fetePlayerInfo.genInfo == null || data.fetePlayerInfo.genInfo.stRolePublicInfo == null)
        {
            return;
        }
        this._data = d;
        RoleNameLabel.text = this.data.fetePlayerInfo.genInfo.stRolePublicInfo.szRoleName;
        this.ScoreLabel.text = this.data.fetePlayerInfo.score.ToString();
        // The win and loss counts are passed as arguments to the string-table entry
        // "victory_fail".
        RankValueLabel.text = Singleton<StringTableReader>.instance.GetItem("victory_fail", this.data.fetePlayerInfo.winCount, this.data.fetePlayerInfo.lostCount);
        if (this.data.fetePlayerInfo.rank < 4)
        {
            RankIcon.SetActive(true);
            RankNum.SetActive(false);
            RankIcon.GetComponent<UISprite>().spriteName = "level" + this.data.fetePlayerInfo.rank;
        }
        else
        {
            RankIcon.SetActive(false);
            RankNum.SetActive(true);
            RankNum.GetComponent<UILabel>().text = this.data.fetePlayerInfo.rank.ToString();
        }

        UITexture gradeIcon = gameObject.transform.Find("photoBg/Texture").gameObject.GetComponent<UITexture>();
        UILabel gradeName = gameObject.transform.Find("photoBg/Label").gameObject.GetComponent<UILabel>();

            NGUIUtil.SetUITexturePath(gradeIcon, AmusementCenterManager.GetMiniGradeTexture(this.data.fetePlayerInfo.grade));
            gradeName.text = AmusementCenterManager.GetGradeStr2(this.data.fetePlayerInfo.grade);
            

        setSelectData();
    }

    void onClik(GameObject btn)
    {
        if (this.data == null)
        {
            return;
        }
        if (data.tab != RankProxy.RankTabIndex.All)
        {
            SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(this.data.fetePlayerInfo.roleid, SourceChannel.RankPanel);
            SingletonBehaviour<UIManager>.instance.SetPanelPosition(UIPath.SimpleRoleInfoPanel, this.transform, false);
        }

        // lastID is static, so it holds the last role id clicked across all rows; clicking the
        // same role again returns here without changing it.
        if (RankProxy.lastID == this.data.fetePlayerInfo.roleid)
        {
            return;
        }
        RankProxy.lastID = this.data.fetePlayerInfo.roleid;

    }

    /// <summary>
    /// Typed view of the base _data; the cast throws if _data holds another CustomData type.
    /// </summary>
    RankPanelData data
    {
        get
        {
            return (RankPanelData)_data;
        }
    }

    public override void selectedHandler()
    {
        base.selectedHandler();
        setSelectData();
    }

    /// <summary>
    /// When the row is selected, only the select sprite changes. The rank background is set only
    /// while unselected: rank 2 gives "secondBg" and rank 5 gives "listbg2".
    /// </summary>
    void setSelectData()
    {
        if (this.data.isSelected)
        {
            select.gameObject.SetActive(true);
        }
        else
        {
            select.gameObject.SetActive(false);
            if (this.data.fetePlayerInfo.rank == 1)
            {
                bgsp.spriteName = "fristBg";
            }
            else if (this.data.fetePlayerInfo.rank == 2)
            {
                bgsp.spriteName = "secondBg";
            }
            else if (this.data.fetePlayerInfo.rank == 3)
            {
                bgsp.spriteName = "thirdBg";
            }
            else
            {
                bgsp.spriteName = "listbg2";
            }
        }
    }

    /// <summary>
    /// Unhooks the click handler added in Init and drops the cached references.
    /// </summary>
    void OnDestroy()
    {
        UIEventListener.Get(gameObject).onClick -= onClik;
        _data = null;
        RankIcon = null;
        RankNum = null;
        RoleNameLabel = null;
        RankValueLabel = null;
    }
}
