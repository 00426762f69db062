/*
 * Shows a dance ranking list ten entries at a time, along with the viewer's own rank and a 3D
 * preview of whichever player is selected. Ranking pages come from AmusementCenterManager. Each
 * page then goes through a RoleManager coroutine that copies names and genders onto its entries,
 * which are appended to fetePlayerInfoList before the grid is rebuilt from that list. The viewer's
 * own rank is requested separately: if ranked, the MyTheDanceRank block is filled in; if not,
 * Norank is shown and the rank-1 player is previewed. Selecting any entry fetches that role's
 * avatar list and dresses a cached boy or girl model in the 3D view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RALSAVO;
using alvatro;

public class LoverData
{
    public uint gender;

    public List<uint> avatarList;

    public RankType rankType;

    public int loveTokenId;
}
public class RankTheDancePanel : BaseDialogPanel
{
    /// <summary>
    /// Page size for every rank request, so page n covers ranks n*10+1 through (n+1)*10.
    /// </summary>
    private int dataNum = 10;

    public GameObject ranklistprefab;

    private GameObject RankView;
    private GameObject MenuGrid;
    private GameObject Myrank;

    private GameObject titleInfo;

    private GameObject Norank;
    private UISprite FineSp;

    private CustomScrollView RankScrollView;
    private CustomGrid customMenuGrid;

    private CustomGrid rankScrollGrid;

    private UISprite noMyRankBackSp;
    private UISprite myRankBackSp;

    /// <summary>
    /// Both static colours are applied to the own-rank backgrounds, dimmed while the list is being
    /// dragged and restored afterwards.
    /// </summary>
    static private Color alphaColor = new Color(1, 1, 1, 0.5f);
    static private Color norColor = new Color(1, 1, 1, 1);

    #region parame
    private int curPage;
    private RankProxy.RankTabIndex curRankTabIndex;
    private UIShow3D show3d;
    private GameObject rankPoolGameObject;

    /// <summary>
    /// Assigned only when the viewer has a rank, and read by clickMyRank to reselect the viewer's
    /// own entry.
    /// </summary>
    private RALSAVO.FetePlayerInfo myFetePlayerInfo;
    //排名数据
    List<RALSAVO.FetePlayerInfo> fetePlayerInfoList;
    /// <summary>
    /// Set by toggleClick so that the next showRankView clears the grid before refilling it.
    /// </summary>
    private bool changePage = false;
    #endregion

    #region myDance panel
    private UITexture icon;

    private UILabel levelLabel;
    #endregion

    private MyAvatarShowProxy avatarProxy;

    protected override void Awake()
    {
        base.Awake();
        // Reuses a proxy found on this object or its children, and adds one to this object only if
        // none exists.
        avatarProxy = gameObject.GetComponentInChildren<MyAvatarShowProxy>();
        if (avatarProxy == null)
            avatarProxy = gameObject.AddComponent<MyAvatarShowProxy>();
    }
    void Start()
    {
        // Empty object created here and destroyed in OnDestroy.
        rankPoolGameObject = new GameObject();
        fetePlayerInfoList = new List<FetePlayerInfo>();
        curPage = 0;
        RankView = gameObject.transform.Find("RankView").gameObject;
        MenuGrid = gameObject.transform.Find("Menu/MenuScroll/MenuGrid").gameObject;
        customMenuGrid = MenuGrid.GetComponent<CustomGrid>();
        rankScrollGrid = gameObject.transform.Find("RankView/ScrollView/UIGrid")
            .gameObject.GetComponent<CustomGrid>();
        // Reaching the bottom of the list loads the next page, and clicking a row previews that
        // player.
        rankScrollGrid.onScrollBottom += scrollButtom;
        rankScrollGrid.onClickItem += onClickItem;

        RankScrollView = gameObject.transform.Find("RankView/ScrollView")
            .gameObject.GetComponent<CustomScrollView>();

        UIEventListener.Get(gameObject.transform.Find("Menu/UpArrow").gameObject).onClick += OnPressArrow;
        UIEventListener.Get(gameObject.transform.Find("Menu/DownArrow").gameObject).onClick += OnPressArrow;

        Myrank = gameObject.transform.Find("MyTheDanceRank").gameObject;
        Norank= gameObject.transform.Find("Norank").gameObject;
        FineSp = gameObject.transform.Find("FineSp").GetComponent<UISprite>();
        titleInfo = gameObject.transform.Find("titleInfo").gameObject;
        show3d = gameObject.transform.Find("AvatarShow/Root")
            .gameObject.GetComponent<UIShow3D>();
        UIEventListener.Get(gameObject.transform.Find("Exit").gameObject).onClick += closeHandler;
        RankView.SetActive(true);
        InitData();
        setMyAvatar();
        // Both own-rank blocks stay hidden until setMyRank decides which one applies.
        Myrank.SetActive(false);
        Norank.SetActive(false);
        Utility.Hide(FineSp.gameObject);
        noMyRankBackSp = Norank.transform.FindChild("myBack").gameObject.GetComponent<UISprite>();
        myRankBackSp = Myrank.transform.FindChild("myBack").gameObject.GetComponent<UISprite>();

        UIEventListener.Get(Myrank).onClick += clickMyRank;

    }

    void moveHandler()
    {
        noMyRankBackSp.color= alphaColor;
        myRankBackSp.color = alphaColor;
    }
    void endMoveHandler()
    {
        noMyRankBackSp.color = norColor;
        myRankBackSp.color = norColor;
    }
    /// <summary>
    /// Polled every frame, so the backgrounds are half transparent exactly while the scroll view
    /// reports dragging.
    /// </summary>
    void Update()
    {
        if (RankScrollView != null && RankScrollView.isDragging)
        {
            moveHandler();
        }
        else
        {

            endMoveHandler();
        }
    }


    void InitData()
    {
        getRankRequest();
        // 获取我的排名
        getMyTheDeanceRankRequst();
    }


    /// <summary>
    /// Rebuilds the full item list from fetePlayerInfoList on every call and replaces the grid
    /// contents. The row whose tab and roleid match the last clicked data stays highlighted, except
    /// right after a menu switch, when changeType suppresses the highlight once.
    /// </summary>
    private void showRankView()
    {
        if (changePage == true)
        {
            rankScrollGrid.removeAll();
            changePage = false;
        }
        var lastClick = rankScrollGrid.curClickData as RankPanelData;
        var dataList = new List<CustomData>();
        foreach (var fetePlayerInfo in fetePlayerInfoList)
        {
            RankPanelData tempData = new RankPanelData();
            tempData.fetePlayerInfo = fetePlayerInfo;
            if (lastClick != null 
                && lastClick.fetePlayerInfo != null
                && tempData.tab == lastClick.tab
                && tempData.fetePlayerInfo.roleid == lastClick.fetePlayerInfo.roleid
                && changeType==false)
            {
                tempData.isSelected = true;
            }
            dataList.Add(tempData);
        }
        changeType = false;
        rankScrollGrid.replaceItemList(dataList);
    }



    bool changeType = false;
    /// <summary>
    /// The part of the button name after '_' is parsed with int.Parse, so a name without '_' or
    /// with a non-numeric suffix throws. All paging state is reset. Zeroing startNum and endNum
    /// keeps getRankRequest's duplicate-range guard from dropping the new first-page request.
    /// </summary>
    void ClickMenuBtn(GameObject btn)
    {
        string name = btn.name;
        int type = int.Parse(name.Split('_')[1]);
        Myrank.SetActive(false);
        Norank.SetActive(false);
        if (rankScrollGrid != null)
        {
            rankScrollGrid.removeAll();
        }
        fetePlayerInfoList.Clear();
        curPage = 0;
        startNum = endNum = 0;
        changeType = true;
        titleInfo.transform.Find("1").gameObject.SetActive(true);
        InitData();
    }


    private void getMyTheDeanceRankRequst()
    {
        StartCoroutine(AmusementCenterManager.instance.getMyTheDanceRankInfo(setMyRank));
    }

    /// <summary>
    /// Scrolls the menu grid by two cells, up for the button named UpArrow and down for any other.
    /// </summary>
    private void OnPressArrow(GameObject btn)
    {
        if (btn.name == "UpArrow")
        {
            customMenuGrid.dragByCell(true, 2);
        }
        else
        {
            customMenuGrid.dragByCell(false, 2);
        }
    }

    void ClickListHandler(GameObject btn)
    {
        DebugerLog.Log(btn.name);
    }

    /// <summary>
    /// A null result returns without touching the display. A rank of -1 means the viewer is
    /// unranked, so Norank is shown and showFrist previews rank 1 if that page is already loaded;
    /// otherwise GetRoleData does this once the page arrives.
    /// </summary>
    private void setMyRank(FetePlayerInfo fetePlayerInfo)
    {
        int rank = 0;
        if (fetePlayerInfo == null)
            return;

        rank = fetePlayerInfo.rank;


        Myrank.SetActive(false);
        Norank.SetActive(false);
        if (fetePlayerInfo == null || fetePlayerInfo.rank == -1)
        {
            Norank.SetActive(true);
            showFrist();
            return;
        }


        Norank.SetActive(false);
        Myrank.SetActive(true);
        UILabel rankValue;
        UILabel scoreLabel;
        UILabel roleName;
        GameObject rankNum;
        GameObject rankIcon;

        // The name comes from the local player's data, while score, grade and win/loss counts come
        // from the server result.
        PlayerData mydata = RoleManager.instance.myPlayerData;
        roleName = gameObject.transform.Find("MyTheDanceRank/RoleName")
                .gameObject.GetComponent<UILabel>();
        roleName.text = mydata.publicInfo.Nick;

        rankValue = gameObject.transform.Find("MyTheDanceRank/RankValue")
                .gameObject.GetComponent<UILabel>();
        scoreLabel = gameObject.transform.Find("MyTheDanceRank/ScoreLabel")
                .gameObject.GetComponent<UILabel>();
        rankNum = gameObject.transform.Find("MyTheDanceRank/RankNum")
                .gameObject;
        rankIcon = gameObject.transform.Find("MyTheDanceRank/RankIcon")
                .gameObject;
        scoreLabel.text = fetePlayerInfo.score.ToString();

        //lv info

        icon = Myrank.transform.Find("photoBg/Texture").gameObject.GetComponent<UITexture>();
        levelLabel = Myrank.transform.Find("photoBg/Label").gameObject.GetComponent<UILabel>();
        NGUIUtil.SetUITexturePath(icon, AmusementCenterManager.GetMiniGradeTexture(fetePlayerInfo.grade));
        levelLabel.text = AmusementCenterManager.GetGradeStr2(fetePlayerInfo.grade);
        clickMyRank(Myrank);

        if (rankValue != null)
        {
            rankValue.text = Singleton<StringTableReader>.instance.GetItem("victory_fail", fetePlayerInfo.winCount.ToString(), fetePlayerInfo.lostCount.ToString());
        }

        if (rankIcon != null && rankNum != null)
        {
            // Ranks below 4 use a sprite named from the rank, for example rank 2 gives "level2";
            // higher ranks show the number as text.
            if (fetePlayerInfo.rank < 4)
            {
                rankIcon.SetActive(true);
                rankNum.SetActive(false);
                rankIcon.GetComponent<UISprite>().spriteName = "level" + fetePlayerInfo.rank;
            }
            else
            {
                rankIcon.SetActive(false);
                rankNum.SetActive(true);
                rankNum.GetComponent<UILabel>().text = fetePlayerInfo.rank.ToString();
            }
        }

        myFetePlayerInfo = fetePlayerInfo;
        int grad = AmusementCenterManager.GetGradeStar(fetePlayerInfo.grade);

    }

    int startNum = 0;
    int endNum = 0;

    /// <summary>
    /// The page is derived from how many entries are already loaded: 20 entries give page 2, so
    /// ranks 21–30 are requested next.
    /// </summary>
    private void scrollButtom()
    {
        int currShowNumber = fetePlayerInfoList.Count;

        curPage = currShowNumber / dataNum;
        getRankRequest();
    }

    /// <summary>
    /// The button name must parse as an int tab index. Clicking the current tab does nothing.
    /// fetePlayerInfoList is not cleared here, so getRankRequest redraws from the entries already
    /// loaded when they cover page 0.
    /// </summary>
    public void toggleClick(GameObject btn)
    {
        int tab = int.Parse(btn.name);
        RankProxy.RankTabIndex type =(RankProxy.RankTabIndex)tab;
        if (type == curRankTabIndex)
            return;

        changePage = true;


        curRankTabIndex = type;
        curPage = 0;
        
        getRankRequest();
    }

    /// <summary>
    /// When the loaded list already covers the current page (count &gt;= (page+1)*10), the list is
    /// only redrawn. Otherwise the rank range is requested; for example, page 1 asks for 11 to 20.
    /// </summary>
    private void getRankRequest()
    {

        if (fetePlayerInfoList.Count >= (curPage + 1) * dataNum)
        {
            showRankView();
            return;
        }
        int startNum = curPage * dataNum + 1;
        int endNum = (curPage + 1) * dataNum;
        // Asking for the same range again is ignored, which stops repeated scroll-bottom events
        // from sending duplicate requests. The fields are cleared when the menu type changes, so the
        // list is asked for again from its first page.
        if (this.startNum == startNum && this.endNum == endNum)
        {
            return;
        }
        this.startNum = startNum;
        this.endNum = endNum;
        AmusementCenterManager.instance.getTheDanceRankInfo((uint)this.startNum, (uint)this.endNum, getRankResp);
    }


    //拿到一个排行榜的 RESP  同时获取一下排行榜上的玩家的姓名和性别
    public void getRankResp(SGSGetRankListResp resp)
    {
        // Unity's overloaded equality makes a destroyed component compare equal to null, so a
        // response that arrives after the panel has closed is dropped.
        if (this == null) return;

        List<long> roleIds = new List<long>();
        foreach (FetePlayerInfo fetePlayerInfo in resp.infoList)
        {
            roleIds.Add(fetePlayerInfo.roleid);
        }
        StartCoroutine(GetRoleData(roleIds.ToArray(), resp.infoList));
    }

    /// <summary>
    /// Waits for the general role info, then uses a nested loop to copy the name and gender onto
    /// each entry whose roleid matches. If no data comes back, the page is neither appended nor
    /// shown.
    /// </summary>
    private IEnumerator GetRoleData(long[] roleIds, List<FetePlayerInfo> infoList)
    {
        RefData<List<RoleGeneralInfo>> refData = new RefData<List<RoleGeneralInfo>>();
        yield return StartCoroutine(RoleManager.instance.GetRoleRoleGeneralInfo(roleIds, refData));
        if (refData.data != null)
        {
            foreach (var unit in infoList)
            {
                foreach (var generalInfo in refData.data)
                {
                    if (unit.roleid == generalInfo.stRolePublicInfo.nRoleID)
                    {
                        unit.genInfo.stRolePublicInfo.szRoleName = generalInfo.stRolePublicInfo.szRoleName;
                        unit.genInfo.stRolePublicInfo.gender = generalInfo.stRolePublicInfo.gender;
                    }
                }
            }
            fetePlayerInfoList.AddRange(infoList);
            showRankView();
            // When the viewer is unranked, the first-place player is shown as soon as a page
            // containing rank 1 has been added.
            if (Norank.activeSelf && infoList.Any(p => p.rank == 1))
            {
                showFrist();
            }
        }
    }


    #region 导入模型
    /// <summary>
    /// Runs once from Start, so the preview begins with the local player's own avatar.
    /// </summary>
    void setMyAvatar()
    {
        //更换3d展示信息
        PlayerData mydata = RoleManager.instance.myPlayerData;
        uint gender = mydata.publicInfo.Gender;
        setAvatar(gender, RoleManager.instance.myPlayerData.publicInfo.avatarList);
    }

    /// <summary>
    /// Keeps one cached Player per gender (1 for the boy model, 2 for the girl model), creates it
    /// on first use and hides the other gender's model. For any other gender value, no model is
    /// dressed, but DelayShow is still called.
    /// </summary>
    private void setAvatar(uint gender,List<uint> avatarList)
    {
        Player player = null;
        if (gender == 1)
        {
            if (boyPlayer == null)
            {
                player = EntityManager.instance.CreatePlayer(gender, show3d.layer, show3d.target);
                boyPlayer = player;
            }
            else
            {
                player = boyPlayer;
            }

            if (girlPlayer != null)
                Utility.Hide(girlPlayer.gameObject);
        }
        else if (gender == 2)
        {
            if (girlPlayer == null)
            {
                player = EntityManager.instance.CreatePlayer(gender, show3d.layer, show3d.target);
                girlPlayer = player;
            }
            else
            {
                player = girlPlayer;
            }


            if (boyPlayer != null)
                Utility.Hide(boyPlayer.gameObject);

        }
        if (player != null)
        {
            player.Wear(avatarList, true);
            Utility.Show(player.gameObject, true);
        }
        // The 3D view is shown after a 0.3 second delay on every call, including when no model was
        // chosen.
        show3d.DelayShow(0.3f);
    }

    #endregion

    /// <summary>
    /// Removes the panel through UIManager, which triggers OnDestroy.
    /// </summary>
    private void closeHandler(GameObject btn)
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.RankTheDancePanel, false);
    }

    private Player girlPlayer;
    private Player boyPlayer;

    RankPanelData currRankPanelData;

    /// <summary>
    /// Entries without public role info are ignored. Ranks up to 3 show the FineSp badge named from
    /// the rank, for example "no.1", and other ranks hide it; the clicked role's avatar is then
    /// fetched.
    /// </summary>
    private void onClickItem(CustomData data)
    {
        RankPanelData temp = data as RankPanelData;
        if (temp == null || temp.fetePlayerInfo==null
            || temp.fetePlayerInfo.genInfo == null
            || temp.fetePlayerInfo.genInfo.stRolePublicInfo==null) 
            return;
        if (temp.fetePlayerInfo.rank <= 3)
        {
            Utility.Show(FineSp.gameObject, true);
            FineSp.spriteName = "no." + temp.fetePlayerInfo.rank;
        }
        else
        {
            Utility.Hide(FineSp.gameObject);
        }
        GetAvatarInfo((uint)temp.fetePlayerInfo.genInfo.stRolePublicInfo.gender, (uint)temp.fetePlayerInfo.roleid);
    }

    public void GetAvatarInfo(uint gender, long roleId)
    {
        StartCoroutine(GetAvatarNet(gender, roleId));
    }

    /// <summary>
    /// Waits for the avatar list of roleId, then dresses the model for the given gender in the 3D
    /// view.
    /// </summary>
    private IEnumerator GetAvatarNet(uint gender, long roleId)
    {
        RefData<List<uint>> refData = new RefData<List<uint>>();
        yield return StartCoroutine(RoleManager.instance.GetRoleAvatarInfo(roleId, refData));
        setAvatar(gender, refData.data);
    }

    private void hidePlayer()
    {
        // UnityEngine.Object converts to false when null or destroyed, so missing models are
        // skipped.
        if (boyPlayer)
        {
            boyPlayer.Hide();
        }
        if (girlPlayer)
        {
            girlPlayer.Hide();
        }
    }




    #region right panel

    /// <summary>
    /// Shares the single currRankPanelData instance with showFrist and sends it through the same
    /// path as a list click.
    /// </summary>
    private void clickMyRank(GameObject go)
    {
        if (currRankPanelData == null)
            currRankPanelData = new RankPanelData();
        currRankPanelData.fetePlayerInfo = myFetePlayerInfo;
        onClickItem(currRankPanelData);
    }

    /// <summary>
    /// Searches the loaded entries for rank 1. If that page has not arrived, the data stays null,
    /// onClickItem returns early and the preview is unchanged.
    /// </summary>
    private void showFrist()
    {
        FetePlayerInfo temp = null;
        foreach (FetePlayerInfo fetePlayer in fetePlayerInfoList)
        {
            if (fetePlayer.rank == 1)
            {
                temp = fetePlayer;
                break;
            }
        }
        if (currRankPanelData == null)
            currRankPanelData = new RankPanelData();
        currRankPanelData.fetePlayerInfo = temp;
        onClickItem(currRankPanelData);
    }

    #endregion
    /// <summary>
    /// Detaches every handler attached in Start and releases the list. The Find calls need the Menu
    /// arrows and Exit children to still exist at this point.
    /// </summary>
    void OnDestroy()
    {
        UIEventListener.Get(gameObject.transform.Find("Menu/UpArrow").gameObject).onClick -= OnPressArrow;
        UIEventListener.Get(gameObject.transform.Find("Menu/DownArrow").gameObject).onClick -= OnPressArrow;
        UIEventListener.Get(gameObject.transform.Find("Exit").gameObject).onClick -= closeHandler;
        rankScrollGrid.onScrollBottom -= scrollButtom;
        rankScrollGrid.onClickItem -= onClickItem;
        UIEventListener.Get(Myrank).onClick -= clickMyRank;
        Destroy(rankPoolGameObject);
        MenuGrid = null;
        RankView = null;
        Myrank = null;
        rankScrollGrid = null;
        rankPoolGameObject = null;
        fetePlayerInfoList.Clear();
        fetePlayerInfoList = null;
    }
}
