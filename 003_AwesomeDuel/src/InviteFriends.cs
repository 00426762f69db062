/*
 * Shows a dialog listing players that can be invited, lets the user tick up to m_MaxInviteCount of
 * them, and passes invitations, random invites and task starts to outside code through static
 * delegates. The list uses five pooled row objects in a UIWrapContentEx. Each row's name holds its
 * index into CurPlayerListInfo, and both SetGoodsInfo and OnSelect read that name back. It works
 * in two modes set by m_SourceChannel: a plain invite mode, where sending destroys the panel and
 * starts a 30-second cooldown, and a task mode, where the panel stays open and SetAskPalyer feeds
 * replies back into the rows. Awake already calls SetRightToggle, so SetSourceChannel must be
 * followed by another SetRightToggle call for the tabs and buttons to match the mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using RALSAVO;
using alvatro;
using UnityEngine;

public class InviteFriends : BaseDialogPanel
{
    private GameObject myfriend;

    private GameObject freeplayer;

    private GameObject mydance;

    private GameObject mylover;

    private GameObject btnSelect;

    private GameObject btnRand;

    private GameObject btnStart;

    private GameObject item;

    public UILabel desc;

    private GameObject CurTabGameObj;

    private GameObject scrollview;

    public UIWrapContentEx m_activesList = null;

    /// <summary>
    /// SourceChannel_None selects plain invite mode and any other value selects task mode;
    /// SourceChannel_Love in addition shows only the lover tab and keeps Start gray until someone
    /// agrees.
    /// </summary>
    private SourceChannel m_SourceChannel = 0;

    /// <summary>
    /// Entry count of the current data source, used as the item count for the wrap list and as the
    /// upper bound in OnGoodsItem.
    /// </summary>
    private int m_length;

    #region startdance

    public static event Action<List<RoleChannelIdleInfo>> Action_SelectTabFree;

    /// <summary>
    /// OnTabClick raises this with 1 for the mydance tab, 2 for myfriend and 0 for the remaining
    /// tab; the freeplayer tab goes through Action_SelectTabFree instead.
    /// </summary>
    public static event Action<int> Action_SelectTab;

    public static event Action<Answer, int, SourceChannel> Action_TaskStart;

    /// <summary>
    /// Receives the PlayerIDList instance itself; in invite mode OnClick clears it right after the
    /// call, so a subscriber that needs the entries later must copy them.
    /// </summary>
    public static Action<Dictionary<int, long>> Action_Rand;

    public static Action<Dictionary<int, long>> Action_Select;

    public static Action Action_Close;

    #endregion

    private SimpleToggle m_TabToggle;

    /// <summary>
    /// Set to false while the SetPlayer countdown runs, so OnSelect undoes any toggle click made
    /// during that time.
    /// </summary>
    private bool IsSelectEnabel = true;

    private List<PlayerInfo> CurPlayerListInfo; //数据源

    /// <summary>
    /// Keys are row indices into CurPlayerListInfo, not role IDs, so the map is cleared whenever
    /// the list or tab changes.
    /// </summary>
    private Dictionary<int, long> PlayerIDList; //当前选定

    /// <summary>
    /// Copy of the selection taken when the invite button is pressed; SetAskPalyer compares its
    /// size with the number of replies.
    /// </summary>
    private Dictionary<int, long> PlayerIDListForTask; //发送任务

    /// <summary>
    /// Keyed by role ID; as SetGoodsInfo reads it, 0 is agree, 1 is reject and any other value is
    /// treated as timeout.
    /// </summary>
    private Dictionary<long, int> PlayerAskList; //回复列表

    /// <summary>
    /// Write-only; when never set, the limit stays at 3.
    /// </summary>
    public int maxInviteCount
    {
        set { m_MaxInviteCount = value; }
    }

    private int m_MaxInviteCount = 3;

    public void SetSourceChannel(SourceChannel chanel)
    {
        m_SourceChannel = chanel;
    }

    /// <summary>
    /// Finds every widget by a fixed child path, so renaming a child in the prefab breaks this
    /// method with a null reference.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        item = transform.Find("panel/Scroll View/item").gameObject;
        item.SetActive(false);
        scrollview = transform.Find("panel/Scroll View").gameObject;
        m_TabToggle = transform.Find("panel/tab").GetComponent<SimpleToggle>(); //0:freeplayer 1:myfriend 2:mydance 3:mylover
        myfriend = transform.Find("panel/tab/myfriend").gameObject;
        freeplayer = transform.Find("panel/tab/freeplayer").gameObject;
        mydance = transform.Find("panel/tab/mydance").gameObject;
        mylover = transform.Find("panel/tab/mylover").gameObject;

        btnSelect = transform.Find("panel/bg/btnSelect").gameObject;
        btnRand = transform.Find("panel/bg/btnRand").gameObject;
        btnStart = transform.Find("panel/bg/btnStart").gameObject;

        UIEventListener.Get(myfriend).onClick = OnTabClick;
        UIEventListener.Get(freeplayer).onClick = OnTabClick;
        UIEventListener.Get(mydance).onClick = OnTabClick;
        UIEventListener.Get(mylover).onClick = OnTabClick;

        UIEventListener.Get(btnSelect).onClick = OnClick;
        UIEventListener.Get(btnRand).onClick = OnClick;
        UIEventListener.Get(btnStart).onClick = OnClick;

        UIEventListener.Get(transform.Find("panel/bg/btnclose").gameObject).onClick = Close;

        // The maps must exist before InvFriendState below, because it reads PlayerIDList.Count.
        PlayerIDList = new Dictionary<int, long>();
        PlayerIDListForTask = new Dictionary<int, long>();
        PlayerAskList = new Dictionary<long, int>();

        InvFriendState();
        SetRightToggle();
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }

    /// <summary>
    /// Clones the hidden template five times as the pool that the wrap list recycles. The names 0
    /// to 4 are provisional, because OnGoodsItem renames each row to its real data index.
    /// </summary>
    private void Start()
    {
        for (int i = 0; i < 5; i++)
        {
            GameObject obj = NGUITools.AddChild(scrollview.transform.Find("Grid").gameObject, item);
            obj.SetActive(false);
            obj.name = i.ToString();
            // The click goes to the checkbox, so OnSelect reads the index from the checkbox's
            // parent row name.
            UIEventListener.Get(obj.transform.Find("cb").gameObject).onClick = OnSelect;
        }
        m_activesList.SortBasedOnScrollMovement();
        m_activesList.onInitializeItem = OnGoodsItem;
        // m_length is 0 here unless InitView ran first; InitView calls ResetContent again in any
        // case.
        m_activesList.ResetContent(m_length, true);
    }

    /// <summary>
    /// Tab indices follow the comment in Awake. In task mode the earlier choice is overridden with
    /// 2, and with 3 for Love, where only the lover tab is visible and Start starts gray.
    /// </summary>
    public void SetRightToggle()
    {
        if (CurTabGameObj == mydance)
        {
            m_TabToggle.ToggleButton(2);
        }
        else if (CurTabGameObj == myfriend)
        {
            m_TabToggle.ToggleButton(1);
        }
        else
        {
            m_TabToggle.ToggleButton(0);
        }
        desc.text = StringTableReader.instance.GetItem("Invite_6");
        if (m_SourceChannel != SourceChannel.SourceChannel_None)
        {
            m_TabToggle.ToggleButton(2);
            btnRand.SetActive(false);
            btnStart.SetActive(true);
            if (m_SourceChannel == SourceChannel.SourceChannel_Love)
            {
                mylover.SetActive(true);
                myfriend.SetActive(false);
                freeplayer.SetActive(false);
                mydance.SetActive(false);
                m_TabToggle.ToggleButton(3);
                UIGrayWidget.Get(btnStart.gameObject).Gray = true;
            }
            else
            {
                mylover.SetActive(false);
                myfriend.SetActive(false);
                freeplayer.SetActive(false);
                mydance.SetActive(true);
                UIGrayWidget.Get(btnStart.gameObject).Gray = false;
            }
        }
        else
        {
            btnStart.SetActive(false);
            btnRand.SetActive(true);
            myfriend.SetActive(true);
            freeplayer.SetActive(true);
            mylover.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys the panel first and then notifies listeners, so Action_Close handlers run after the
    /// destroy request.
    /// </summary>
    private void Close(GameObject go)
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.InviteFriends_prefabName);

        if (Action_Close != null)
        {
            Action_Close();
        }
    }

    /// <summary>
    /// Clears all three maps because their index keys refer to the previous list. Select stays gray
    /// until InvFriendState sees a new selection.
    /// </summary>
    public void InitView(List<PlayerInfo> info)
    {
        PlayerIDList.Clear();
        PlayerAskList.Clear();
        PlayerIDListForTask.Clear();

        m_length = info.Count;
        CurPlayerListInfo = info;
        if (m_SourceChannel != SourceChannel.SourceChannel_None)
        {
            btnStart.SetActive(true);
        }
        UIGrayWidget.Get(btnSelect.gameObject).Gray = true;
        m_activesList.ResetContent(m_length, true);
    }

    /// <summary>
    /// Called by the wrap list whenever a pooled row scrolls to a new position. Indices outside
    /// 0..m_length-1 are ignored, which leaves that row showing its old content.
    /// </summary>
    private void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
        if (realIndex < 0 || realIndex >= m_length) return;
        go.name = realIndex.ToString();
        SetGoodsInfo(go);
    }

    /// <summary>
    /// Rebuilds a row entirely from state, because pooled rows carry leftovers from earlier data.
    /// In task mode a recorded reply takes precedence over a pending invite, and the checkbox
    /// mirrors the reply. In invite mode the checkbox mirrors PlayerIDList instead.
    /// </summary>
    public void SetGoodsInfo(GameObject go)
    {
        // Convert.ToInt32 throws on a non-numeric name, so every row name must stay a plain index,
        // as Start and OnGoodsItem set it.
        int iIndex = System.Convert.ToInt32(go.name);
        if (iIndex < 0 || iIndex >= CurPlayerListInfo.Count) return;
        PlayerInfo Info = CurPlayerListInfo[iIndex];
        if (Info == null) return;
        if (m_SourceChannel != SourceChannel.SourceChannel_None)  //有任务态
        {
            if (PlayerAskList.ContainsKey(Info.RoleID)) //有回复
            {
                if (PlayerAskList[Info.RoleID] == 0) //同意
                {
                    go.transform.Find("cb").GetComponent<UIToggle>().value = true;
                    go.transform.Find("ask").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("agree");
                }
                else if (PlayerAskList[Info.RoleID] == 1) //拒绝
                {
                    go.transform.Find("cb").GetComponent<UIToggle>().value = false;
                    go.transform.Find("ask").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("reject");
                }
                else //超时
                {
                    go.transform.Find("cb").GetComponent<UIToggle>().value = false;
                    go.transform.Find("ask").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("Invite_7");
                }
            }
            else if (PlayerIDListForTask.ContainsKey(iIndex)) //无回复但要发送任务
            {
                go.transform.Find("ask").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("Invite_8");
                go.transform.Find("cb").GetComponent<UIToggle>().value = true;
            }
            else
            {
                go.transform.Find("ask").GetComponent<UILabel>().text = string.Empty;
                go.transform.Find("cb").GetComponent<UIToggle>().value = false;
            }
        }
        else //无任务状态
        {
            go.transform.Find("ask").GetComponent<UILabel>().text = string.Empty;
        }
        go.transform.Find("level").GetComponent<UILabel>().text = "LV." + Info.uLevel;
        NGUIUtil.SetRoleName(go.transform.Find("name").GetComponent<UILabel>(), Info.RoleID);
        if (Info.gender == Gender.GENDER_FEMALE)
        {
            go.transform.Find("sex").GetComponent<UISprite>().spriteName = "girl";
        }
        else
        {
            go.transform.Find("sex").GetComponent<UISprite>().spriteName = "boy";
        }
        if (m_SourceChannel == SourceChannel.SourceChannel_None)
        {
            if (PlayerIDList.ContainsKey(iIndex))
            {
                go.transform.Find("cb").GetComponent<UIToggle>().value = true;
            }
            else
            {
                go.transform.Find("cb").GetComponent<UIToggle>().value = false;
            }
        }
        NGUIUtil.SetRolePhotoIcon(go.transform.Find("Texture").GetComponent<UITexture>(), Info.RoleID);
        // Resets the gray photo and the enabled checkbox that a previous offline entry may have
        // left on this recycled row.
        UIGrayWidget.Get(go.transform.Find("Texture").gameObject).Gray = false;
        go.transform.Find("cb").GetComponent<UIToggle>().enabled = true;
        if (Info.State == OnlineState.ONLINESTATE_IDLE) //空闲
        {
            go.transform.Find("state").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("Free");
        }
        else if (Info.State == OnlineState.ONLINESTATE_INVITE) //邀舞
        {
            go.transform.Find("state").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("Invite_9");
        }
        else if (Info.State == OnlineState.ONLINESTATE_ONLINEROOM)  //非空闲
        {
            go.transform.Find("state").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("Invite_10");
        }
        else if (Info.State == OnlineState.ONLINESTATE_OFFLINE)  //离线
        {
            go.transform.Find("state").GetComponent<UILabel>().text = StringTableReader.instance.GetItem("Invite_11");
            UIGrayWidget.Get(go.transform.Find("Texture").gameObject).Gray = true;
            go.transform.Find("cb").GetComponent<UIToggle>().enabled = false;
        }
    }

    /// <summary>
    /// Counts the replies stored as 0, which SetGoodsInfo shows as agree.
    /// </summary>
    private int GetArgeeNum()
    {
        int iCount = 0;
        foreach (KeyValuePair<long, int> key in PlayerAskList)
        {
            if (key.Value == 0)
            {
                iCount++;
            }
        }
        return iCount;
    }


    /// <summary>
    /// A role's first reply is stored as given, and a later reply replaces it only when the new
    /// state is 0. An agree can therefore overwrite a reject or timeout, but not the other way
    /// round.
    /// </summary>
    public void SetAskPalyer(int state, long RoleId)
    {
        if (!PlayerAskList.ContainsKey(RoleId))
        {
            PlayerAskList.Add(RoleId, state);
        }
        else if (state == 0)
        {
            PlayerAskList[RoleId] = state;
        }

        int iLen = scrollview.transform.Find("Grid").childCount;

        // Only active rows are refreshed; pooled rows beyond m_length stay inactive.
        for (int i = 0; i < iLen; i++)
        {
            if (scrollview.transform.Find("Grid").GetChild(i).gameObject.activeSelf)
            {
                SetGoodsInfo(scrollview.transform.Find("Grid").GetChild(i).gameObject);
            }
        }

        //邀舞回复全部收到，开启开始按钮
        if (PlayerAskList.Count == PlayerIDListForTask.Count)
        {
            if (m_SourceChannel != SourceChannel.SourceChannel_Love)
            {
                UIGrayWidget.Get(btnStart.gameObject).Gray = false;
            }
            else
            {
                foreach (KeyValuePair<long, int> key in PlayerAskList)
                {
                    if (key.Value == 0)
                    {
                        UIGrayWidget.Get(btnStart.gameObject).Gray = false;
                    }
                }
            }
        }

    }

    /// <summary>
    /// While the countdown runs, NGUI has already flipped the toggle before this handler, so
    /// negating its value puts the toggle back.
    /// </summary>
    private void OnSelect(GameObject go)
    {
        if (!IsSelectEnabel)
        {
            //限制正在选定时，点击
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Invite_12"));
            go.GetComponent<UIToggle>().value = !go.GetComponent<UIToggle>().value;
            UIGrayWidget.Get(btnSelect.gameObject).Gray = true;
            return;
        }
        int iIndex = System.Convert.ToInt32(go.transform.parent.name);
        if (iIndex < 0 || iIndex >= CurPlayerListInfo.Count) return;
        if (go.GetComponent<UIToggle>().value) //选中
        {
            // Example with the limit at 3: three rows are already ticked, so a fourth tick is
            // reverted and the message shows the limit.
            if (PlayerIDList.Count >= m_MaxInviteCount)
            {
                go.GetComponent<UIToggle>().value = false;
                Singleton<MessageBoxManager>.instance.ShowMessage(string.Format(StringTableReader.instance.GetItem("You_invite"), m_MaxInviteCount));
                return;
            }
            if (!PlayerIDList.ContainsKey(iIndex))
            {
                PlayerIDList.Add(iIndex, CurPlayerListInfo[iIndex].RoleID);
            }
        }
        else
        {
            if (PlayerIDList.ContainsKey(iIndex))
            {
                PlayerIDList.Remove(iIndex);
            }
        }

        DebugerLog.Log(go.name + "---" + go.GetComponent<UIToggle>().value);

        InvFriendState();
    }

    /// <summary>
    /// With a selection, invite mode enables Select only once more than 30 seconds have passed
    /// since InvWaitTime, and otherwise leaves Select as it was; task mode always enables it. Start
    /// is grayed while a selection exists. With no selection, Select is gray, and Start is enabled
    /// except in Love mode.
    /// </summary>
    private void InvFriendState()
    {
        if (PlayerIDList.Count > 0)
        {
            //30秒内只能邀请一次，直接邀请时除外
            if (Time.time - Singleton<InviteFriendsProxy>.instance.InvWaitTime > 30.0f && m_SourceChannel == SourceChannel.SourceChannel_None)
            {
                UIGrayWidget.Get(btnSelect.gameObject).Gray = false;
            }

            if (m_SourceChannel != SourceChannel.SourceChannel_None)
            {
                UIGrayWidget.Get(btnSelect.gameObject).Gray = false;
            }

            UIGrayWidget.Get(btnStart.gameObject).Gray = true;
        }
        else
        {
            UIGrayWidget.Get(btnSelect.gameObject).Gray = true;
            if (m_SourceChannel != SourceChannel.SourceChannel_Love)  //相邀情侣不灰
            {
                UIGrayWidget.Get(btnStart.gameObject).Gray = false;
            }
            else
            {
                UIGrayWidget.Get(btnStart.gameObject).Gray = true;
            }
        }
    }

    /// <summary>
    /// Tabs are locked in task mode. Switching tabs clears the selection because the indices will
    /// point into a different list.
    /// </summary>
    private void OnTabClick(GameObject go)
    {
        if (m_SourceChannel != SourceChannel.SourceChannel_None) return;
        CurTabGameObj = go;
        PlayerIDList.Clear();

        //刷新状态数据
        if (go == mydance)
        {
            Action_SelectTab(1);
        }
        else if (go == myfriend)
        {
            Action_SelectTab(2);
        }
        else if (go == freeplayer)
        {
            NetShowFreePlayer();
        }
        else
        {
            Action_SelectTab(0);
        }
        SetRightToggle();
        InvFriendState();
    }

    /// <summary>
    /// Fetches idle players from the server instead of raising Action_SelectTab.
    /// </summary>
    public void NetShowFreePlayer()
    {
        StartCoroutine(LoadChannelIdlePlayersNet());
    }

    /// <summary>
    /// Handles the random, start and invite buttons. Every branch then starts the SetPlayer
    /// countdown.
    /// </summary>
    private void OnClick(GameObject go) //邀请 发布频道 直接邀请任务开始
    {
        if (go == btnRand) //随机
        {
            Action_Rand(PlayerIDList);
        }
        else if (go == btnStart)
        {
            // Sends Agree with the number of roles that agreed so far, before the panel is
            // destroyed.
            Action_TaskStart(Answer.Answer_Agree, GetArgeeNum(), m_SourceChannel);

            //任务开始，当前页面销毁
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.InviteFriends_prefabName);
        }
        else //邀请
        {
            Action_Select(PlayerIDList);
            // Keeps a copy of the sent invites so that SetGoodsInfo can mark them as pending and
            // SetAskPalyer knows how many replies to expect.
            foreach (KeyValuePair<int, long> key in PlayerIDList)
            {
                PlayerIDListForTask.Add(key.Key, key.Value);
            }
        }
        StartCoroutine(SetPlayer());

        if (m_SourceChannel == SourceChannel.SourceChannel_None) //邀舞
        {
            PlayerIDList.Clear();
            // Records the send time that InvFriendState and SetInvWait measure the 30-second
            // cooldown from.
            Singleton<InviteFriendsProxy>.instance.InvWaitTime = Time.time;

            //邀舞，当前页面销毁
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.InviteFriends_prefabName);
        }
        else //任务态
        {
            // Task mode keeps the panel open and redraws the rows so the ticked ones show their
            // pending label.
            UIGrayWidget.Get(btnSelect.gameObject).Gray = true;
            int iLen = scrollview.transform.Find("Grid").childCount;

            for (int i = 0; i < iLen; i++)
            {
                if (scrollview.transform.Find("Grid").GetChild(i).gameObject.activeSelf)
                {
                    SetGoodsInfo(scrollview.transform.Find("Grid").GetChild(i).gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Locks selection and shows a 12-second countdown. Outside Love, it then counts down 4 seconds
    /// and waits 4 more, 20 seconds in all. In Love, it marks each invited role as auto-rejected
    /// through SetAskPalyer, then waits 8 seconds for each real reply and 4 for each auto-reject.
    /// Finally it clears all three maps, redraws the rows and unlocks selection.
    /// </summary>
    private IEnumerator SetPlayer()
    {
        IsSelectEnabel = false;
        int i = 12;
        while (i > 0)
        {
            desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_13") + i;
            yield return new WaitForSeconds(1.0f);
            i--;
        }


        if (m_SourceChannel != SourceChannel.SourceChannel_Love)
        {
            i = 4;
            while (i > 0)
            {
                desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_14") + i;
                yield return new WaitForSeconds(1.0f);
                i--;
            }
            desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_14");
            yield return new WaitForSeconds(4.0f);
        }
        else
        {
            foreach (KeyValuePair<int, long> RoleID in PlayerIDListForTask)
            {
                // Only roles still missing from PlayerAskList get this value, because SetAskPalyer
                // keeps an existing entry unless the new state is 0.
                SetAskPalyer((int) PushType.PushType_Activeoffline, RoleID.Value);
            }
            // Iterates over a copy because SetAskPalyer can change PlayerAskList during the
            // yields, and changing a Dictionary while a foreach runs over it throws.
            List<int> PlayerAskStateList = new List<int>(PlayerAskList.Values);
            foreach (var key in PlayerAskStateList)
            {
                if (key != (int) PushType.PushType_Activeoffline)   //PushType.PushType_Activeoffline 自动拒绝
                {
                    i = 4;
                    while (i > 0)
                    {
                        desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_14") + i;
                        yield return new WaitForSeconds(1.0f);
                        i--;
                    }
                    desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_14");
                    yield return new WaitForSeconds(4.0f);
                }
                else
                {
                    desc.text = Singleton<StringTableReader>.instance.GetItem("LoveTaskPanelProxy_2");
                    yield return new WaitForSeconds(4.0f);
                }
            }
        }
        PlayerIDList.Clear();
        PlayerAskList.Clear();
        PlayerIDListForTask.Clear();
        int len = scrollview.transform.Find("Grid").childCount;
        for (int i1 = 0; i1 < len; i1++)
        {
            if (scrollview.transform.Find("Grid").GetChild(i1).gameObject.activeSelf)
            {
                SetGoodsInfo(scrollview.transform.Find("Grid").GetChild(i1).gameObject);
            }
        }
        UIGrayWidget.Get(btnSelect.gameObject).Gray = true;

        IsSelectEnabel = true;
        if (m_SourceChannel != SourceChannel.SourceChannel_Love)
        {
            Action_TaskStart(Answer.Answer_Reject, GetArgeeNum(), m_SourceChannel);
        }
    }

    /// <summary>
    /// Grays Select and Random and shows the seconds left of the 30-second cooldown, updated once a
    /// second. Example: InvWaitTime 10 and Time.time 22.4 give 30 - 12 = 18.
    /// </summary>
    public IEnumerator SetInvWait()
    {
        UIGrayWidget.Get(btnSelect.gameObject).Gray = true;
        UIGrayWidget.Get(btnRand.gameObject).Gray = true;

        while (Time.time - Singleton<InviteFriendsProxy>.instance.InvWaitTime < 30.0f)
        {
            desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_15") + (30 - (int) (Time.time - Singleton<InviteFriendsProxy>.instance.InvWaitTime));
            yield return new WaitForSeconds(1.0f);
        }
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo != null && SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.roomType == RoomType.RoomType_Dance)
        {
            desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_17");
        }
        else
        {
            desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_16");
        }
        // Afterwards Select comes back only if something is still ticked, while Random always
        // comes back.
        if (PlayerIDList.Count > 0)
        {
            UIGrayWidget.Get(btnSelect.gameObject).Gray = false;
        }

        UIGrayWidget.Get(btnRand.gameObject).Gray = false;
    }

    /// <summary>
    /// Sends the local player's role ID and waits for the reply coroutine. On success the idle list
    /// goes to Action_SelectTabFree; on error nothing changes.
    /// </summary>
    public IEnumerator LoadChannelIdlePlayersNet()
    {
        WaitForResp<COSGetChannelIdlePlayersReq, COSGetChannelIdlePlayersResp> net;

        net = new WaitForResp<COSGetChannelIdlePlayersReq, COSGetChannelIdlePlayersResp>(new COSGetChannelIdlePlayersReq()
        {
            nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID
        });
        yield return StartCoroutine(net);

        if (net.error == null)
        {
            COSGetChannelIdlePlayersResp resp = net.resp;
            Action_SelectTabFree(resp.arrRoleChannelIdleInfo);
        }
    }
}
