/*
 * Shows three linked task entries on one panel: a weekly chain task, a lover task and a guild
 * task. Each entry is a prefab root whose child widgets are found by fixed paths once and cached
 * in a LinkTaskView. UpdateInfo fills the lover and guild entries from their proxy singletons, and
 * outside code fills the weekly entry through SetLinkAsk and SetLinkTimeLeft. Button clicks either
 * raise the static events or start proxy request coroutines. While the panel is enabled, a
 * coroutine raises Action_UpdateChainTask with this panel once per second so subscribers can push
 * fresh weekly data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class LinkTaksPanel : BaseDialogPanel
{
    /// <summary>
    /// Item roots handed to CreatLinkItem, which expects children at fixed paths: titleTxt,
    /// descTxt, getBtn, getBtn/Label and gift/Texture1, Texture2, moneyTxt1, moneyTxt2, with
    /// complete, refresh and titleTxtdesc optional.
    /// </summary>
    public GameObject LinkWeekItem;
    public GameObject LinkLoverItem;
    public GameObject LinkGuildItem;

    /// <summary>
    /// Repositioned in SetLinkAsk so the table closes or reopens the gap when the weekly item is
    /// hidden or shown.
    /// </summary>
    public UITable m_Table;

    /// <summary>
    /// Cached widget references for one item; the complete, refresh and titleTxtdesc fields stay
    /// null when the item has no such child.
    /// </summary>
    class LinkTaskView
    {
        public UILabel titleTxt;
        public UILabel descTxt;
        public UILabel titleTxtdesc;
        public GameObject complete;
        public GameObject refresh;
        public GameObject getbtn;
        public UITable completeTable;
        public UILabel completeNum;
        public UILabel completeVipDesc;
        public UITable refreshTable;
        public UILabel refreshNum;
        public UILabel refreshVipDesc;
        public UITexture completeTx;
        public UITexture refreshTx;
        public UILabel getbtnlbl;
        public UITexture gift1;
        public UITexture gift2;
        public UILabel num1;
        public UILabel num2;
    }

    /// <summary>
    /// Static events, so subscribers are shared by every panel instance; each is raised only after
    /// a null check, so with no subscriber a click does nothing.
    /// </summary>
    public static event Action Action_ChainForceComplete;
    public static event Action Action_ChainForceRefresh;
    public static event Action Action_ChainTaskGoto;
    /// <summary>
    /// Raised by RefreshUpdateChainTask, passing the panel so the handler knows which instance to
    /// update.
    /// </summary>
    public static event Action<LinkTaksPanel> Action_UpdateChainTask;

    /// <summary>
    /// Keyed by item root, so each item's children are searched and its complete and refresh click
    /// handlers are bound only once per panel.
    /// </summary>
    Dictionary<GameObject, LinkTaskView> m_Views = new Dictionary<GameObject, LinkTaskView>();

	// Use this for initialization
	void Start ()
    {
	}

    /// <summary>
    /// Returns the cached view or builds one. Only complete, refresh and titleTxtdesc are checked
    /// for null; Find on the other paths must succeed or the chained GetComponent or gameObject
    /// access throws the first time that item is built.
    /// </summary>
    LinkTaskView CreatLinkItem(GameObject itemGo)
    {
        if (false == m_Views.ContainsKey(itemGo))
        {
            LinkTaskView view = new LinkTaskView();
            if (null != itemGo.transform.Find("complete"))
            {
                view.complete = itemGo.transform.Find("complete").gameObject;
                view.completeTable = itemGo.transform.Find("complete/table").GetComponent<UITable>();
                view.completeNum = itemGo.transform.Find("complete/table/btn/num").GetComponent<UILabel>();
                view.completeTx = itemGo.transform.Find("complete/table/btn/Texture").GetComponent<UITexture>();
                view.completeVipDesc = itemGo.transform.Find("complete/table/vip").GetComponent<UILabel>();
                // The handler forwards to the static event instead of acting itself, so what a
                // click does depends on who subscribed.
                UIEventListener.Get(view.complete).onClick = delegate(GameObject go)
                {
                    if (Action_ChainForceComplete != null)
                    {
                        Action_ChainForceComplete();
                    }
                };
            }

            if (null != itemGo.transform.Find("refresh"))
            {
                view.refresh = itemGo.transform.Find("refresh").gameObject;
                view.refreshTable = itemGo.transform.Find("refresh/table").GetComponent<UITable>();
                view.refreshNum = itemGo.transform.Find("refresh/table/btn/num").GetComponent<UILabel>();
                view.refreshTx = itemGo.transform.Find("refresh/table/btn/Texture").GetComponent<UITexture>();
                view.refreshVipDesc = itemGo.transform.Find("refresh/table/vip").GetComponent<UILabel>();
                UIEventListener.Get(view.refresh).onClick = delegate(GameObject go)
                {
                    if (Action_ChainForceRefresh != null)
                    {
                        Action_ChainForceRefresh();
                    }
                };
            }

            if (null != itemGo.transform.Find("titleTxtdesc"))
            {
                view.titleTxtdesc = itemGo.transform.Find("titleTxtdesc").GetComponent<UILabel>();
            }

            view.titleTxt = itemGo.transform.Find("titleTxt").GetComponent<UILabel>();
            view.descTxt = itemGo.transform.Find("descTxt").GetComponent<UILabel>();
            view.getbtn = itemGo.transform.Find("getBtn").gameObject;
            view.getbtnlbl = itemGo.transform.Find("getBtn/Label").GetComponent<UILabel>();

            view.gift1 = itemGo.transform.Find("gift/Texture1").GetComponent<UITexture>();
            view.gift2 = itemGo.transform.Find("gift/Texture2").GetComponent<UITexture>();
            view.num1 = itemGo.transform.Find("gift/moneyTxt1").GetComponent<UILabel>();
            view.num2 = itemGo.transform.Find("gift/moneyTxt2").GetComponent<UILabel>();

            // Added only after every lookup succeeded, so if a lookup throws, nothing is cached
            // and the next call searches again.
            m_Views.Add(itemGo, view);
        }

        return m_Views[itemGo];
    }

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Refreshes the lover and guild entries only; the weekly entry changes only through SetLinkAsk
    /// and SetLinkTimeLeft.
    /// </summary>
    public void UpdateInfo()
    {
        SetLinkLover();
        SetLinkGuild();
    }

    protected override void OnEnable ()
    {
        base.OnEnable ();
        // Fills the entries each time the panel is enabled so they match current proxy state. Each
        // enable starts another update loop, whose first callback comes after one second.
        UpdateInfo();

        StartCoroutine(RefreshUpdateChainTask(1.0f));
	}

    /// <summary>
    /// If MusicThemeInfoList has entries, the button label and description follow the member task's
    /// state; otherwise they depend on whether GuildProxy.m_MemberInfo is null.
    /// </summary>
    void SetLinkGuild()
    {
        LinkTaskView guildView = CreatLinkItem(LinkGuildItem);

        // Gifts come from the current task's id; with no task, the empty list hides both gift
        // slots.
        if (null != Singleton<GuildTaskPanelProxy>.instance.GetGuildMemberTask())
        {
            SetGiftInfo(guildView, Singleton<GuildTaskPanelProxy>.instance.GetGiftItemList(Singleton<GuildTaskPanelProxy>.instance.GetGuildMemberTask().nTaskID));
        }
        else
        {
            SetGiftInfo(guildView, new List<RALSAVO.ItemBase>());
        }

        guildView.getbtn.SetActive(true);

        if (Singleton<GuildTaskPanelProxy>.instance.MusicThemeInfoList.Count > 0)
        {
            // The handler reads the task again at click time, so state changes after the fill are
            // honoured. A completed task claims its gift on this panel's coroutine; any other
            // state, or no task, asks the proxy for task info again through CoroutineProvider.
            UIEventListener.Get(guildView.getbtn).onClick = delegate(GameObject go)
            {
                if (null != Singleton<GuildTaskPanelProxy>.instance.GetGuildMemberTask())
                {
                    RALSAVO.GuildMemberTask temp = Singleton<GuildTaskPanelProxy>.instance.GetGuildMemberTask();
                    if (temp.nState == (int)RALSAVO.PingGuildTaskState.PingGuildTaskStateComplete)
                    {
                        StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GuildReceiveGift(temp.nTaskID));
                    }
                    else if (temp.nState == (int)RALSAVO.PingGuildTaskState.PingGuildTaskStateIn)
                    {
                        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GetTaskInfo(true));
                    }
                    else
                    {
                        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GetTaskInfo(true));
                    }
                }
                else
                {
                    SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GetTaskInfo(true));
                }
            };


            // Complete shows Linktaskpanel_1 with LinkGuild_2; In shows Linktaskpanel_3 with
            // LinkGuild_1; Out keeps Linktaskpanel_3 with LinkGuild_3. Any other state leaves both
            // texts as the previous fill set them.
            if (null != Singleton<GuildTaskPanelProxy>.instance.GetGuildMemberTask())
            {
                if (Singleton<GuildTaskPanelProxy>.instance.GetGuildMemberTask().nState == (int)RALSAVO.PingGuildTaskState.PingGuildTaskStateComplete)
                {
                    guildView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_1");
                    guildView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkGuild_2");
                }
                else if (Singleton<GuildTaskPanelProxy>.instance.GetGuildMemberTask().nState == (int)RALSAVO.PingGuildTaskState.PingGuildTaskStateIn)
                {
                    guildView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_3");
                    guildView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkGuild_1");
                }
                else if (Singleton<GuildTaskPanelProxy>.instance.GetGuildMemberTask().nState == (int)RALSAVO.PingGuildTaskState.PingGuildTaskStateOut)
                {
                    guildView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_3");
                    guildView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkGuild_3");
                }
            }
            else
            {
                // With no task, the count decides the text: for example, nCurCount 3 and
                // nTotalCount 3 give the lover key LinkLover_3, while 2 of 3 gives LinkGuild_0.
                if (Singleton<GuildTaskPanelProxy>.instance.nCurCount >= Singleton<GuildTaskPanelProxy>.instance.nTotalCount)
                {
                    guildView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkLover_3");
                }
                else
                {
                    guildView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkGuild_0");
                }
                guildView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_3");
            }
        }
        else
        {
            // Null member info binds the button to gotoWorldMapAndCloseAll with a callback that
            // dispatches the showGuild event; otherwise the button only requests guild task info.
            if (null == Singleton<GuildProxy>.instance.m_MemberInfo)
            {
                guildView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("LinkTaksPanel1");

                UIEventListener.Get(guildView.getbtn).onClick = delegate(GameObject go)
                {
                    Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(new System.Action(() =>
                    {
                        Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.showGuild);
                    }));
                };

                guildView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkGuild_5");
            }
            else
            {
                guildView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkGuild_0");
                guildView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_3");
                
                UIEventListener.Get(guildView.getbtn).onClick = delegate(GameObject go)
                {
                    SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GetTaskInfo(true));
                };
            }
        }
    }

    /// <summary>
    /// The lover entry has three outcomes: a waiting text with the button hidden, a state-driven
    /// task entry, or a prompt to open the role panel when no task info exists.
    /// </summary>
    void SetLinkLover()
    {
        LinkTaskView loverTaskView = CreatLinkItem(LinkLoverItem);
        loverTaskView.getbtn.SetActive(true);
        // No task info but a lover exists: request the info, hide the button and stop here. With
        // no task info and no lover, execution falls through to the final else branch.
        if (null == Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo())
        {
            if (null != SingletonMonoBehaviour<FriendManager>.instance.lover)
            {
                StartCoroutine(Singleton<LoverTaskPanelProxy>.instance.GetLoverTaskInfo());

                loverTaskView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkTaksPanel2");
                loverTaskView.getbtn.SetActive(false);
                return;
            }
        }
        else if (Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo().nState == 2)
        {
            loverTaskView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkTaksPanel2");
            loverTaskView.getbtn.SetActive(false);
            return;
        }

        loverTaskView.getbtn.SetActive(true);

        if (null != Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo())
        {
            // The task id is cast to uint because GetGiftItemList takes that type.
            SetGiftInfo(loverTaskView, Singleton<LoverTaskPanelProxy>.instance.GetGiftItemList((uint)Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo().nTaskID));
        }
        else
        {
            SetGiftInfo(loverTaskView, new List<RALSAVO.ItemBase>());
        }

        if (null != Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo())
        {
            // Reads the info again at click time; if it is gone, both the lover and guild entries
            // are filled again. A completed task requests its prize. Any other state opens
            // MyRoleInfoPanel asynchronously, selects the lover and then requests the task with
            // arguments (0, true), all on this panel's coroutines.
            UIEventListener.Get(loverTaskView.getbtn).onClick = delegate(GameObject go)
            {
                RALSAVO.LoverTask data = Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo();
                if (null == data)
                {
                    UpdateInfo();
                    return;
                }

                if (data.nState == (int)RALSAVO.LoverTaskState.LoverTaskStateComplete)
                {
                    StartCoroutine(Singleton<LoverTaskPanelProxy>.instance.GetLoverTaskPrizeReq());
                }
                else
                {
                    SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.MyRoleInfoPanel, (GameObject obj) =>
                    {
                        MyRoleInfoPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);
                        panel.SelectLover();
                        StartCoroutine(Singleton<LoverTaskPanelProxy>.instance.GetLoverTaskReq(0, true));
                    });
                }
            };

            if (Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo().nState == (int)RALSAVO.LoverTaskState.LoverTaskStateIn)
            {
                loverTaskView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkLover_0");
                loverTaskView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_8");
            }
            else if (Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo().nState == (int)RALSAVO.LoverTaskState.LoverTaskStateOut)
            {
                loverTaskView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkLover_1");
                loverTaskView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_3");
            }
            else if (Singleton<LoverTaskPanelProxy>.instance.GetLinkLoveInfo().nState == (int)RALSAVO.LoverTaskState.LoverTaskStateComplete)
            {
                loverTaskView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkLover_2");
                loverTaskView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_1");
            }
            else
            {
                loverTaskView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkLover_3");
                loverTaskView.getbtn.SetActive(false);
            }
        }
        else
        {
            // descTxt is assigned twice in a row, so only LinkLover_4 remains on screen.
            loverTaskView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_12");
            loverTaskView.descTxt.text = Singleton<StringTableReader>.instance.GetItem("LinkLover_4");
            loverTaskView.getbtnlbl.text = Singleton<StringTableReader>.instance.GetItem("LinkTaksPanel3");
            UIEventListener.Get(loverTaskView.getbtn).onClick = delegate(GameObject go)
            {
                // The callback runs once the role panel is ready, and only selects the lover; no
                // task request is sent from this branch.
                SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.MyRoleInfoPanel, (GameObject obj) =>
                {
                    MyRoleInfoPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MyRoleInfoPanel>(UIPath.MyRoleInfoPanel);
                    panel.SelectLover();
                });
            };
        }
    }

    /// <summary>
    /// Writes the weekly description. It builds the view if SetLinkAsk has not run yet.
    /// </summary>
    public void SetLinkTimeLeft(string leftTime)
    {
        LinkTaskView weekView = CreatLinkItem(LinkWeekItem);
        weekView.descTxt.text = leftTime;
    }

    /// <summary>
    /// Fills at most two gift slots from the first two list entries and ignores the rest. Null or
    /// empty input hides both slots. Time-type items show their quantity formatted by TimeFormat3;
    /// all other items show the raw count.
    /// </summary>
    void SetGiftInfo(LinkTaskView view, List<RALSAVO.ItemBase> list)
    {
        if (null == list)
        {
            Utility.Hide(view.gift2.gameObject);
            Utility.Hide(view.num2.gameObject);

            Utility.Hide(view.gift1.gameObject);
            Utility.Hide(view.num1.gameObject);

            return;
        }

        if (list.Count > 0)
        {
            ItemBase item1 = list[0];

            ItemData itemdata1 = Singleton<ItemReader>.instance.GetItem((uint)item1.nItemID);
            // An unknown item id returns at once, leaving slot 1 and all of slot 2 as the previous
            // fill left them.
            if (null == itemdata1)
            {
                return;
            }

            if (itemdata1.useMeans == GoodsUseMeans.EnmUseMeans_Time)
            {
                view.num1.text = DateTimeUtils.TimeFormat3((int)item1.nQuantity);
            }
            else
            {
                view.num1.text = item1.nQuantity.ToString();
            }

            NGUIUtil.SetUITexturePath(view.gift1, StoreProxy.GetItemIconPath(itemdata1));
            if (null == view.gift1.GetComponent<ItemTipsBridge>()) 
            {
                // The collider is sized to the texture, so an 80 by 80 icon gets an (80, 80, 1)
                // box that can receive clicks for the tip. Both components are added only when the
                // bridge is missing, so repeat fills do not stack them.
                view.gift1.gameObject.AddComponent<BoxCollider>().size = new Vector3(view.gift1.width, view.gift1.height, 1);

                view.gift1.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                view.gift1.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = view.gift1.gameObject;
            }

            // The item id is stored on each fill so the tip shows the current gift;
            // Convert.ToUInt32 throws OverflowException for a negative signed id.
            UserData.Get(view.gift1.GetComponent<ItemTipsBridge>().gameObject).obj = System.Convert.ToUInt32(item1.nItemID);
            
            Utility.Show(view.num1.gameObject);
            Utility.Show(view.gift1.gameObject);
        }
        else
        {
            Utility.Hide(view.gift1.gameObject);
            Utility.Hide(view.num1.gameObject);
        }

        // Slot 2 is handled independently, so a one-item list shows slot 1 and hides slot 2.
        if (list.Count > 1)
        {
            ItemBase item2 = list[1];
            ItemData itemdata2 = Singleton<ItemReader>.instance.GetItem((uint)item2.nItemID);
            if (null == itemdata2)
            {
                // Returning here leaves slot 2's icon, count and stored id from the previous fill.
                return;
            }

            if (itemdata2.useMeans == GoodsUseMeans.EnmUseMeans_Time)
            {
                view.num2.text = DateTimeUtils.TimeFormat3((int)item2.nQuantity);
            }
            else
            {
                view.num2.text = item2.nQuantity.ToString();
            }

            NGUIUtil.SetUITexturePath(view.gift2, StoreProxy.GetItemIconPath(itemdata2));
            if (null == view.gift2.GetComponent<ItemTipsBridge>())
            {
                view.gift2.gameObject.AddComponent<BoxCollider>().size = new Vector3(view.gift2.width, view.gift2.height, 1);

                view.gift2.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                view.gift2.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = view.gift2.gameObject;
            }

            UserData.Get(view.gift2.GetComponent<ItemTipsBridge>().gameObject).obj = System.Convert.ToUInt32(item2.nItemID);
            Utility.Show(view.gift2.gameObject);
            Utility.Show(view.num2.gameObject);
        }
        else
        {
            Utility.Hide(view.gift2.gameObject);
            Utility.Hide(view.num2.gameObject);
        }
    }

    /// <summary>
    /// Sets visibility and requests a table reposition first, then returns early when hidden so no
    /// child widget is touched.
    /// </summary>
    public void SetLinkAsk(LinkTaskVo vo)
    {
        LinkWeekItem.SetActive(vo.bShow);
        m_Table.repositionNow = true;
        if (false == vo.bShow)
        {//如果不显示评测
            return ; 
        }
        LinkTaskView weekView = CreatLinkItem(LinkWeekItem);
        // Both the complete and refresh buttons show the score item icon as their cost icon.
        NGUIUtil.SetUITexturePath(weekView.completeTx, Singleton<ItemProxy>.instance.GetItemIconByItemID(ItemQuick.score));
        NGUIUtil.SetUITexturePath(weekView.refreshTx, Singleton<ItemProxy>.instance.GetItemIconByItemID(ItemQuick.score));
        weekView.refreshNum.text = vo.refreshNum;
        weekView.completeNum.text = vo.completeNum;
        weekView.titleTxt.text = vo.titleTxt;
        // Assumes the weekly item has a titleTxtdesc child; CreatLinkItem leaves this field null
        // when it doesn't.
        weekView.titleTxtdesc.text = vo.titleTxtdesc;
        weekView.descTxt.text = vo.descTxt;
        weekView.getbtnlbl.text = vo.getbtnlbl;
        UIGrayWidget.Get(weekView.getbtn).Gray = vo.bNoneTask;
        // A VIP value of 0 at the role's level means the feature is locked. The vip_open text is
        // then formatted with the lowest table's level; for example, a lowest level of 3 fills its
        // first placeholder with 3.
        int visible_value = VIPReader.GetVipValue(VIPConfigType.LINK_TASK_CHAIN, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel);
        if (visible_value == 0)
        {
            VIPReader.TInfo vipLinkTask = VIPReader.GetVipLowestTable(VIPConfigType.LINK_TASK_CHAIN);
            if (null != vipLinkTask)
            {
                weekView.completeVipDesc.text = string.Format(Singleton<StringTableReader>.instance.GetItem("vip_open"), vipLinkTask.key.level); 
                weekView.refreshVipDesc.text = string.Format(Singleton<StringTableReader>.instance.GetItem("vip_open"), vipLinkTask.key.level); 
            }
        }

        // Both buttons turn gray when the task is completed, there is no task, or the VIP value is
        // 0.
        UIGrayWidget.Get(weekView.refresh).Gray = vo.bCompleted || vo.bNoneTask || visible_value == 0;
        UIGrayWidget.Get(weekView.complete).Gray = vo.bCompleted || vo.bNoneTask || visible_value == 0;

        weekView.completeVipDesc.gameObject.SetActive(visible_value == 0);
        weekView.refreshVipDesc.gameObject.SetActive( visible_value == 0);

        // Repositioning after toggling the VIP labels keeps each button's table layout matching
        // the visible children.
        weekView.completeTable.Reposition();
        weekView.refreshTable.Reposition();

        // Assigned with =, so each call replaces the previous getbtn handler instead of adding
        // another one.
        UIEventListener.Get(weekView.getbtn).onClick = delegate(GameObject go)
        {
            //回调
            if (Action_ChainTaskGoto != null)
            {
                Action_ChainTaskGoto();
            }
        };
    }

    void UpdateData()
    {

    }

    // Update is called once per frame
    void Update ()
    {
	
	}

    /// <summary>
    /// Loops with no exit condition, raising the event after every delay. It runs until Unity stops
    /// the coroutine, so each enable adds a new loop while the earlier ones still run.
    /// </summary>
    IEnumerator RefreshUpdateChainTask(float dDelay)
    {
        while (true)
        {
            yield return new WaitForSeconds(dDelay);

            //回调
            if (Action_UpdateChainTask != null)
            {
                Action_UpdateChainTask(this);
            }
        }
    }
}
