/*
 * Draws one row of a daily-activity list, which shows either an activity sub-entry or a task.
 * DailyActiveData carries one of the two, and upDateData picks showDaily when subinfo is set and
 * showTask otherwise. Both fill the same widgets: title, progress, prize icons and a get button
 * whose sprite, label style and text follow the entry's status. Clicking the button claims a
 * prize, does nothing, or sends the player to the task. Pressing it shows a tooltip from the task
 * tip or from the activity description.
 */
using UnityEngine;
using alvatro;

/// <summary>
/// Row payload; when both fields are set, subinfo wins everywhere it is checked.
/// </summary>
public class DailyActiveData : CustomData
{
    /// <summary>
    /// 活动信息
    /// </summary>
    public RALSAVO.ActSubInfo subinfo = null;
    /// <summary>
    /// 任务信息
    /// </summary>
    public RALSAVO.TaskInfo taskinfo = null;
}
/// <summary>
/// The row reads its payload through the data property, so _data must always be a DailyActiveData.
/// </summary>
public class DailyActiveItem : CustomBaseItem
{
    
   

    private UILabel titleLabel;
    private UILabel progressTxtLabel;
    private UILabel scoreTxtLabel;
    private UILabel completewordLabel;
    private GameObject getBtn;
    private GameObject progresswordObj;
    private GameObject prizeContainerGift;
    private GameObject prizeContainerTitle;
    private GameObject scoreTxt;
    private GameObject scoreLabel;
    /// <summary>
    /// Must run before upDateData, which uses the cached widgets; the button's tooltip event drives
    /// btnPressHandler.
    /// </summary>
    public override void Init()
    {
        base.Init();
        titleLabel = gameObject.transform.FindChild("titleTxt").gameObject.GetComponent<UILabel>();
        progressTxtLabel = gameObject.transform.FindChild("progressTxt").gameObject.GetComponent<UILabel>();
        scoreTxtLabel = gameObject.transform.Find("prizeContainer/title/scoreTxt").gameObject.GetComponent<UILabel>();
        completewordLabel = gameObject.transform.Find("completeword").gameObject.GetComponent<UILabel>();
        completewordLabel.gameObject.SetActive(false);
        getBtn = gameObject.transform.Find("getBtn").gameObject;

        UIEventListener.Get(getBtn).onClick += ClickHandler;
        UIEventListener.Get(getBtn).onTooltip += btnPressHandler;
        progresswordObj = gameObject.transform.FindChild("Sprite/Label (1)").gameObject;

        prizeContainerGift = transform.Find("prizeContainer/gift").gameObject;
        prizeContainerTitle = transform.Find("prizeContainer/title").gameObject;
        scoreTxt = prizeContainerTitle.transform.Find("scoreTxt").gameObject;
        scoreLabel = prizeContainerTitle.transform.Find("Label").gameObject;
    }

    /// <summary>
    /// The cast throws InvalidCastException if d is some other CustomData type.
    /// </summary>
    public override void upDateData(CustomData d, bool forced)
    {
        DailyActiveData newdata = (DailyActiveData)d;
        // Skips the redraw for the same data object unless forced, so a caller that changed fields
        // in place must pass forced.
        if (data != null && newdata == data && !forced)
        {
            return;
        }
        _data = d;
        // If both fields are null, _data is still replaced but nothing is redrawn.
        if (data.subinfo != null)
        {
            showDaily();
        }
        else if (data.taskinfo != null)
        {
            showTask();
        }
        
        
    }
    private void showDaily()
    {
        RALSAVO.ActSubInfo info = data.subinfo;
        if (info == null)
        {
            return;
        }

        // The description holds "title|tooltip"; the part before '|' is the title and
        // btnPressHandler shows the part after it.
        titleLabel.text = info.subActDesc.Split('|')[0];

        // Sub-type 1 stores seconds; when the goal is over 60, both values are shown in whole
        // minutes, e.g. 150 of 600 becomes "2/10".
        if (info.actSubType == 1)   //活跃度时间格式
        {
            if (info.option2 > 60)
            {
                progressTxtLabel.text = info.option3 / 60 + "/" + info.option2 / 60;
            }
            else
            {
                progressTxtLabel.text = info.option3 + "/" + info.option2;
            }
        }
        else
        {
            progressTxtLabel.text = info.option3 + "/" + info.option2;
        }

        scoreTxtLabel.text = info.option1.ToString();

        UILabel getbtnlabel = getBtn.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
        UISprite spriteComponent = getBtn.GetComponent<UISprite>();
        UIButton btnComponent = getBtn.GetComponent<UIButton>();
        
        
        // Resets the label style and sprite to the default look on every redraw, because a reused
        // row may still show the claim look.
        UILabelStyles.CopyStyleToLabel(getbtnlabel, getbtnlabel.transform.GetComponent<UILabelStyles>().styles[1]);
        btnComponent.normalSprite = "yellow_btn";

        // Ready to claim, then already claimed (sprite hidden), then subActTimeDesc "1" for a
        // prompt and "2" for a go-to label; anything else shows not finished.
        if (info.actStatus == RALSAVO.ActStatus.ACS_REMIND)
        {
            UILabelStyles.CopyStyleToLabel(getbtnlabel, getbtnlabel.transform.GetComponent<UILabelStyles>().styles[0]);
            getbtnlabel.text = LanguageManager.Get("GetPrize");
            spriteComponent.enabled = true;
            btnComponent.normalSprite = "cancel_common1";
        }
        else if (info.actStatus == RALSAVO.ActStatus.ACS_RECEIVED)
        {
            getbtnlabel.text = LanguageManager.Get("HasGetPrize");
            spriteComponent.enabled = false;
        }
        else if (info.subActTimeDesc == "1")
        {
            getbtnlabel.text = Singleton<StringTableReader>.instance.GetItem("prompt");
            spriteComponent.enabled = true;
        }
        else if (info.subActTimeDesc == "2")
        {
            getbtnlabel.text = LanguageManager.Get("GoTask");
            spriteComponent.enabled = true;
        }
        else
        {
            getbtnlabel.text = LanguageManager.Get("NotFinish");
            spriteComponent.enabled = true;
        }

        progressTxtLabel.gameObject.SetActive(true);
        progresswordObj.SetActive(true);

        // Slots 1 to 4 map to prizeList[0..3]; time-type items show a formatted duration and other
        // items show the raw quantity.
        for (int i = 1; i < 5; i++)
        {
            if (i - 1 < info.prizeList.Count)
            {

                RALSAVO.ItemBase itembase = info.prizeList[i - 1];

                ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itembase.nItemID);

                // An unknown item leaves its slot as it was.
                if (item == null)
                {
                    continue;
                }

                if (item.useMeans == GoodsUseMeans.EnmUseMeans_Time)
                {
                    prizeContainerGift.transform.Find("moneyTxt" + i).GetComponent<UILabel>().text = DateTimeUtils.TimeFormat3((int)itembase.nQuantity);
                }
                else
                {
                    prizeContainerGift.transform.Find("moneyTxt" + i).GetComponent<UILabel>().text = itembase.nQuantity.ToString();
                }
                NGUIUtil.SetUITexturePath(prizeContainerGift.transform.Find("Texture" + i).GetComponent<UITexture>(), StoreProxy.GetItemIconPath(item));

                Utility.Show(prizeContainerGift.transform.Find("Texture" + i).gameObject, true);
                Utility.Show(prizeContainerGift.transform.Find("moneyTxt" + i).gameObject, true);
            }
            else
            {
                Utility.Hide(prizeContainerGift.transform.Find("Texture" + i).gameObject);
                Utility.Hide(prizeContainerGift.transform.Find("moneyTxt" + i).gameObject);
            }
        }
    }
    /// <summary>
    /// Draws a task row from its MissionReader level; if the level is missing, the row keeps its
    /// previous content.
    /// </summary>
    private void showTask()
    {
        RALSAVO.TaskInfo info = data.taskinfo;

        MissionReader.Level levelTask = Singleton<MissionReader>.instance.GetLevel(info.taskID);
        if (levelTask == null)
        {
            return;
        }

        titleLabel.text = levelTask.desc;

        Utility.Hide(scoreTxt);
        Utility.Hide(scoreLabel);

        // A non-empty completeword gets its own label; otherwise that label is hidden.
        if (levelTask.completeword != string.Empty)
        {
            completewordLabel.text = levelTask.completeword;
            Utility.Show(completewordLabel.gameObject, true);
        }
        else
        {
            Utility.Hide(completewordLabel.gameObject);
        }

       UILabel getbtnlabel = getBtn.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
       UIButton btnComponent = getBtn.GetComponent<UIButton>();
       UISprite spriteComponent = getBtn.GetComponent<UISprite>();

       btnComponent.normalSprite = "yellow_btn";

       UILabelStyles.CopyStyleToLabel(getbtnlabel, getbtnlabel.transform.GetComponent<UILabelStyles>().styles[1]);

       // State 1 is claimable and state 0 is not yet done, with guide 0 showing a prompt and any
       // other guide a go-to label; other states get the default look without new label text.
       if (info.state == 1)
       {
           getbtnlabel.text = LanguageManager.Get("GetPrize");
           btnComponent.isEnabled = true;
           spriteComponent.enabled = true;
       }
       else if (info.state == 0)
       {
           spriteComponent.enabled = true;
           btnComponent.isEnabled = true;
           UILabelStyles.CopyStyleToLabel(getbtnlabel, getbtnlabel.transform.GetComponent<UILabelStyles>().styles[0]);
           btnComponent.normalSprite = "cancel_common1";
           if (levelTask.guide == 0)
           {
               getbtnlabel.text = Singleton<StringTableReader>.instance.GetItem("prompt");
           }
           else
           {
               getbtnlabel.text = LanguageManager.Get("GoTask");
           }
       }

       System.Collections.Generic.List<Award> list = levelTask.prices;
       for (int i = 1; i <= 3 ; i++)
       {
           UITexture textureObj = prizeContainerGift.transform.Find("Texture" + i).GetComponent<UITexture>();
           // At most three award slots, or two when completeword is longer than one character:
           // three awards with completeword "abc" hide slot 3.
           int size = 3;
           if (levelTask.completeword.Length > 1)
           {
               size = 2;
           }
           if (i <= list.Count && i <= size)
           {
               ItemData item = Singleton<ItemReader>.instance.GetItem((uint)list[i - 1].itemId);

               if (item == null)
               {
                   Utility.Hide(textureObj.gameObject);
                   Utility.Hide(prizeContainerGift.transform.Find("moneyTxt" + i).gameObject);

               }
               else
               {
                   if (item.useMeans == GoodsUseMeans.EnmUseMeans_Time)
                   {
                       prizeContainerGift.transform.Find("moneyTxt" + i).GetComponent<UILabel>().text = DateTimeUtils.TimeFormat3(list[i - 1].quantity);
                   }
                   else
                   {
                       prizeContainerGift.transform.Find("moneyTxt" + i).GetComponent<UILabel>().text = list[i - 1].quantity.ToString();
                   }
                   // The collider and tip bridge are added on the first use of each slot, and
                   // later redraws only update the item id the tip reads.
                   if (textureObj.GetComponent<ItemTipsBridge>() == null)
                   {
                       textureObj.gameObject.AddComponent<BoxCollider>().size = new Vector3(textureObj.width, textureObj.height, 1);
                       textureObj.gameObject.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                       textureObj.gameObject.GetComponent<ItemTipsBridge>().m_RegardObject = textureObj.gameObject;
                   }
                   UserData.Get(textureObj.GetComponent<ItemTipsBridge>().gameObject).obj = (uint)list[i - 1].itemId;
                   NGUIUtil.SetUITexturePath(textureObj, StoreProxy.GetItemIconPath(item));

                   Utility.Show(textureObj.gameObject, true);
                   Utility.Show(prizeContainerGift.transform.Find("moneyTxt" + i).gameObject, true);
               }
           }
           else
           {
               Utility.Hide(textureObj.gameObject);
               Utility.Hide(prizeContainerGift.transform.Find("moneyTxt" + i).gameObject);
           }
       }
       progressTxtLabel.gameObject.SetActive(false);
       progresswordObj.SetActive(false);
      
    }


    /// <summary>
    /// Acts only on what the current row holds and reads state at click time, not at draw time.
    /// </summary>
    private void ClickHandler(GameObject btn)
    {
        if (data == null)
        {
            return;
        }

        if (data.subinfo != null)
        {
         
            // Only ACS_REMIND sends a claim request; other activity statuses do nothing here.
            if (data.subinfo.actStatus == RALSAVO.ActStatus.ACS_REMIND)
            {
                RALSAVO.ACSRecvPrizeReq info = new RALSAVO.ACSRecvPrizeReq();
                info.actType = data.subinfo.actType;
                info.actSubType = data.subinfo.actSubType;
                Singleton<ActivityProxy>.instance.Req_GetRecvPrize(info);

                
            }
            else if (data.subinfo.subActTimeDesc == "2")
            {
                return;
            }
        }
        else if (data.taskinfo != null)
        {
            // State 1 claims the task prize over the network, state 2 does nothing, and any other
            // state follows the level's guide setting.
            if (data.taskinfo.state == 1)
            {
                RALSAVO.TSKGetPrizeReq req = new RALSAVO.TSKGetPrizeReq();
                req.nTaskID = data.taskinfo.taskID;

                SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req, true);
            }
            else if (data.taskinfo.state == 2)
            {
                return;
            }
            else
            {

                MissionReader.Level levetask = Singleton<MissionReader>.instance.GetLevel(data.taskinfo.taskID);
                if (levetask == null)
                {
                    return;
                }
                // Guide 0 relies on the tooltip alone, so a click does nothing.
                if (levetask.guide == 0)
                {
                    return;
                }
                else if (levetask.guide == 2)
                {
                    // Guide 2 requires the tip to split into exactly six '|' fields, which are
                    // handed to StartFixUpNet; any other count does nothing.
                    string[] str = levetask.tip.Split('|');
                    if (str.Length != 6)
                    {
                        return;
                    }
                    StartCoroutine(SingletonMonoBehaviour<WaitingRoomManager>.instance.StartFixUpNet(str));
                }
                else
                {
                    // Closes the daily panel before navigating; a non-zero mirrorMission opens
                    // that challenge after returning to the world map, and otherwise the level id
                    // is cast to GuideType.
                    SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.DailyActivePanel, false);
                    if (levetask.mirrorMission != 0)
                    {
                        Singleton<GuideProxy>.instance.gotoWorldMapAndCloseAll(() =>
                        {
                            Singleton<MissionProxy>.instance.ShowChallengeLevelPanel(levetask.mirrorMission);
                        });
                       
                    }
                    else
                    {
                        Singleton<GuideProxy>.instance.taskGuide((GuideType)levetask.id);
                    }
                }
            }
        }
       

    }

    /// <summary>
    /// On press, shows a tooltip anchored at this row's "TipPos"; on release, hides it.
    /// </summary>
    private void btnPressHandler(GameObject btn, bool isPressed)
    {
        if (isPressed)
        {
            if (data != null && data.taskinfo != null && data.taskinfo.state != 1)
            {
                MissionReader.Level levetask = Singleton<MissionReader>.instance.GetLevel(data.taskinfo.taskID);
                if (levetask != null && levetask.guide == 0)
                {
                    SingletonMonoBehaviour<TooltipsManager>.instance.Show(levetask.tip);
                    SingletonMonoBehaviour<TooltipsManager>.instance.tipTran = gameObject.transform.Find("TipPos");
                }
            }
            // Activity rows whose subActTimeDesc is not "0" show the text after '|' in the
            // description, or a fixed fallback message when there is none.
            if (data != null && data.subinfo != null && data.subinfo.subActTimeDesc != "0")
            {
                if (data.subinfo.subActDesc.Split('|').Length > 1)
                {
                    SingletonMonoBehaviour<TooltipsManager>.instance.Show(data.subinfo.subActDesc.Split('|')[1]);
                }
                else
                {
                    SingletonMonoBehaviour<TooltipsManager>.instance.Show("这家伙很懒！没配置任何说明！");
                }
                SingletonMonoBehaviour<TooltipsManager>.instance.tipTran = gameObject.transform.Find("TipPos");
            }
        }
        else
        {
            // Release hides the tip unless the task is claimable; rows with subActTimeDesc "1"
            // hide it as well.
            if (data.taskinfo == null || data.taskinfo.state != 1)
            {
                SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
            }
            if (data != null && data.subinfo != null && data.subinfo.subActTimeDesc == "1")
            {
                SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
            }
        }
        
            
    }
    /// <summary>
    /// Typed view of _data; returns null before the first upDateData.
    /// </summary>
    public DailyActiveData data
    {
        get
        {
            return (DailyActiveData)_data;
        }

    }


    /// <summary>
    /// Detaches the button handlers and drops the cached references.
    /// </summary>
    void OnDestroy()
    { 
        UIEventListener.Get(getBtn).onClick -= ClickHandler;
        UIEventListener.Get(getBtn).onPress -= btnPressHandler;
        getBtn = null;
        titleLabel = null;
    }


    
}
