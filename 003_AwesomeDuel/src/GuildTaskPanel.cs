/*
 * Shows three guild member tasks as a list, plus the details, progress, rewards and action buttons
 * of the selected task. Awake wires the list slots and buttons once. The Updatedata overloads take
 * task data from outside, choose or keep the selected task id in SelectIndex, then redraw the list
 * with UpdateTaskList and the detail area with UpDateinfo. Per-member state comes from taskInfo,
 * while names, prices, prizes and descriptions come from the GuildTaskTable row keyed by
 * SelectIndex. Button handlers start coroutines on GuildTaskPanelProxy or raise the static events,
 * and the panel redraws when an Updatedata overload is called again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using RALSAVO;

public class GuildTaskPanel : BaseDialogPanel
{
    public UILabel lblgiveup;//放弃按钮
    public UILabel pro;//进度分子
    public UILabel desc;//描述
    public UILabel day_pro;//每日进度
    public UILabel time;//刷歌任务  时间
    public UITexture icon1;//积分icon
    public UITexture icon2;//banner积分icon
    public UIProgressBar bar;//进度条
    public GameObject Info;//礼包 
    public GameObject list;//任务列表
    public GameObject close;//关闭按钮
    public GameObject time_gameobj;//时间
    public GameObject btntip;//tips按钮



    /// <summary>
    /// Holds the selected task's nTaskID, not a slot position; GetCurItem and every GuildTaskTable
    /// lookup use it as the key.
    /// </summary>
    private int SelectIndex;            //当前选择
    /// <summary>
    /// Assigned by the list overload of Updatedata and edited in place by the other overloads;
    /// UpdateTaskList reads entries 0 to 2, so it relies on at least three tasks.
    /// </summary>
    private List<GuildMemberTask> taskInfo;//任务信息
    /// <summary>
    /// Raised by the goto button, passing the currently selected task record.
    /// </summary>
    public static event System.Action<GuildMemberTask> Action_GuildTaskGoto;//前往
    /// <summary>
    /// Raised by the refresh button from inside the diamond check callback; it carries no data.
    /// </summary>
    public static event System.Action Action_GuildRefresh;//刷新
    /// <summary>
    /// Runs once to fill the VIP hint text, hook list slot clicks and every button, and set both
    /// score icons.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        // The lowest VIP level that grants the guild task privilege is formatted into the
        // "vip_open" text on the complete button; UpDateinfo shows this label only to players
        // without the privilege.
        VIPReader.TInfo vipinfo = VIPReader.GetVipLowestTable(RALSAVO.VIPConfigType.VIPConfigType_GuildTask);
        if (vipinfo != null)
            transform.Find("complete/Label").GetComponent<UILabel>().text = string.Format(Singleton<StringTableReader>.instance.GetItem("vip_open"), vipinfo.key.level);

        // Slots are children named "0", "1" and "2"; OnClick parses that name back into an index
        // of taskInfo.
        for (int i = 0; i < 3; ++i)//列表
        {
            UIEventListener.Get(list.transform.Find(i.ToString()).gameObject).onClick += OnClick;
        }
       
        UIEventListener.Get(transform.Find("btnRefresh").gameObject).onClick += go =>//刷新
        {
            // Refresh is refused once the daily count has reached the total, for example at 5/5.
            if (Singleton<GuildTaskPanelProxy>.instance.nCurCount >= Singleton<GuildTaskPanelProxy>.instance.nTotalCount)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_11"));
                return;
            }
            // Refresh has a fixed price of 20 diamonds; the lambda given to
            // CheckEnoughAsset_AndAction raises Action_GuildRefresh, and the returned bool only
            // leads to a return that ends the handler anyway.
            Dictionary<AssetType, int> cost = new Dictionary<AssetType, int>();
            cost.Add(AssetType.AssetType_Diamond, 20);
            if (!StoreProxy.CheckEnoughAsset_AndAction(cost, () =>
            {
                Action_GuildRefresh.Invoke();
                return ;
            }))
            {
                return;
            }  
        };

        UIEventListener.Get(transform.Find("complete").gameObject).onClick += go =>//完成
           {
               // The price of instant completion is the useMoney of the selected task's table row,
               // cast to int.
               Dictionary<AssetType, int> cost = new Dictionary<AssetType, int>();
               cost.Add(AssetType.AssetType_Diamond,(int) Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(SelectIndex)).useMoney);
               if (!StoreProxy.CheckEnoughAsset_AndAction(cost, () =>
               {
                   StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.Guildcomplete(GetCurItem().nTaskID));
                  return ;
               }))
               {
                   return;
               }
           };

        UIEventListener.Get(transform.Find("giveup").gameObject).onClick += go =>//接取放弃领取
        {
            // One button does three jobs according to the task state: accept, give up, or claim
            // the reward.
            if (GetCurItem().nState == 0)
            {
                // Accepting is allowed only while the daily quota is not used up and no task in
                // taskInfo is already in the Taking state.
                if (Singleton<GuildTaskPanelProxy>.instance.nCurCount >= Singleton<GuildTaskPanelProxy>.instance.nTotalCount)
                {
                    Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_11"));
                    return;
                }
                for (int i = 0; i < taskInfo.Count; ++i)
                {
                    if (taskInfo[i].nState == (int)MemberTaskState.MemberTaskState_Taking)
                    {
                        Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_1"));
                        return;
                    }
                }
                StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GuildReceiveTask(GetCurItem().nTaskID));//接取
            }
            else if (GetCurItem().nState == (int)MemberTaskState.MemberTaskState_Taking)//放弃
            {
                // Giving up needs confirmation; GetCurItem is called when the answer arrives, so
                // the task selected at that moment is the one given up.
                Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_2"), result =>
                {
                    if (result == MessageBoxManager.Result.YES)
                    {
                        StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GuildGiveUp(GetCurItem().nTaskID));
                    }
                }, true); 

            }
            else if (GetCurItem().nState == (int)MemberTaskState.MemberTaskState_Completing)//领取
            {
                // A task in the Completing state claims its reward here.
                StartCoroutine(Singleton<GuildTaskPanelProxy>.instance.GuildReceiveGift(GetCurItem().nTaskID));
            }

        };

        UIEventListener.Get(transform.Find("goto").gameObject).onClick += go =>//前往
        {
            Action_GuildTaskGoto.Invoke(GetCurItem());
        };

        UIEventListener.Get(close).onClick += go =>//关闭
        {
            Close();
        };

        // While hovering, shows the tip text of the selected task's table row; the tooltip is
        // hidden when the hover ends.
        UIEventListener.Get(btntip).onTooltip = (go, state) => {
            if (state)
            {
                SimpleTipsBox act = (SimpleTipsBox)(TooltipsManager.instance.GetOrCreate(ToolTipType.CommonSimple));
                // No tooltip is shown if the manager returns no box.
                if (act == null)
                {
                    return;
                }
                act.SetItem(string.Empty, Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(SelectIndex)).tip);
                act.Show(string.Empty);
                TooltipsManager.instance.AutoPosition(act, go.transform, go.transform, UIWidget.Pivot.Center);
            }
            else
            {
                TooltipsManager.instance.Hide(ToolTipType.CommonSimple);
            }
        };

        // Both icons show the score item's icon.
        NGUIUtil.SetUITexturePath(icon1, Singleton<ItemProxy>.instance.GetItemIconByItemID(ItemQuick.score));
        NGUIUtil.SetUITexturePath(icon2, Singleton<ItemProxy>.instance.GetItemIconByItemID(ItemQuick.score));
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Redraws the detail area. It needs both the table row vo and the member record vo1, and
    /// returns without changes if either is missing.
    /// </summary>
    public void UpDateinfo()
    {
        GuildTaskVo vo = Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(SelectIndex));
        GuildMemberTask vo1 = GetCurItem();
        if (vo1 == null || vo == null)
        {
            return;
        }
        // Both buttons are grayed on every redraw and ungrayed only in the Taking state below, so
        // a state change cannot leave them active.
        transform.Find("goto").GetComponent<UIGrayWidget>().Gray = true;
        transform.Find("complete").GetComponent<UIGrayWidget>().Gray = true;

        if (Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(SelectIndex)) == null)
        {
           if(Debug.isDebugBuild)  Debug.LogError(SelectIndex);
        }

        // Privileged players see the price texture on the complete button; the others see the
        // "vip_open" label set in Awake.
        if (VipPayProxy.CheckVip_Privilege(VIPConfigType.VIPConfigType_GuildTask, SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.VipLevel))
        {
            transform.Find("complete/Texture").gameObject.SetActive(true);
            transform.Find("complete/Label").gameObject.SetActive(false);      
        }
        else
        {
            transform.Find("complete/Texture").gameObject.SetActive(false);
            transform.Find("complete/Label").gameObject.SetActive(true);
        }


        day_pro.text = Singleton<StringTableReader>.instance.GetItem("LoveTaskPanelProxy_3") + Singleton<GuildTaskPanelProxy>.instance.nCurCount + "/" + Singleton<GuildTaskPanelProxy>.instance.nTotalCount;
        // Progress is clamped, and the stored record itself is changed; with a target of 5 and a
        // value of 7, the label shows 5/5 and the bar sits at 1. Unclamped, 3 of 5 gives 0.6.
        if (vo1.nTaskArgv > vo1.nStdValue)
        {
            vo1.nTaskArgv = vo1.nStdValue;
        }
        pro.text = vo1.nTaskArgv + "/" + vo1.nStdValue;
        bar.value = (float)vo1.nTaskArgv / vo1.nStdValue;
        transform.Find("complete/Texture/Label").GetComponent<UILabel>().text = ((int)vo.useMoney).ToString();

        // The remaining amount, nStdValue minus nTaskArgv, is formatted with TimeFormat4; for
        // example a target of 600 and a value of 240 passes 360. The text is blank once the target
        // is reached.
        if (vo1.nStdValue - vo1.nTaskArgv > 0)
            time.text = DateTimeUtils.TimeFormat4(vo1.nStdValue - vo1.nTaskArgv);
        else
            time.text = string.Empty;

        // Only MusicFree tasks show the time row, and the bar moves up from -83 to -74.2 to make
        // room for it.
        if (vo1.nTaskType ==(int) GuildTaskType.GuildTask_MusicFree)
        {
            time_gameobj.SetActive(true);
            bar.transform.localPosition = new Vector3(273, -74.2f, 0);
        }
        else
        {
            time_gameobj.SetActive(false);
            bar.transform.localPosition = new Vector3(273, -83f, 0);
        }

        // This label belongs to the same button whose handler in Awake accepts, gives up or
        // claims, so the text follows the same states.
        if (vo1.nState == (int)MemberTaskState.MemberTaskState_Init)//显示领取
        {
            lblgiveup.text = Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_3");
        }
        else if (vo1.nState == (int)MemberTaskState.MemberTaskState_Taking)//显示放弃
        {
            lblgiveup.text = Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_4");
            // Instant completion is ungrayed only for a task in progress and only with the VIP
            // privilege.
            if (VipPayProxy.CheckVip_Privilege(VIPConfigType.VIPConfigType_GuildTask, SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.VipLevel))
            {
                transform.Find("complete").GetComponent<UIGrayWidget>().Gray = false; 
            }
            transform.Find("goto").GetComponent<UIGrayWidget>().Gray = false;
        }
        else if (vo1.nState == (int)MemberTaskState.MemberTaskState_Completing)//显示领取
        {
            lblgiveup.text = Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_5");
        }
        else//显示领取
        {
            lblgiveup.text = Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_6");
        }


        // For music theme tasks, the words "musicName" and "musicPlayMode" in the table
        // description are replaced with the song's name and its play mode.
        string str1 = (vo.Desc);
        if (Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(SelectIndex)).Type == (UInt32)GuildTaskType.GuildTask_MusicTheme)
        {
            GuildThemeMusic vo2 = null;
            // The theme entry whose nIndex equals the row's SubType is used; if several match, the
            // last one wins.
            foreach(GuildThemeMusic tmp in Singleton<GuildTaskPanelProxy>.instance.MusicThemeInfo)
            {
                if(tmp.nIndex == Convert.ToInt32(Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(SelectIndex)).SubType))
                {
                    vo2 = tmp;
                }
            }   
            string musicName = string.Empty;
            string musicPlayMode = string.Empty;
            if(Singleton<MusicInfoManager>.instance.GetSongInfo(vo2.nMusicID) != null)
            {
                musicName = Singleton<MusicInfoManager>.instance.GetSongInfo(vo2.nMusicID).songName;
                // The song's playType indexes allPlayMode, and the string found there is
                // translated through the string table.
                musicPlayMode = Singleton<StringTableReader>.instance.GetItem(WaitingRoomManager.instance.allPlayMode[(int)Singleton<MusicInfoManager>.instance.GetSongInfo(vo2.nMusicID).playType]);
            } 
            str1 = str1.Replace("musicName", musicName);
            str1 = str1.Replace("musicPlayMode", musicPlayMode);
        }

        // SingleArt tasks keep goto grayed even while in progress.
        if (Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(SelectIndex)).Type == (UInt32)GuildTaskType.GuildTask_SingleArt)
        {
            transform.Find("goto").GetComponent<UIGrayWidget>().Gray = true;
        }

        desc.text = str1;

        // There are two reward slots, item_0 and item_1; slots beyond the parsed prize count are
        // hidden, so a single prize hides item_1.
        List<ItemBase> iteminfo = GetGiftItemList();
        for (int i = 0; i < 2; ++i)
        {
            if (i > iteminfo.Count - 1)
            {
                Info.transform.Find("item_" + i).gameObject.SetActive(false);
                continue;
            }
            else
            {
                Info.transform.Find("item_" + i).gameObject.SetActive(true);
            }

                  ItemData data1 = Singleton<ItemReader>.instance.GetItem(Convert.ToUInt32(iteminfo[i].nItemID));

                  if (data1 == null)
                  {
                      return;
                  }
                  string iconpath = StoreProxy.GetItemIconPath(data1);

                  // A slot is set up the first time it shows a prize: it gets a collider sized to
                  // its texture, an ItemTipsBridge and a drag scroll view. Later calls find the
                  // bridge and skip this, so no component is added twice.
                  if (Info.transform.Find("item_" + i + "/Texture").gameObject.GetComponent<ItemTipsBridge>() == null)
                  {
                      Info.transform.Find("item_" + i + "/Texture").gameObject.AddComponent<BoxCollider>().size =
                          new Vector3(Info.transform.Find("item_" + i + "/Texture").GetComponent<UITexture>().width,
                              Info.transform.Find("item_" + i + "/Texture").GetComponent<UITexture>().height, 1f);

                      Info.transform.Find("item_" + i + "/Texture").gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                      Info.transform.Find("item_" + i + "/Texture").gameObject.AddComponent<UIDragScrollView>();
                      Info.transform.Find("item_" + i + "/Texture").gameObject.GetComponent<ItemTipsBridge>().m_RegardObject=(Info.transform.Find("item_" + i + "/Texture").gameObject);
                  }

                  // The prize's item id is stored in the UserData of the texture object.
                  UserData.Get(Info.transform.Find("item_" + i + "/Texture").gameObject.GetComponent<ItemTipsBridge>().gameObject).obj =Convert.ToUInt32(iteminfo[i].nItemID);
                  
                  NGUIUtil.SetUITexturePath(Info.transform.Find("item_" + i + "/Texture").GetComponent<UITexture>(), iconpath);
                  Info.transform.Find("item_" + i + "/Label").GetComponent<UILabel>().text = iteminfo[i].nQuantity.ToString();
        }

    }

    /// <summary>
    /// The clicked slot's name becomes an index into taskInfo, and the task id found there becomes
    /// the new selection.
    /// </summary>
    void OnClick(GameObject go)
    {
        SelectIndex = taskInfo[Convert.ToInt32(go.name)].nTaskID;
        UpdateTaskList();
        UpDateinfo();
    }
    /// <summary>
    /// Replaces the whole list. It selects the task in the Taking state (the last one if several),
    /// or the first task otherwise, then redraws.
    /// </summary>
    public void Updatedata(List<GuildMemberTask> info)
    {
        if (info == null)
        {
            return;
        }
        taskInfo = info;
        bool hastask = false;
        for (int i = 0; i < taskInfo.Count; ++i)
        {
            if (taskInfo[i].nState == (int)MemberTaskState.MemberTaskState_Taking)
            {
                SelectIndex = taskInfo[i].nTaskID;
                hastask = true;
            }
        }
        if (!hastask)
        {
            SelectIndex = taskInfo[0].nTaskID;
        }
        UpdateTaskList();
        UpDateinfo();
    }

    /// <summary>
    /// Swaps in the record with the same nTaskID; an unknown id leaves the list as it was. The
    /// selection is kept if it is still in the list, otherwise it falls back to the first task.
    /// </summary>
    public void Updatedata(GuildMemberTask info)
    {
        if (info == null)
        {
            return;
        }
        for (int i = 0; i < taskInfo.Count; ++i)
        {
            if (info.nTaskID == taskInfo[i].nTaskID)
            {
                taskInfo[i] = info;
                break;
            }
        }
        bool hastask = false;
        for (int i = 0; i < taskInfo.Count; ++i)
        {
            if (SelectIndex == taskInfo[i].nTaskID)
            {
                hastask = true;
            }
        }
        if (!hastask && taskInfo.Count>0)
        {
            SelectIndex = taskInfo[0].nTaskID;
        }
        UpdateTaskList();
        UpDateinfo();
    }

    /// <summary>
    /// Changes only the state of the matching task, keeps the selection, and does nothing before a
    /// list has been set.
    /// </summary>
    public void Updatedata(int id,int state)
    {
        if (taskInfo == null)
        {
            return;
        }
        for (int i = 0; i < taskInfo.Count; ++i)
        {
            if (id == taskInfo[i].nTaskID)
            {
                taskInfo[i].nState = state;
                break;
            }
        }
        UpdateTaskList();
        UpDateinfo();
    }

    /// <summary>
    /// Finds the selected task by a linear search on the id; returns null when the selection is not
    /// in the list.
    /// </summary>
    GuildMemberTask GetCurItem()
    {
        foreach (GuildMemberTask vo in taskInfo)
        {
            if (SelectIndex == vo.nTaskID)
            {
                return vo;
            }
        }
        return null;
    }

    /// <summary>
    /// Parses the row's Prize string: entries are split by '|', and each entry is
    /// "itemId-quantity". For example, "1001-5|2002-1" gives item 1001 ×5 and item 2002 ×1.
    /// </summary>
    List<RALSAVO.ItemBase> GetGiftItemList()
    {
        List<ItemBase> iteminfo = new List<ItemBase>();
        string str = Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(SelectIndex)).Prize;
        string[] parent = str.Split('|');
        foreach (string tmp in parent)
        {
            string[] child = tmp.Split('-');
            ItemBase vo = new ItemBase();
            vo.nItemID = Convert.ToInt32(child[0]);
            vo.nQuantity =Convert.ToUInt32(child[1]);
            iteminfo.Add(vo);
        }
        return iteminfo;
    }

    /// <summary>
    /// Redraws the three slots. The icon sprite is named after the task type number, the name gets
    /// an outline colour from the table, and the state text is wrapped in NGUI colour tags,
    /// [RRGGBBAA]…[-].
    /// </summary>
    void UpdateTaskList()
    {
        for (int i = 0; i < 3; ++i)
        {
            list.transform.Find(i+"/Sprite").gameObject.SetActive(true);
            list.transform.Find(i + "/icon").GetComponent<UISprite>().spriteName = taskInfo[i].nTaskType.ToString();

            list.transform.Find(i + "/Label").GetComponent<UILabel>().text = Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(taskInfo[i].nTaskID)).Name;
            list.transform.Find(i + "/Label").GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
            list.transform.Find(i + "/Label").GetComponent<UILabel>().effectColor = GameUtils.IntToColor(Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(taskInfo[i].nTaskID)).color);
            if (taskInfo[i].nState == (int)MemberTaskState.MemberTaskState_Init)
            {
                list.transform.Find(i + "/state").GetComponent<UILabel>().text = Singleton<GuildTaskTable>.instance.GetItem(Convert.ToUInt32(taskInfo[i].nTaskID)).OptionDesc;
                // The Sprite child shown above is hidden only for tasks still in the Init state.
                list.transform.Find(i + "/Sprite").gameObject.SetActive(false);
            }
            else if (taskInfo[i].nState == (int)MemberTaskState.MemberTaskState_Taking)
            {
                list.transform.Find(i + "/state").GetComponent<UILabel>().text = "[D5912CFF]" + Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_8") + "[-]";
            }
            else if (taskInfo[i].nState == (int)MemberTaskState.MemberTaskState_Completing)
            {
                list.transform.Find(i + "/state").GetComponent<UILabel>().text = "[BD0541FF]" + Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_10") + "[-]";
            }
            else
            {
                list.transform.Find(i + "/state").GetComponent<UILabel>().text = "[D5912CFF]" + Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_6") + "[-]";
            }
       
            // The selected slot gets the wider highlighted background (315 instead of 300), and
            // its button is disabled so it cannot be clicked again.
            if (SelectIndex == taskInfo[i].nTaskID)
            {
                list.transform.Find(i + "/bg").GetComponent<UISprite>().spriteName = "icon (10)";
                list.transform.Find(i + "/bg").GetComponent<UISprite>().width = 315;
                list.transform.Find(i.ToString()).GetComponent<UIButton>().isEnabled = false;
            }
            else
            {
                list.transform.Find(i + "/bg").GetComponent<UISprite>().spriteName = "icon (6)";
                list.transform.Find(i + "/bg").GetComponent<UISprite>().width = 300;
                list.transform.Find(i.ToString()).GetComponent<UIButton>().isEnabled = true;
            }              
        }
    }

}
