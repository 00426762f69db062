/*
 * Drives a tabbed task dialog. Tab 0 lists main tasks from MissionProxy; tab 1 shows daily
 * activity entries in a grid, plus three treasure chests placed along a progress bar. Start binds
 * the buttons, subscribes to task changes, builds the main-task list, picks the opening tab from
 * DailyActiveProxy.opendata and then resets that request to -1. Task lists are rebuilt into
 * mainDataList and pushed to taskGrid only while tab 0 is shown. Activity data enters through
 * upDateData and prize replies through recvPrizeBack, and OnDestroy removes the handlers Start
 * added.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public  class DailyActivePanel : BaseDialogPanel
{
    /// <summary>
    /// Start raises the player's guide point to this stage only when it is lower, so the point
    /// never moves backwards.
    /// </summary>
    private const int DailyActiveGuideStage = 21401;
    private CustomGrid grid;
    private int TREASURENUM = 3;
    private RALSAVO.RoleActInfo curActiveInfo;
    private RALSAVO.RoleActInfo curActiveValueInfo;
    private GameObject gridObj;

    private GameObject dailyObject;

    private GameObject mainObject;

    private GameObject linkObject;
    /// <summary>
    /// Local x span for chest placement: a chest at the full score sits at x = 716, one at half the
    /// score at 358.
    /// </summary>
    private float progressBarLen = 716f;
    private int allScore = 120;
    /// <summary>
    /// 0 shows the main task list and 1 the daily view; any other index shows the main view without
    /// refilling it. It defaults to 0 unless opendata names another tab.
    /// </summary>
    private int tabIndex;
	/// <summary>
	/// Static, so it is shared by all instances; Start invokes it last with the panel's GameObject
	/// when it is set.
	/// </summary>
	public static Action<GameObject> showDailyPanelCompleteHandler;
    private LinkTaksPanel linktask;

    private GameObject closebtn;

    private CustomGrid taskGrid;
    private List<CustomData> mainDataList;
    private void Start()
    {
        if ((int)SingletonMonoBehaviour<RoleManager>.instance.guidePoint < DailyActiveGuideStage)
        {
            SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint((RALSAVO.GuideStage)DailyActiveGuideStage, true);    
        }
        gridObj = gameObject.transform.FindChild("rootdaily/list/grid").gameObject;
        grid = gridObj.GetComponent<CustomGrid>();
        for (int i = 0; i < TREASURENUM; i++)
        {
            GameObject treasureObj = gameObject.transform.Find("rootdaily/treasures/treasure_" + i).gameObject;
            UIEventListener.Get(treasureObj).onClick += this.getTreasureHandler;
        }

        for (int j = 0; j < 2; j++)
        {
            UIEventListener.Get(transform.Find("type/tab_" + j).gameObject).onClick += this.clickTabHandler;
        }

        closebtn = transform.FindChild("closebtn").gameObject;
        UIEventListener.Get(closebtn).onClick += closeHandler;

        dailyObject = gameObject.transform.Find("rootdaily").gameObject;
        mainObject = gameObject.transform.Find("mainTask").gameObject;
        linkObject = gameObject.transform.Find("LinkTask").gameObject;

        Singleton<MissionProxy>.instance.Action_TaskChange += taskChangeHandler;
        dailyObject.SetActive(false);
        linkObject.SetActive(false);
        // initTaskView needs mainObject, so the Find calls above must run first. It builds
        // mainDataList without displaying it, and the grid is cleared again so the tab chosen
        // below decides what appears.
        initTaskView();
        taskGrid.removeAll();
        if (Singleton<DailyActiveProxy>.instance.opendata.tabIndex != -1)
        {
            if (Singleton<DailyActiveProxy>.instance.opendata.tabIndex == 0
                || Singleton<DailyActiveProxy>.instance.opendata.tabIndex == 1
                || Singleton<DailyActiveProxy>.instance.opendata.tabIndex == 2)
                tabIndex = Singleton<DailyActiveProxy>.instance.opendata.tabIndex;
        }
        // Called with tabIndex itself, so it only refreshes tab visibility; the toggle and content
        // are set below with userClick false, which plays a voice line.
        checkLock(tabIndex);
         UIToggle tg=transform.Find("type/tab_" + tabIndex).gameObject.GetComponent<UIToggle>();
         tg.value = true;
         showTabContent(false);

		if (showDailyPanelCompleteHandler != null) {
			showDailyPanelCompleteHandler(this.gameObject);
		}
        // The opening request is consumed here, after initTaskView has already read it for
        // pinning, so a later task refresh does not pin again.
        Singleton<DailyActiveProxy>.instance.opendata.tabIndex = -1;
        Singleton<DailyActiveProxy>.instance.opendata.id = -1;
        linktask = transform.Find("LinkTask").GetComponent<LinkTaksPanel>();
		if (SingletonBehaviour<UIManager>.instance.GetPanelComp<SuperiorGuidePanel>(UIPath.SuperiorGuidePanel, false) != null) {
			SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.SuperiorGuidePanel, false);
		}
    }
    public void UpdateLinkTask()
    {
        if (linktask != null)
        {
            linktask.UpdateInfo();
        }
    }
    public void UpdateQuestChainTask(LinkTaskVo vo)
    {
        if (linktask != null)
        {
            linktask.SetLinkAsk(vo);
        }
    }
    /// <summary>
    /// Shows each tab only when its lock index is unlocked, and hides tab 1 again if either the
    /// type-1 or the type-2 activity list is null. A different index also switches to that tab with
    /// userClick false. The tab row is laid out again at the end.
    /// </summary>
    public void checkLock(int index)
    {
        bool mainlock = Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Maintask);
        bool dailylock = Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Dailytask); 
        bool achtlock = Singleton<NoticProxy>.instance.IsUnLockForLockIndex(LockIndex.Achievementtask);


        GameObject go0 = transform.Find("type/tab_0").gameObject;
        GameObject go1 = transform.Find("type/tab_1").gameObject;
        GameObject go2 = transform.Find("type/tab_2").gameObject;
        ActivityAllInfokey key;
        key = new ActivityAllInfokey();
        key.bigtype = ActBigtype.EActivityActive;
        key.type = 1;
        List<ActivityAllInfo> dalilylist = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        key.type = 2;
        List<ActivityAllInfo> achilist = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        Utility.Hide(go0);
        Utility.Hide(go1);
        Utility.Hide(go2);
        if (mainlock)
        {
            Utility.Show(go0, true);
        }
        if (dailylock)
        {
            Utility.Show(go1, true);
        }
        if (achtlock)
        {
            Utility.Show(go2, true);
        }
        if (index != tabIndex)
        {
            UIToggle tg = transform.Find("type/tab_" + index).gameObject.GetComponent<UIToggle>();
            tg.value = true;
            tabIndex = index;
            showTabContent(false);
        }
        if (dalilylist == null || achilist == null)
        {
            Utility.Hide(go1);
        }
        transform.Find("type").GetComponent<UITable>().repositionNow = true;
    }
    /// <summary>
    /// Routes an activity record by type: RA_ACS_Active feeds the daily list and
    /// RA_ACS_Active_Value the chests and bar; null or any other type is ignored.
    /// </summary>
    void upDateData(RALSAVO.RoleActInfo info)
    {
        if (info == null)
        {
            return;
        }
        if (info.actType == RALSAVO.ActivityType.RA_ACS_Active)
        {
            curActiveInfo = info;
            upDateActive();
        }
        else if (info.actType == RALSAVO.ActivityType.RA_ACS_Active_Value)
        {
            curActiveValueInfo = info;
            upDateActiveValue();
        }
    }

    /// <summary>
    /// When openSort is on and the request targets tab 1 with a positive id, the entry whose
    /// actSubType equals that id is held out and inserted first after sorting; the rest are ordered
    /// by dailySortBuyID.
    /// </summary>
    void upDateActive()
    {
        if (curActiveInfo == null || curActiveInfo.actSubInfoList.Count == 0)
        {
            return;
        }
        bool isonopen = false;
        DailyActiveProxy.openDailyData tt=Singleton<DailyActiveProxy>.instance.opendata;
        if (Singleton<DailyActiveProxy>.instance.openSort == true && tt.tabIndex == 1)
        {
            isonopen = true;
            
        }

        List<CustomData> list = new List<CustomData>();

        DailyActiveData dataOne = null;
        for (int i = 0; i < curActiveInfo.actSubInfoList.Count; i++)
        {
            RALSAVO.ActSubInfo info = curActiveInfo.actSubInfoList[i];
            DailyActiveData data = new DailyActiveData();
            data.subinfo = info;
            if (isonopen && (tt.id > 0 && tt.id == info.actSubType))
            {
                dataOne = data;
            }
            else
            {
                list.Add(data);
            }
           
        }
        list.Sort(dailySortBuyID);
        if (dataOne != null)
        {
            list.Insert(0, dataOne);
        }
        grid.replaceItemList(list);
    }

    void upDateActiveValue()
    {
        if (curActiveValueInfo == null || curActiveValueInfo.actSubInfoList.Count == 0)
        {
            return;
        }
        // The 150 fallback is always replaced here, since the list is non-empty past the check
        // above, so the last entry's option1 counts as a full bar.
        allScore = 150;
        int mcount = curActiveValueInfo.actSubInfoList.Count;
        if (mcount > 0)
        {
            allScore = curActiveValueInfo.actSubInfoList[mcount - 1].option1;
        }
        for (int i = 0; i < TREASURENUM; i++)
        {

            GameObject treasureObj = gameObject.transform.Find("rootdaily/treasures/treasure_" + i).gameObject;
            UILabel lab = treasureObj.transform.Find("NeedTxt").gameObject.GetComponent<UILabel>();
            UIButton btn = treasureObj.GetComponent<UIButton>();
            treasureObj.GetComponent<TweenRotation>().enabled = false;
            // A chest with an entry shows that entry's threshold, shows its tick once collected,
            // and spins only while ActStatus_Active. Chests beyond the list show 0 and have their
            // button disabled.
            if (i < curActiveValueInfo.actSubInfoList.Count)
            {
                
                lab.text = curActiveValueInfo.actSubInfoList[i].option1.ToString();
                if (curActiveValueInfo.actSubInfoList[i].actStatus == RALSAVO.ActStatus.ActStatus_Getted)
                {
                    treasureObj.transform.Find("gou").gameObject.SetActive(true);
                }
                else
                {
                    treasureObj.transform.Find("gou").gameObject.SetActive(false);
                }
                if (curActiveValueInfo.actSubInfoList[i].actStatus == RALSAVO.ActStatus.ActStatus_Active)
                {
                    treasureObj.GetComponent<TweenRotation>().enabled = true;
                }
                else
                {
                    treasureObj.GetComponent<TweenRotation>().enabled = false;
                }
            }
            else
            {

                lab.text = "0";
                btn.isEnabled = false;
            }
            // Example: option1 40 with allScore 120 gives per 0.333 and x ≈ 238.7. Values are
            // clamped to 0..1, so a threshold above allScore sits at x = 716, and allScore 0
            // leaves positions unchanged.
            if (allScore != 0 && i < curActiveValueInfo.actSubInfoList.Count)
            {
                Vector3 position = treasureObj.transform.localPosition;
                // Chests past the list end keep their current position.
                float per = (float)curActiveValueInfo.actSubInfoList[i].option1 / (float)allScore;
                per = per > 1f ? 1f : per;
                per = per < 0f ? 0f : per;
                position.x = progressBarLen * per;
                treasureObj.transform.localPosition = position;
            }
        }
        // The current score is the first valueDataList element, and the bar fraction is that score
        // over allScore, e.g. 60 of 120 gives 0.5.
        int value = curActiveValueInfo.actValueInfo.valueDataList[0];
        UISlider slider = gameObject.transform.Find("rootdaily/ProgressBar").gameObject.GetComponent<UISlider>();
        slider.value = (float)value / (float)allScore;
        UILabel valueLab = gameObject.transform.Find("rootdaily/CurrentScore").gameObject.GetComponent<UILabel>();
        valueLab.text = value.ToString();
    }

    /// <summary>
    /// A non-zero error code is ignored. Otherwise the first cached entry of the matching type with
    /// the same actSubType is marked ActStatus_Getted and its view is redrawn from the cache, with
    /// no fresh fetch.
    /// </summary>
    void recvPrizeBack(RALSAVO.ACSRecvPrizeResp resp)
    {
        if (resp.nErrorCode != 0)
        {
            return;
        }
        if (resp.actType == RALSAVO.ActivityType.RA_ACS_Active)
        {
            if (curActiveInfo != null)
            {
                foreach (RALSAVO.ActSubInfo info in curActiveInfo.actSubInfoList)
                {
                    if (info.actSubType == resp.actSubType)
                    {
                        info.actStatus = RALSAVO.ActStatus.ActStatus_Getted;
                        break;
                    }
                }
                upDateActive();
            }
        }
        else if (resp.actType == RALSAVO.ActivityType.RA_ACS_Active_Value)
        {
            if (curActiveValueInfo != null)
            {
                foreach (RALSAVO.ActSubInfo info in curActiveValueInfo.actSubInfoList)
                {
                    if (info.actSubType == resp.actSubType)
                    {
                        info.actStatus = RALSAVO.ActStatus.ActStatus_Getted;
                        break;
                    }
                }
                upDateActiveValue();
            }
        }
    }

    /// <summary>
    /// The chest index is the name after the underscore, e.g. treasure_2 gives 2. A claim request
    /// is sent only when that index has an entry, and nothing local changes here.
    /// </summary>
    void getTreasureHandler(GameObject btn)
    {
        if (curActiveValueInfo == null || curActiveValueInfo.actSubInfoList.Count == 0)
        {
            return;
        }
        int index = int.Parse(btn.name.Split('_')[1]);
        if (index < curActiveValueInfo.actSubInfoList.Count)
        {
            RALSAVO.ACSRecvPrizeReq req = new RALSAVO.ACSRecvPrizeReq();
            req.actType = curActiveValueInfo.actSubInfoList[index].actType;
            req.actSubType = curActiveValueInfo.actSubInfoList[index].actSubType;
            Singleton<ActivityProxy>.instance.Req_GetRecvPrize(req);
        }
    }

    /// <summary>
    /// Clicking the current tab does nothing. Otherwise the grid is cleared before the switch, and
    /// userClick true keeps the voice line silent.
    /// </summary>
    void clickTabHandler(GameObject btn)
    {
        int index = int.Parse(btn.name.Split('_')[1]);
        if (index == tabIndex)
        {
            return;
        }
        tabIndex = index;
        taskGrid.removeAll();
        showTabContent(true);
    }
    private void changeArrow()
    {
    }
    /// <summary>
    /// Every index hides the link root. Only index 0 refills taskGrid from mainDataList, while
    /// index 2 shows the main root with the grid left as it is.
    /// </summary>
    void showTabContent(bool userClick)
    {
        changeArrow();
        if (tabIndex == 1)
        {
            
            dailyObject.SetActive(true);
            mainObject.SetActive(false);
            linkObject.SetActive(false);
            if(!userClick)
            SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect(string.Format("voice/{0}", (Util.Random(0, 100) % 2 == 0 ? "kiki_39" : "kiki_40")));

        }
        else
        {
            dailyObject.SetActive(false);
            linkObject.SetActive(false);
            mainObject.SetActive(true);

            if (tabIndex == 0)
            {
                taskGrid.replaceItemList(mainDataList);
            }
            if (!userClick)
            SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect(string.Format("voice/{0}", (Util.Random(0, 100) % 2 == 0 ? "kiki_39" : "kiki_40")));
           
        }
    }

    void initTaskView()
    {
        taskGrid = mainObject.transform.Find("list/grid").gameObject.GetComponent<CustomGrid>();
        taskGrid.removeAll();
        mainDataList = new List<CustomData>();
        upDateTaskData();
    }

    /// <summary>
    /// Rebuilds mainDataList from mainTaskDic and skips tasks with no MissionReader level. Of the
    /// tasks with prefix 201 (taskID / 100000, e.g. 20100007 / 100000 = 201), only the lowest
    /// taskID is kept. It is pinned first only if it is itself the requested id; a requested task
    /// of another prefix is pinned first after taskSortByID runs. taskGrid is not touched here.
    /// </summary>
    void upDateTaskData()
    {
        checkLock(tabIndex);
        mainDataList = new List<CustomData>();
        bool isonopen = false;
        DailyActiveProxy.openDailyData tt = Singleton<DailyActiveProxy>.instance.opendata;
        DailyActiveData dataOne = null;
        if (Singleton<DailyActiveProxy>.instance.openSort == true && tt.tabIndex <= 0)
        {
            isonopen = true;
           
        }
        DailyActiveData branchone = null;
        foreach (KeyValuePair<int, RALSAVO.TaskInfo> item in Singleton<MissionProxy>.instance.mainTaskDic)
        {
            DailyActiveData data = new DailyActiveData();
            data.taskinfo = item.Value;
            MissionReader.Level levelData = Singleton<MissionReader>.instance.GetLevel(data.taskinfo.taskID);
            if (levelData == null)
            {
				continue;
            }
            else if (isonopen && tt.tabIndex == 0 && (tt.id > 0 && tt.id==item.Value.taskID))
            {
                if (data.taskinfo.taskID / 100000 == 201)
                {
                    if (branchone == null)
                    {
                        branchone = data;
                    }
                    else if (branchone.taskinfo.taskID > data.taskinfo.taskID)
                    {
                        branchone = data;
                    }
                }
                else
                {          
                  
                        dataOne = data;
                   
                }

            }
            else if (data.taskinfo.taskID / 100000 == 201)
            {
                if (branchone == null)
                {
                    branchone = data;
                }
                else if(branchone.taskinfo.taskID>data.taskinfo.taskID)
                {                
                    branchone = data;
                }
            }
            else
            {
                mainDataList.Add(data);
            }
        }
        if (branchone != null && isonopen && tt.tabIndex == 0 && (tt.id > 0 && tt.id==branchone.taskinfo.taskID))
        {
            dataOne = branchone;
        }
        else if (branchone!= null)
        {
            mainDataList.Add(branchone);
        }
        mainDataList.Sort(taskSortByID);

        if (dataOne != null)
        {
            mainDataList.Insert(0, dataOne);
        }

    }
    /// <summary>
    /// Tasks with state 1 come first, and ties fall back to the GetSort rank: 201 is 1, 203 is 2,
    /// 202 is 3 and anything else is 4. Equal ranks return 0, and List.Sort is not stable, so their
    /// order is not fixed.
    /// </summary>
    int taskSortByID(CustomData _data1, CustomData _data2)
    {
        DailyActiveData data1 = _data1 as DailyActiveData;
        DailyActiveData data2 = _data2 as DailyActiveData;
        if (data1.taskinfo.state == 1 && data2.taskinfo.state != 1)
        {
            return -1;
        }
        else if (data2.taskinfo.state == 1 && data1.taskinfo.state != 1)
        {
            return 1;
        }
        else
        {
            return GetSort(data1.taskinfo.taskID) - GetSort(data2.taskinfo.taskID);
        }
    }
    int GetSort(int id)
    {
        if(id /100000 ==201)//main
        {
            return 1;
        }
        else if (id / 100000 == 202)//ach
        {
            return 3;
        }
        else if (id / 100000 == 203)//daily
        {
            return 2;
        }
        else
        {
            return 4;
        }

    }
    /// <summary>
    /// ActStatus_Active entries come first, ActStatus_Getted entries last, and all other states
    /// between. Inside a group, lower actSubType comes first, e.g. two collected entries 7 and 3
    /// sort as 3, 7.
    /// </summary>
    int dailySortBuyID(CustomData _data1, CustomData _data2)
    {
        DailyActiveData data1 = _data1 as DailyActiveData;
        DailyActiveData data2 = _data2 as DailyActiveData;
		int ret = 0;
		if (data1.subinfo.actStatus == RALSAVO.ActStatus.ActStatus_Active && data2.subinfo.actStatus != RALSAVO.ActStatus.ActStatus_Active) {
			ret = -1;
		} else if (data2.subinfo.actStatus == RALSAVO.ActStatus.ActStatus_Active && data1.subinfo.actStatus != RALSAVO.ActStatus.ActStatus_Active) {
			ret = 1;
		}
		if (ret == 0) {
			if (data1.subinfo.actStatus == RALSAVO.ActStatus.ActStatus_Getted && data2.subinfo.actStatus != RALSAVO.ActStatus.ActStatus_Getted) {
				ret = 1;
			} else if (data2.subinfo.actStatus == RALSAVO.ActStatus.ActStatus_Getted && data1.subinfo.actStatus != RALSAVO.ActStatus.ActStatus_Getted) {
				ret = -1;
			}
		}

		if (ret == 0) {
			return data1.subinfo.actSubType - data2.subinfo.actSubType;
		}

		return ret;
    }
    /// <summary>
    /// Runs on every MissionProxy task change. It redraws only while tab 0 is current, with
    /// userClick true so no voice plays.
    /// </summary>
    public void taskChangeHandler()
    {
        upDateTaskData();
        if (tabIndex == 0)
        {
            showTabContent(true);
        }
    }

    /// <summary>
    /// Returns the active main-tab row whose taskID equals id. It returns null when taskGrid is
    /// null, the current tab is not 0, index is not 0, or no active row matches. Each cell is cast
    /// to DailyActiveItem before use.
    /// </summary>
    public GameObject getDataGameObjectById(int index,int id)
    {
        if (taskGrid==null)
        {
            return null;
        }
        if (tabIndex == 0 && tabIndex== index)
        {
            CustomBaseItem[] activeList = taskGrid.getCellLists();
            if (activeList == null)
            {
                return null;
            }
            foreach (CustomBaseItem item in activeList)
            {
                DailyActiveItem dailyactiveitem = item as DailyActiveItem;
                if (dailyactiveitem.gameObject.activeSelf)
                {
                    DailyActiveData dailyactiveData = dailyactiveitem.data;
                    if (dailyactiveData.taskinfo.taskID == id)
                    {
                        return item.gameObject;
                    }
                }
            }
        }
        return null;
    }

    void closeHandler(GameObject go)
    {
        Close();
    }
    /// <summary>
    /// Clears openSort so later opens do not pin entries, and removes each handler Start added, so
    /// the task-change event no longer calls into this destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        
        Singleton<DailyActiveProxy>.instance.openSort = false;
        for (int i = 0; i < TREASURENUM; i++)
        {
            GameObject treasureObj = gameObject.transform.Find("rootdaily/treasures/treasure_" + i).gameObject;
            UIEventListener.Get(treasureObj).onClick -= this.getTreasureHandler;
        }

        for (int j = 0; j < 2; j++)
        {
            UIEventListener.Get(transform.Find("type/tab_" + j).gameObject).onClick -= this.clickTabHandler;
        }
        UIEventListener.Get(closebtn).onClick -= closeHandler;
        Singleton<MissionProxy>.instance.Action_TaskChange -= taskChangeHandler;
        curActiveInfo = null;
        gridObj = null;
        grid = null;
        curActiveValueInfo = null;
        closebtn = null;
    }
}
