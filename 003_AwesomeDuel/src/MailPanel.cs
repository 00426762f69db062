/*
 * Shows the player's mail list and lets the player open a mail, receive attachments and delete
 * mails, singly or in bulk. Awake binds the list's row renderer and the button and mail-change
 * events. Those events only raise the mailChanged flag, and Update rebuilds the local mails copy
 * from ChatManager and redraws the list once per frame. Receive and detail-load actions run
 * ChatManager coroutines and redraw when they finish. Each row's swipe-open state is kept in
 * MailOpenDeleteMap by mail ID, so a redraw can restore it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// 邮件板子，实现邮件列表的显示，查看邮件详情，在线领取，删除邮件的功能
/// </summary>
public class MailPanel : BasePanel
{
    /// <summary>
    /// Awake binds its onInitializeItem to MailRenderHandler, and UpdateMailList sizes it with
    /// mails.Count.
    /// </summary>
    public UIWrapContentEx wrap; //邮件列表
    public UIButton GetAllBtn; //领取全部附件
    public UIButton DeleteReadedBtn; //一键删除已阅读信件
    public StackView stackView;
    
    public UILabel PanelTitleLabel; //标题
    public GameObject mailContentPanel; //邮件内容板子
    public UILabel ContentLabel; //邮件内容
    public UILabel ContentTitleLabel; //邮件标题

    //所有邮件
    List<MailVO> mails = new List<MailVO>();
    //记录是否滑动划出快捷删除按钮
    Dictionary<long, bool> MailOpenDeleteMap = new Dictionary<long, bool>();
    //是否刷新邮件列表
    bool mailChanged = true;
    //刷新邮件列表时，是否清除已经有的滑动划出快捷删除按钮状态
    bool resetList = true;
    private void InitData(UIData<bool> data)
    {
        mailChanged = true;
    }

    public override void OnDisable()
    {
        base.OnDisable();
        // Both flags are set on disable, so the first Update after the panel is shown again
        // rebuilds the list and passes true to ResetContent.
        mailChanged = true;
        resetList = true;
    }

    protected override void Awake()
    {
        base.Awake();
        // This is bound before any Update runs, so the first rebuild (mailChanged starts true) can
        // render rows.
        wrap.onInitializeItem += MailRenderHandler;
        //监听邮件更新事件
        WeakAction.Add(ChatManager.instance.OnMailChangedAction, MailChangeHandler);

        UIEventListener.Get(GetAllBtn.gameObject).onClick += GetAllMailHandler;
        UIEventListener.Get(DeleteReadedBtn.gameObject).onClick += DeleteReadedMailHandler;
    }

    public void CloseContentPanel()
    {
        Utility.Hide(mailContentPanel);
    }

    void Start()
    {
        //刚开始先隐藏邮件详情
        Utility.Hide(mailContentPanel);
    }

    void MailChangeHandler()
    {
        // Notifications only raise flags, and the rebuild happens in the next Update, so several
        // changes in one frame cost one rebuild. resetList stays false from here until OnDisable
        // sets it back.
        mailChanged = true;
        resetList = false;
    }

    void UpdateMailList()
    {
        // The loop below scans every mail to choose the bulk buttons. For example, one read letter
        // plus one unread box mail shows both buttons, and an empty list hides both.
        wrap.ResetContent(mails.Count, resetList);

        bool hasReaded = false;
        bool hasBox = false;
        foreach (var mail in mails)
        {
            if (mail.IsBox)
                hasBox = true;
            if (mail.readed)
                hasReaded = true;
        }

        if (hasReaded)
            Utility.Show(DeleteReadedBtn.gameObject, true);
        else
            Utility.Hide(DeleteReadedBtn.gameObject);

        if (hasBox)
            Utility.Show(GetAllBtn.gameObject, true);
        else
            Utility.Hide(GetAllBtn.gameObject);

        // The grid holding GetAllBtn is repositioned after the visibility changes above. This step
        // is skipped if that parent has no UIGrid.
        var grid = GetAllBtn.transform.parent.GetComponent<UIGrid>();
        if (grid != null)
            grid.Reposition();
    }

    /// <summary>
    /// Fills one row from mails[realIndex] and hides the row for an out-of-range index. Handlers
    /// and parameters are assigned with = rather than +=, so rendering the same row object again
    /// replaces the earlier mail's handlers instead of stacking them.
    /// </summary>
    void MailRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        if (realIndex < 0 || realIndex >= mails.Count)
        {
            Utility.Hide(go);
            return;
        }

        MailVO mail = mails[realIndex];

        GameObject dragItem = GameUtils.FindGameObjectInChildrenByName(go, "dragItem");
        UIEventListener.Get(dragItem).onClick = MailItemClickHandler;
        UIEventListener.Get(dragItem).parameter = mail;

        //领取按钮
        UIButton receiveBtn = GameUtils.GetComponentInChildrenByName<UIButton>(go, "GetBtn");
        UILabel receiveBtnText = receiveBtn.GetComponentInChildren<UILabel>();

        // The receive button carries the same MailVO as the row. This lets GetMailHandler pass the
        // button straight to MailItemClickHandler.
        UIEventListener.Get(receiveBtn.gameObject).parameter = mail;
        UIEventListener.Get(receiveBtn.gameObject).onClick = GetMailHandler;

        UILabel titleText = GameUtils.GetComponentInChildrenByName<UILabel>(go, "TitleLabel");
        titleText.text = mail.title;

        UILabel contentText = GameUtils.GetComponentInChildrenByName<UILabel>(go, "MailContentLabel");
        contentText.text = mail.content;

        
        UISprite ItemBg = GameUtils.GetComponentInChildrenByName<UISprite>(go, "ItemBg");

        UILabelTicker expireTime = GameUtils.GetComponentInChildrenByName<UILabelTicker>(go, "DeleteTime");
        // The countdown runs to the mail's delete time.
        expireTime.EndTime = mail.mailDetail.nDeleteTime;

        UITexture ItemIcon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "ItemIcon");
        UILabel ItemCount = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ItemCountLabel");

        //显示是否已阅读
        UISprite readedSign = GameUtils.GetComponentInChildrenByName<UISprite>(go, "readedState");

        //快捷删除按钮
        GameObject DeleteBtn = GameUtils.FindGameObjectInChildrenByName(go, "DeleteBtn");
        UIEventListener.Get(DeleteBtn).onClick = MailItemDeleteClickHandler;
        UIEventListener.Get(DeleteBtn).parameter = mail;

        //获取到DragItem上的滑动组件
        UIDragItem dragItemDrag = dragItem.GetComponent<UIDragItem>();
        if (null != dragItemDrag)
        {
            //如果当前项之前已经有了改变，确保不被重置回初始状态
            bool open = false;
            // Set replaces any previous onChange delegate on this row.
            EventDelegate.Set(dragItemDrag.onChange, DragItemOpenChange);

            UserData.Get(dragItemDrag.gameObject).obj = mail;
            // Swipe state is looked up by mail ID, not by row, because this row object is rebound
            // to whatever mail realIndex names. A mail with no entry in the map is shown closed.
            if (MailOpenDeleteMap.ContainsKey(mail.mailDetail.nMailID))
                open = MailOpenDeleteMap[mail.mailDetail.nMailID];

            if (open)
                dragItemDrag.Open(false);
            else
                dragItemDrag.Close(false);
        }

        if (null != readedSign)
        {
            if (mail.readed)
                readedSign.spriteName = "readedMail";
            else
                readedSign.spriteName = "unreadMail";

            readedSign.MakePixelPerfect();
        }

        // Player and system box mails get the same prize label and show the item background. Every
        // other mail hides the background and uses the other label.
        if (mail.IsPlayerBox)
        {
            receiveBtnText.text = Singleton<StringTableReader>.instance.GetItem("GetPrize");
            Utility.Show(ItemBg.gameObject, true);
        }
        else if (mail.IsSystemBox)
        {
            receiveBtnText.text = Singleton<StringTableReader>.instance.GetItem("GetPrize");
            Utility.Show(ItemBg.gameObject, true);
        }
        else
        {
            Utility.Hide(ItemBg.gameObject);
            receiveBtnText.text = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_3");
        }

        // Only the first attachment is displayed, and its item ID is stored on ItemBg's UserData
        // as a uint. With no attachments, ItemBg is hidden even for box mails.
        if (mail.mailDetail.arrItemBase != null && mail.mailDetail.arrItemBase.Count > 0)
        {
            RALSAVO.ItemBase itemBase = mail.mailDetail.arrItemBase[0];
            ItemData item = ItemReader.instance.GetItem((uint)itemBase.nItemID);

            NGUIUtil.SetUITexturePath(ItemIcon, StoreProxy.GetItemIconPath(item));
            ItemCount.text = ItemProxy.GetTimeDesc(itemBase.nItemID, itemBase.nQuantity);

            UserData.Get(ItemBg.gameObject).obj = (uint)itemBase.nItemID;
            ItemBg.spriteName = StoreProxy.GetItemRaritySpriteEx(item.Id);
        }
        else
        {
            Utility.Hide(ItemBg.gameObject);
        }
    }

    void DragItemOpenChange()
    {
        // This is raised by a drag item's onChange. UIDragItem.current is the row that changed,
        // and its UserData holds the mail set in MailRenderHandler, so its Opened state is saved
        // under that mail's ID.
        if (!UIDragItem.current)
            return;

        MailVO mail = UserData.Get(UIDragItem.current.gameObject).obj as MailVO;
        if (null != mail)
            Util.TryAddValue(MailOpenDeleteMap, mail.mailDetail.nMailID, UIDragItem.current.Opened);
    }

    //选中邮件，查看内容
    void MailItemClickHandler(GameObject go)
    {
        // The detail panel is filled from the MailVO already in memory. The coroutine then loads
        // the detail through ChatManager and redraws the list when it finishes.
        MailVO mail = UIEventListener.Get(go).parameter as MailVO;

        ContentTitleLabel.text = mail.title;
        ContentLabel.text = mail.content;

        Utility.Show(mailContentPanel, true);
        StartCoroutine(LoadMailDetail(mail));
    }

    void MailItemDeleteClickHandler(GameObject go)
    {
        MailVO mail = UIEventListener.Get(go).parameter as MailVO;
        // A click with no MailVO or mailDetail is ignored. Unread mails need confirmation, with a
        // different message for box mails, while read mails are deleted at once.
        if (null == mail || null == mail.mailDetail)
            return;

        if (!mail.readed)
        {
            string warn = string.Empty;
            if (mail.IsBox)
                warn = Singleton<StringTableReader>.instance.GetItem("DeleteMailConfirm1");
            else
                warn = Singleton<StringTableReader>.instance.GetItem("DeleteMailConfirm2");

            Singleton<MessageBoxManager>.instance.ShowConfirmBox(warn, result =>
            {
                if (MessageBoxManager.Result.OK == result)
                    DeleteMail(mail);

            }, true);
        }
        else
        {
            DeleteMail(mail);
        }
    }

    void DeleteMail(MailVO mail)
    {
        // Unlike the receive and load paths, this does not redraw the list itself.
        StartCoroutine(ChatManager.instance.DeleteMail(mail.mailDetail.nMailID));
    }

    IEnumerator LoadMailDetail(MailVO mail)
    {
        yield return StartCoroutine(ChatManager.instance.LoadMailDetail(mail));
        UpdateMailList();
    }

    void DeleteReadedMailHandler(GameObject go)
    {
        Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("DeleteMailConfirm3"), result =>
    {
        if (MessageBoxManager.Result.OK == result)
        {
            // After OK, -1 is passed where DeleteMail otherwise takes a single mail ID.
            StartCoroutine(ChatManager.instance.DeleteMail(-1));
        }
    }, true);
    }

    void GetAllMailHandler(GameObject go)
    {
        StartCoroutine(GetAllMailDetail());
    }

    void GetMailHandler(GameObject go)
    {
        // Box mails are received and the list is redrawn. Other mails open the detail view, which
        // works because go is the receive button and its parameter is the same mail.
        MailVO mail = UIEventListener.Get(go).parameter as MailVO;

        if (mail.IsBox)
            StartCoroutine(GetMailDetail(mail));
        else
            //查看邮件内容
            MailItemClickHandler(go);
    }

    IEnumerator GetAllMailDetail()
    {
        // Receives all MAIL_BOX mails, then redraws from the current mails list without refetching
        // it.
        yield return StartCoroutine(ChatManager.instance.ReceiveAllMail(MailType.MAIL_BOX));
        UpdateMailList();
    }

    IEnumerator GetMailDetail(MailVO mail)
    {
        yield return StartCoroutine(ChatManager.instance.ReceiveMail(mail));
        UpdateMailList();
    }

    void Update()
    {
        // The flag is cleared before rebuilding. The mails are copied from ChatManager, StackView
        // gets page 0 when there are none and page 1 otherwise, and then the list is redrawn.
        if (mailChanged)
        {
            mailChanged = false;
            mails.Clear();
            var all = ChatManager.instance.GetAllMails();
            foreach (var mail in all)
            {
                mails.Add(mail);
            }
            if (mails.Count <= 0)
                stackView.SetIndex(0);
            else
                stackView.SetIndex(1);
            UpdateMailList();
        }
    }
}
