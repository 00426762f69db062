/*
 * Runs the client side of a chain task. It holds the player's current chain task and current
 * question, and it fills the daily-activity panel and the answer panel from them. It also turns
 * other players' help requests into chat boxes that can be answered. Server notifications and
 * panel actions come in through the handlers that RegisterEvent hooks up. Most of them start
 * coroutines on CoroutineProvider that send a request, wait for the reply, then update m_CurTask
 * or m_Question and redraw the panels. Help requests from others are kept by asking role and
 * question id, so each one maps to a single chat entry that later answer results are sent back to.
 */
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// One shared instance, so the network handlers, the panel callbacks and the chat boxes all read
/// and change the same task and question state.
/// </summary>
public class QuestChainProxy : Singleton<QuestChainProxy> {

    /// <summary>
    /// Outer key is the asking role id, inner key is the question's nUniqueID, and the value is the
    /// chat id from AddQuesionChat. It blocks duplicate help chats and lets an answer result find
    /// its chat box.
    /// </summary>
    private Dictionary<long, Dictionary<int, int>> m_Questions = new Dictionary<long, Dictionary<int, int>>();

    /// <summary>
    /// Built on the first RefreshAnswerPanel and reused after that; ResetAvatar strips it back to
    /// its defaults on each refresh.
    /// </summary>
    private Player m_AnswerPlayer = null;

    /// <summary>
    /// Null means there is no task to do, either before the first fetch or after the server replies
    /// QUEST_CHAIN_EC_NO_TASK_CAN_DO; SetChainTaskPanel then shows the "no task" layout.
    /// </summary>
    private ChainTaskInfo m_CurTask = null;
    /// <summary>
    /// The player's own current question. It is cleared when the task is fetched again, when the
    /// player's own answer comes back, and when the timer finds the question expired.
    /// </summary>
    private QuestionInfo m_Question = null;

    public QuestChainProxy()
        : base() {
    }


    public void RegisterEvent() {
        SingletonBehaviour<NetworkManager>.instance.Register((ushort)(MSGID_TASKSERVER.MSGID_TASKSERVER_UPDATE_CHAIN_TASK_NOTI), Noti_UpdateChainTask);
        SingletonBehaviour<NetworkManager>.instance.Register((ushort)(MSGID_TASKSERVER.MSGID_TASKSERVER_ASK_FOR_HELP_NOTI), Noti_AskForHelp);
        SingletonBehaviour<NetworkManager>.instance.Register((ushort)(MSGID_TASKSERVER.MSGID_TASKSERVER_ANSWER_QUESTION_NOTI), Noti_AnswerQuestion);

        LinkTaksPanel.Action_ChainForceComplete += this.CompleteChainTask;
        LinkTaksPanel.Action_ChainForceRefresh += this.RefreshChainTask;
        LinkTaksPanel.Action_ChainTaskGoto += this.GotoChainTask;

        LinkTaksPanel.Action_UpdateChainTask += UpdateChainTask;

        AnswerPanel.Action_Help += this.ReqAnswerHelp;
        AnswerPanel.Action_OptionSelect += this.OptionSelectPanel;

        AnswerPanel.Action_UpdateChainTask += this.UpdateChainTaskPanel_Timer;

        // A VIP level change only redraws the chain task panel, through VipChanged.
        WeakAction.Add(SingletonMonoBehaviour<RoleManager>.instance.OnRoleVipUpdate, this.VipChanged);
    }

    #region answer panel

    /// <summary>
    /// m_Question is assigned before the null check, so passing null also clears the stored
    /// question and opens nothing. If the panel isn't open yet, it is loaded asynchronously and
    /// filled in the load callback; otherwise it is filled at once.
    /// </summary>
    public void ShowAnswerPanel(QuestionInfo question) {

        m_Question = question;
        if (m_Question == null)
            return;

        if (!SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.AnswerPanel)) {
            SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.AnswerPanel, delegate(GameObject go) {
                RefreshAnswerPanel();
            });
            return;
        }

        RefreshAnswerPanel();
    }

    /// <summary>
    /// Reads both m_Question and m_CurTask (for the progress line), so both must be set before this
    /// runs.
    /// </summary>
    private void RefreshAnswerPanel() {
        var kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AnswerPanel>(UIPath.AnswerPanel, false);
        this.ResetAvatar(ref m_AnswerPlayer, kPanel.m_Show3D);
        // Only question type 2 shows the avatar, and it puts on the item whose id is the first
        // entry of nOptional.
        kPanel.SetAvatarShowActive(m_Question.nType == 2);
        if (m_Question.nType == 2 && m_Question.nOptional.Count > 0) {
            uint itemId = ((uint)m_Question.nOptional[0]);
            m_AnswerPlayer.Wear(itemId);
        }

        kPanel.ResetOptions();

        kPanel.SetTitle(m_Question.szAsk);

        // Progress shows the task's current and standard values, for example 3 and 10, through the
        // "answer_ok" format string.
        kPanel.SetProgress(string.Format(Singleton<StringTableReader>.instance.GetItem("answer_ok"), m_CurTask.nCurValue, m_CurTask.nStdValue));

        for (int i = 0; i < m_Question.arrAnswer.Count; i++) {
            kPanel.SetOption(i, m_Question.arrAnswer[i]);
        }

        // The help button is grayed once nIfSentForHelp is 1; Req_AskForHelp sets that flag after
        // a successful request.
        kPanel.SetHelpGray(m_Question.nIfSentForHelp == 1);

        // The timer is filled through the same path as the per-tick update. An already expired
        // question is handled there, which clears m_Question and closes this panel right after it
        // was filled.
        this.UpdateChainTaskPanel_Timer(kPanel);
    }


    /// <summary>
    /// On first use it creates the player with the local role's gender on the layer and target of
    /// show3D. The put-on-failed handler is added only then, so later calls don't add it again.
    /// Every call resets the avatars and removes decorations, so an item worn for an earlier
    /// question doesn't carry over.
    /// </summary>
    void ResetAvatar(ref Player player, UIShow3D show3D) {
        var myData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        if (player == null) {
            player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(myData.publicInfo.Gender, show3D.layer, show3D.target);
            player.PutonFailed.Add(Singleton<StoreProxy>.instance.PlayerAvatarPutFailed);
        }

        player.ResetAllAvatars(player.defaultAvatars);
        player.TakeOffAllDecoration();

    }


    /// <summary>
    /// The inner dictionary for the role is created before the duplicate check. A repeated request
    /// with the same role and nUniqueID returns without adding a second chat entry.
    /// </summary>
    public void ReceiveAnswerHelp(long fromId, QuestionInfo question) {
        AnswerVo vo = new AnswerVo();
        if (!m_Questions.ContainsKey(fromId)) {
            m_Questions[fromId] = new Dictionary<int, int>();
        }

        vo.askRole = fromId;
        vo.question = question;

        if (m_Questions[fromId].ContainsKey(question.nUniqueID))
            return;

        // The returned chat id is stored so that ReceiveAnswerResultBox can find this box again
        // when the result arrives.
        int chatId = SingletonMonoBehaviour<ChatManager>.instance.AddQuesionChat(string.Empty, vo, fromId);

        m_Questions[fromId].Add(question.nUniqueID, chatId);
    }

    /// <summary>
    /// Draws a help-request chat box from the AnswerVo held in the chat. For type 2 it looks up the
    /// item in nOptional[0]; if ItemReader has no such item, the method returns and the box is left
    /// as it was.
    /// </summary>
    public void UpdateAnswerBox(AnswerBox box, int chatId, object vo_) {
        if (box == null)
            return;

        AnswerVo chatVo = vo_ as AnswerVo;
        if (chatVo == null)
            return;

        QuestionInfo question = chatVo.question;

        if (question.nType == 2) {
            uint itemId = (uint)question.nOptional[0];
            ItemData item = Singleton<ItemReader>.instance.GetItem(itemId);
            if (item == null)
                return;

            string iconPath = StoreProxy.GetItemIconPath(item);
            string rarityPath = StoreProxy.GetItemRaritySpriteEx(item.Id);
            box.SetQuestionInfo(chatId, Singleton<StringTableReader>.instance.GetItem("help_answer_question"), question.szAsk, iconPath, rarityPath, itemId);
        }
        else {
            box.SetQuestionInfo(chatId, Singleton<StringTableReader>.instance.GetItem("help_answer_question"), question.szAsk, string.Empty, string.Empty, 0);
        }

        box.ResetOptions();
        for (int i = 0; i < question.arrAnswer.Count; i++) {
            box.SetOption(i, question.arrAnswer[i]);
        }

        box.RepositionX();
        // Option clicks come back to SelectOptionBox with this box's chat id.
        box.Action_OptionSelect = SelectOptionBox;

        // An option of -1 means the box hasn't been answered. Otherwise the chosen option and its
        // result are shown, and the hint is picked by result; any result not listed leaves the
        // hint empty.
        if (chatVo.option != -1) {
            box.SetOptionResult(chatVo.option, chatVo.resultx);


            if (chatVo.resultx == QuestionResult.QUESTION_RESULT_SUC) {
                box.SetHint(Singleton<StringTableReader>.instance.GetItem("congratulation_answer"));
            }
            else if (chatVo.resultx == QuestionResult.QUESTION_RESULT_FAIL) {
                box.SetHint(Singleton<StringTableReader>.instance.GetItem("fail_answer"));

            }
            else if (chatVo.resultx == QuestionResult.QUESTION_RESULT_EXPIRED) {
                box.SetHint(Singleton<StringTableReader>.instance.GetItem("expired_question"));

            }
            else if (chatVo.resultx == QuestionResult.QUESTION_RESULT_ANSWERED) {
                box.SetHint(Singleton<StringTableReader>.instance.GetItem("someone_answered"));
            }
            else {
                box.SetHint(string.Empty);
            }

            return;
        }

        // Reached only while the box is still unanswered.
        box.SetHint(Singleton<StringTableReader>.instance.GetItem("please_select"));
    }

    /// <summary>
    /// Returns null when the chat entry isn't a QuestionChatVO or its data isn't an AnswerVo.
    /// </summary>
    private AnswerVo ChatId_To_AnswerVo(int chatId) {
        ChatVO chatVO = SingletonMonoBehaviour<ChatManager>.instance.GetChatVO(chatId);
        QuestionChatVO chatVO2 = chatVO as QuestionChatVO;
        if (chatVO2 == null)
            return null;

        return chatVO2.data as AnswerVo;
    }

    /// <summary>
    /// 点选了答题选项
    /// </summary>
    private void SelectOptionBox(AnswerBox box, int chatId, int optionIndex) {

        // Ignores boxes that already hold an answer. The answer is sent with the local role as
        // committer and the asking role as owner, so Req_AnswerQuestion takes its non-owner branch
        // and sends the result back to this box.
        AnswerVo vo = this.ChatId_To_AnswerVo(chatId);
        if (vo == null)
            return;

        if (vo.option != -1)
            return;

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_AnswerQuestion(vo.question.nUniqueID, optionIndex, SingletonMonoBehaviour<RoleManager>.instance.RoleId, vo.askRole));
    }

    /// <summary>
    /// Only known pairs of role and question are accepted, and only while the box is unanswered, so
    /// the first result recorded wins. The result and option are stored in the AnswerVo before the
    /// box is redrawn from it.
    /// </summary>
    private void ReceiveAnswerResultBox(long askRoleId, int uniqueId, int optionIndex, QuestionResult resultx) {
        if (!m_Questions.ContainsKey(askRoleId))
            return;

        if (!m_Questions[askRoleId].ContainsKey(uniqueId))
            return;

        int chatId = m_Questions[askRoleId][uniqueId];

        AnswerVo vo = this.ChatId_To_AnswerVo(chatId);

        if (vo == null)
            return;

        if (vo.option != -1) {
            return;
        }

        vo.resultx = resultx;
        vo.option = optionIndex;

        this.UpdateAnswerBox(vo.box, chatId, vo);
    }
    #endregion


    #region  chain task panel
    /// <summary>
    /// Does nothing unless the DailyActivePanel is loaded. With no task it shows the "no task"
    /// layout. With a task id that isn't in ChainTaskReader, or a state that is neither completed
    /// nor running, it returns without updating the panel.
    /// </summary>
    public void SetChainTaskPanel() {

        DailyActivePanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<DailyActivePanel>(UIPath.DailyActivePanel, false);
        if (kPanel == null)
            return;


        LinkTaskVo vo = new LinkTaskVo();

        if (m_CurTask == null) {
            vo.bNoneTask = true;

            vo.getbtnlbl = Singleton<StringTableReader>.instance.GetItem("GoTask");

            vo.titleTxt = string.Format("【{0}】", Singleton<StringTableReader>.instance.GetItem("no_task"));
            vo.descTxt = Singleton<StringTableReader>.instance.GetItem("wait_next_round");

            kPanel.UpdateQuestChainTask(vo);
            return;
        }

        ChainTaskReader.TInfo info = Singleton<ChainTaskReader>.instance.GetItem(m_CurTask.nTaskID);
        if (info == null)
            return;

        vo.bCompleted = (m_CurTask.State == (ChainTaskState.CHAIN_TASK_STATE_COMPLETED));

        // The refresh cost label is the fixed text "20"; the complete cost comes from the table's
        // completePrice.
        vo.refreshNum = "20";
        vo.completeNum = info.completePrice.ToString();

        vo.titleTxt = string.Format(Singleton<StringTableReader>.instance.GetItem("round_index"), m_CurTask.nLoop);

        // Invite tasks add the song name for options[0] to the condition text when
        // MusicInfoManager knows that song.
        if (info.typex == (int)ChainTaskType.CHAIN_TASK_TYPE_INVITE) {
            SongInfo song = Singleton<MusicInfoManager>.instance.GetSongInfo(info.options[0]);
            if (song != null)
            {
                vo.titleTxtdesc = info.CondDesc + ": " + song.songName;
            }
            else {
                vo.titleTxtdesc = info.CondDesc;
            }
        }
        else {
            vo.titleTxtdesc = info.CondDesc;
        }

        if (m_Question == null) {
            vo.descTxt = string.Empty;
        }
        else {
            vo.descTxt = string.Empty;
        }

        if (m_CurTask.State == ChainTaskState.CHAIN_TASK_STATE_COMPLETED) {
            vo.getbtnlbl = Singleton<StringTableReader>.instance.GetItem("Linktaskpanel_1");
        }
        else if (m_CurTask.State == ChainTaskState.CHAIN_TASK_STATE_RUNNING) {
            vo.getbtnlbl = Singleton<StringTableReader>.instance.GetItem("GoTask");
        }
        else {
            return;
        }

        kPanel.UpdateQuestChainTask(vo);

    }

    /// <summary>
    /// Returns false when taskId isn't in the chain task table.
    /// </summary>
    public bool IsCurTaskType(int taskId, ChainTaskType eType) {
        ChainTaskReader.TInfo info = Singleton<ChainTaskReader>.instance.GetItem(taskId);
        if (info == null)
            return false;
        return (info.typex == (int)eType);
    }

    /// <summary>
    /// Starts FixUp for taskId whatever the value of pass.
    /// </summary>
    public void ContinueFromResult(bool pass, int taskId) {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.FixUp(taskId));
    }

    /// <summary>
    /// Sends a fix-up match request for the task with a single option 0 and the COS_ADDTO_XYQ
    /// source. The reply is not read; an error only ends the coroutine.
    /// </summary>
    IEnumerator FixUp(int taskId) {

        COSFixupMatchReq req = new COSFixupMatchReq();
        req.nID = taskId;
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.arrOption.Add(0);
        req.source = SourceChannel.COS_ADDTO_XYQ;

        WaitForResp<COSFixupMatchReq, COSFixupMatchResp> net = new WaitForResp<COSFixupMatchReq, COSFixupMatchResp>(req, true);

        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error != null) {
            yield break;
        }
    }

    /// <summary>
    /// Returns empty when there is no task, no question, or the task is completed. An answered
    /// question returns the "click to next" prompt. Otherwise the seconds left are nExpiredTime
    /// minus server time, floored at 0. For example, expiry 1000 at time 940 gives 60, formatted by
    /// TimeFormat3.
    /// </summary>
    string GetQuestionLeftTime(QuestionInfo info) {

        if (m_CurTask == null)
            return string.Empty;

        if (info == null) {

            if (this.IsCurTaskType(m_CurTask.nTaskID, ChainTaskType.CHAIN_TASK_TYPE_QUESTION)) {
                return string.Empty;
            }

            return string.Empty;
        }

        if (m_CurTask.State == ChainTaskState.CHAIN_TASK_STATE_COMPLETED) {
            return string.Empty;
        }

        if (info.nBeAnswered == 1) {

            return Singleton<StringTableReader>.instance.GetItem("click_to_next_answer");
        }

        int now = Singleton<TimeManager>.instance.GetServerSeconds();

        int leftTTL = Mathf.Max(0, info.nExpiredTime - now);

        string strLeft = string.Empty;

        if (leftTTL > 0) {
            strLeft = DateTimeUtils.TimeFormat3(leftTTL);
            strLeft = string.Format(Singleton<StringTableReader>.instance.GetItem("left_time_1"), strLeft);
        }
        else {

            // At zero seconds left the expiry is handled here: the question is cleared, the answer
            // panel is closed and a message is shown. Because m_Question is now null, later ticks
            // return empty early and this runs only once.
            m_Question = null;

            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AnswerPanel, false);

            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("time_over_next_answer"));
        }

        return strLeft;
    }

    /// <summary>
    /// Link-task panel tick. An empty result is passed through, which also sets the label to empty.
    /// </summary>
    void UpdateChainTask(LinkTaksPanel panel) {
        string strLeft = GetQuestionLeftTime(m_Question);
        panel.SetLinkTimeLeft(strLeft);
    }
    
    /// <summary>
    /// Answer panel tick. An empty result isn't written, so the previous timer text stays on
    /// screen.
    /// </summary>
    void UpdateChainTaskPanel_Timer(AnswerPanel panel) {
        string strLeft = GetQuestionLeftTime(m_Question);

        if (!string.IsNullOrEmpty(strLeft))
            panel.SetTimer(strLeft);
    }


    /// <summary>
    /// A completed task claims the prize. Question types show the stored question or fetch a new
    /// one. Invite tasks ask for confirmation. Super king and special fashion both open the avatar
    /// style panel. Any other type does nothing.
    /// </summary>
    private void GotoChainTask() {
        
        if (m_CurTask == null)
            return;

        if (m_CurTask.State == ChainTaskState.CHAIN_TASK_STATE_COMPLETED) {
            //领奖
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_GetChainTaskPrize());
            return;
        }

        ChainTaskReader.TInfo info = Singleton<ChainTaskReader>.instance.GetItem(m_CurTask.nTaskID);
        if (info == null)
            return;

        switch ((ChainTaskType)info.typex) {
            case ChainTaskType.CHAIN_TASK_TYPE_QUESTION:
            case ChainTaskType.CHAIN_TASK_TYPE_MUSIC_RULE_ANSWER:
                if (this.m_Question == null) {
                    //发起的答题 本地无记录 从服务器请求
                    SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_GetQuestion());
                }
                else {
                    int now = Singleton<TimeManager>.instance.GetServerSeconds();
                    // The check is strict: at exactly nExpiredTime the question counts as expired
                    // and is fetched again.
                    if (now < m_Question.nExpiredTime) {
                        this.ShowAnswerPanel(m_Question);
                    }
                    else {
                        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_GetQuestion());
                    }
                }

                break;

            case ChainTaskType.CHAIN_TASK_TYPE_INVITE:
                Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("difficulttask_invite_role"),
                        delegate(MessageBoxManager.Result resultxx) {

                            // OK opens the invite-friends panel and sends the fix-up with the
                            // song; Cancel sends the plain FixUp for the task.
                            if (resultxx == MessageBoxManager.Result.OK) {

                                Singleton<InviteFriendsProxy>.instance.ShowPanelViewForAskTask();

                                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_HelpFixUp());
                            }
                            else if (resultxx == MessageBoxManager.Result.Cancle) {
                                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.FixUp(m_CurTask.nTaskID));
                            }
                        }, Singleton<StringTableReader>.instance.GetItem("ok_3"), Singleton<StringTableReader>.instance.GetItem("no_need"));

                FixUp(m_CurTask.nTaskID);
                break;

            case ChainTaskType.CHAIN_TASK_TYPE_SUPER_KING:
                Singleton<AvatarStyleProxy>.instance.ShowAvatarStylePanel(m_CurTask.nTaskID, SourceChannel.COS_ADDTO_XYQ);
                break;

            case ChainTaskType.CHAIN_TASK_TYPE_SPECIAL_FASHION:
                Singleton<AvatarStyleProxy>.instance.ShowAvatarStylePanel(m_CurTask.nTaskID, SourceChannel.COS_ADDTO_XYQ);
                break;
        }
    }

    /// <summary>
    /// Checks again that the current task is still an invite task, since this runs after the
    /// confirm box. The song id for the match comes from options[0].
    /// </summary>
    IEnumerator Req_HelpFixUp() {

        if (m_CurTask == null)
            yield break;

        ChainTaskReader.TInfo chainTaskTable = Singleton<ChainTaskReader>.instance.GetItem(m_CurTask.nTaskID);
        if (chainTaskTable == null || chainTaskTable.typex != (int)RALSAVO.ChainTaskType.CHAIN_TASK_TYPE_INVITE)
            yield break;

        COSFixupMatchReq req = new COSFixupMatchReq();
        req.source = SourceChannel.COS_ADDTO_XYQ;
        req.nID = m_CurTask.nTaskID;
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.nMusicID = chainTaskTable.options[0];
        WaitForResp<COSFixupMatchReq, COSFixupMatchResp> net = new WaitForResp<COSFixupMatchReq, COSFixupMatchResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error != null)
            yield break;
    }

    /// <summary>
    /// Only for a task that isn't completed, and only when CheckVip_Privilege passes for the
    /// VIP_FIVE_MINUTES_FINISH privilege at the role's VIP level.
    /// </summary>
    private void CompleteChainTask() {

        if (m_CurTask == null)
            return;

        if (m_CurTask.State == ChainTaskState.CHAIN_TASK_STATE_COMPLETED)
            return;

        if (!VipPayProxy.CheckVip_Privilege(VIPConfigType.VIP_FIVE_MINUTES_FINISH, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel, true))
            return;

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_ForceCompleteChainTask());
    }

    /// <summary>
    /// Has the same checks as CompleteChainTask, then fetches the task with needRefresh 1, which
    /// asks for a new task and shows the "refreshtask" message.
    /// </summary>
    private void RefreshChainTask() {

        if (m_CurTask == null)
            return;

        if (m_CurTask.State == ChainTaskState.CHAIN_TASK_STATE_COMPLETED)
            return;

        if (!VipPayProxy.CheckVip_Privilege(VIPConfigType.VIP_FIVE_MINUTES_FINISH, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel, true))
            return;

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_GetChainTask(1));
    }

    #region net

    /// <summary>
    /// On success it replaces m_CurTask, redraws the task panel and yields 1; on error it yields 0
    /// and leaves the state unchanged.
    /// </summary>
    public IEnumerator Req_GetChainTask(int needRefresh) {
        TSKGetChainTaskReq reqInfo = new TSKGetChainTaskReq();
        reqInfo.nNeedRefresh = needRefresh;

        var coroyRun = new WaitForResp<TSKGetChainTaskReq, TSKGetChainTaskResp>(reqInfo);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(coroyRun);

        if (coroyRun.error == null) {
            // Clearing the question makes the next GotoChainTask fetch it from the server instead
            // of showing a stale one.
            m_Question = null;

            if (coroyRun.resp.nErrorCode == (int)QuestChainErrorCode.QUEST_CHAIN_EC_NO_TASK_CAN_DO) {
                m_CurTask = null;
            }
            else {
                m_CurTask = coroyRun.resp.stTask;
            }

            SetChainTaskPanel();

            if (needRefresh == 1) {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("refreshtask"));
            }

            yield return 1;
        }
        else {
            yield return 0;
        }

    }

    /// <summary>
    /// The notified task replaces the current one before the panel is redrawn. Only
    /// CHAIN_TASK_TYPE_QUESTION reacts further: a running task fetches its question, which opens or
    /// refreshes the answer panel, and any other state closes that panel.
    /// </summary>
    private void Noti_UpdateChainTask(object noti_) {
        TSKUpdateChainTaskNoti noti = (TSKUpdateChainTaskNoti)noti_;
        m_CurTask = noti.stTask;

        this.SetChainTaskPanel();


        if (this.IsCurTaskType(m_CurTask.nTaskID, ChainTaskType.CHAIN_TASK_TYPE_QUESTION)) {
            if (m_CurTask.State == ChainTaskState.CHAIN_TASK_STATE_RUNNING) {

                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_GetQuestion());
            }
            else {
                SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AnswerPanel, false);
            }
        }
    }

    /// <summary>
    /// On success it only shows a message; m_CurTask isn't changed here.
    /// </summary>
    public IEnumerator Req_ForceCompleteChainTask() {
        TSKForceCompleteChainTaskReq req = new TSKForceCompleteChainTaskReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;

        var net = new WaitForResp<TSKForceCompleteChainTaskReq, TSKForceCompleteChainTaskResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);

        if (net.error == null) {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("finish_mission_getprize"));
        }
    }


    /// <summary>
    /// After a successful claim it fetches the next task without a refresh (needRefresh 0) and
    /// shows the reward items that came back.
    /// </summary>
    public IEnumerator Req_GetChainTaskPrize() {
        TSKGetChainTaskPrizeReq req = new TSKGetChainTaskPrizeReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        var net = new WaitForResp<TSKGetChainTaskPrizeReq, TSKGetChainTaskPrizeResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);

        if (net.error == null) {

            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("get_reward"));

            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_GetChainTask(0));

            LuaOutputInterface.ShowRewardsView(net.resp.arrItem, 3f, null, string.Empty);
        }
    }

    private void ReqAnswerHelp() {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_AskForHelp());
    }

    /// <summary>
    /// The player answering their own question. The committer is the local role and the owner is
    /// m_CurTask.nRoleID, so Req_AnswerQuestion takes its owner branch when they match. The click
    /// is ignored once the question is marked answered.
    /// </summary>
    void OptionSelectPanel(int answerIndex) {

        if (m_CurTask == null)
            return;

        if (m_Question == null)
            return;

        if (m_Question.nBeAnswered == 1) {
            return;
        }

        long myId = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        long ownerId = m_CurTask.nRoleID;

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_AnswerQuestion(m_Question.nUniqueID, answerIndex, myId, ownerId));
    }

    /// <summary>
    /// On success, marks the stored question as sent for help and grays the help button if the
    /// answer panel is open.
    /// </summary>
    public IEnumerator Req_AskForHelp() {
        TSKAskForHelpReq req = new TSKAskForHelpReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;

        var net = new WaitForResp<TSKAskForHelpReq, TSKAskForHelpResp>(req);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);

        if (net.error == null) {
            if (m_Question != null) {
                m_Question.nIfSentForHelp = 1;
                AnswerPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AnswerPanel>(UIPath.AnswerPanel, false);
                if (kPanel != null) {
                    kPanel.SetHelpGray(m_Question.nIfSentForHelp == 1);
                }
            }

            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("send_answer"));
        }
    }

    /// <summary>
    /// When HintProxy says notices can't be shown, the whole request is dropped, including the chat
    /// box. Otherwise the chat box is added first and a notice follows, carrying the asking role
    /// id.
    /// </summary>
    private void Noti_AskForHelp(object noti_) {

        if (!Singleton<HintProxy>.instance.CanShowNotice)
            return;

        TSKAskForHelpNoti noti = (TSKAskForHelpNoti)noti_;

        this.ReceiveAnswerHelp(noti.nFromID, noti.stQuestion);

        //提示 是否查看
        Singleton<NoticeMessageProxy>.instance.TryShowMessage(new NotiMessage() {
            msg = string.Format(Singleton<StringTableReader>.instance.GetItem("decide_help_answer")),
            showTime = 5f,
            Obj = noti.nFromID,
            callback = CB_ConfirmAskHelp,
        });
    }

    void CB_ConfirmAskHelp(object obj) {
        // Obj holds the boxed nFromID, so it has to be unboxed as long.
        long askRoleId = (long)obj;
        SingletonMonoBehaviour<FriendManager>.instance.OpenPrivateChat(askRoleId);
    }

    /// <summary>
    /// On success the question goes to ShowAnswerPanel; a null question there clears m_Question and
    /// opens nothing. On error the answer panel is closed and a plain error text is shown.
    /// </summary>
    public IEnumerator Req_GetQuestion() {
        TSKGetQuestionReq reqInfo = new TSKGetQuestionReq();
        reqInfo.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;

        var coroyRun = new WaitForResp<TSKGetQuestionReq, TSKGetQuestionResp>(reqInfo);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(coroyRun);

        if (coroyRun.error == null) {
            QuestionInfo result = coroyRun.resp.stQuestion;
            this.ShowAnswerPanel(result);
        }
        else {
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AnswerPanel, false);
            Singleton<MessageBoxManager>.instance.ShowMessage("Req_GetQuestion error");
        }
    }

    /// <summary>
    /// Used both for the player's own question and for help boxes. On success the stored question
    /// is marked answered if the ids match, and a message is shown for the result; any result not
    /// listed shows an empty message. An error reply does nothing.
    /// </summary>
    public IEnumerator Req_AnswerQuestion(int uniqueId, int answer, long committerId, long ownerId) {

        TSKAnswerQuestionReq reqInfo = new TSKAnswerQuestionReq();
        reqInfo.nUniqueID = uniqueId;
        reqInfo.nAnswer = answer;
        reqInfo.nCommiterID = committerId;
        reqInfo.nQuestionOwner = ownerId;

        var coroyRun = new WaitForResp<TSKAnswerQuestionReq, RALSAVO.TSKAnswerQuestionResp>(reqInfo);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(coroyRun);

        if (coroyRun.error == null) {

            //更新问题状态
            if (m_Question != null && m_Question.nUniqueID == uniqueId) {
                m_Question.nBeAnswered = 1;
            }

            string msgResult = string.Empty;
            if (coroyRun.resp.result == QuestionResult.QUESTION_RESULT_SUC) {
                msgResult = Singleton<StringTableReader>.instance.GetItem("answer_right");
            }
            else if (coroyRun.resp.result == QuestionResult.QUESTION_RESULT_FAIL) {
                msgResult = Singleton<StringTableReader>.instance.GetItem("answer_error");
            }
            else if (coroyRun.resp.result == QuestionResult.QUESTION_RESULT_ANSWERED) {
                msgResult = Singleton<StringTableReader>.instance.GetItem("someone_answered");
            }
            else if (coroyRun.resp.result == QuestionResult.QUESTION_RESULT_EXPIRED) {
                msgResult = Singleton<StringTableReader>.instance.GetItem("expired_question");
            }

            Singleton<MessageBoxManager>.instance.ShowMessage(msgResult);

            // These match only for the player's own question; help boxes send the asking role as
            // owner.
            if (committerId == ownerId) {
                m_Question = null;

                AnswerPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AnswerPanel>(UIPath.AnswerPanel, false);
                if (kPanel != null) {
                    // Both SUC and ANSWERED are shown as a right choice on the panel.
                    kPanel.SetOptionResult(answer, coroyRun.resp.result == QuestionResult.QUESTION_RESULT_SUC || coroyRun.resp.result == QuestionResult.QUESTION_RESULT_ANSWERED);
                }

                if (coroyRun.resp.result != QuestionResult.QUESTION_RESULT_SUC) {
                    // After any result other than success, OK fetches a new question. Any other
                    // choice redraws the task panel and closes the answer panel.
                    Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("inspire_answer_error"),
                        delegate(MessageBoxManager.Result resultxx) {

                            if (resultxx == MessageBoxManager.Result.OK) {
                                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(this.Req_GetQuestion());
                            }
                            else {
                                this.SetChainTaskPanel();
                                SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AnswerPanel, false);
                            }
                        }, Singleton<StringTableReader>.instance.GetItem("OK"), Singleton<StringTableReader>.instance.GetItem("have_a_rest"));

                }
            }
            else {
                //自己答题的不弹框
                this.ReceiveAnswerResultBox(ownerId, uniqueId, answer, coroyRun.resp.result);
            }
        }
    }

    /// <summary>
    /// Acts only on a notice for the question stored right now and only when it succeeded, showing
    /// that someone else answered it; it doesn't mark the question answered.
    /// </summary>
    private void Noti_AnswerQuestion(object noti_) {
        TSKAnswerQuestionNoti noti = (TSKAnswerQuestionNoti)noti_;

        if (m_Question == null)
            return;

        if (m_Question.nUniqueID != noti.nUniqueID)
            return;

        if (noti.result == QuestionResult.QUESTION_RESULT_SUC) {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("TA_help_answer"));
        }
    }

    #endregion


    void VipChanged() {
        this.SetChainTaskPanel();
    }

    #endregion

}
