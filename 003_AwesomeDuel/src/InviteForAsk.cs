/*
 * Shows an invite dialog that lists players added through UpdateView and runs a ten-second
 * countdown each time it is enabled: for the first five seconds both buttons are disabled, and for
 * the last five the text depends on whether anyone is listed. Start pools five hidden row objects
 * under the grid and hooks the wrap list to OnGoodsItem, which fills rows by index from
 * CurPlayerListInfo. The start button, the cancel button and the close button each raise
 * Action_TaskStart with an answer and the current player count before closing.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;
using System;
using alvatro;

public class InviteForAsk : BaseDialogPanel
{
    public static event System.Action<Answer, int, SourceChannel> Action_TaskStart;
    public static System.Action Action_Close;
    public GameObject btnCanel;
    public GameObject btnStart;
    public UILabel desc;
    private GameObject item;
    private GameObject scrollview;
    public UIWrapContentEx m_activesList;
    int m_length;
    /// <summary>
    /// Players shown in the list; cleared on each enable and grown by UpdateView.
    /// </summary>
    List<PlayerInfo> CurPlayerListInfo;

    protected override void Awake()
    {
        base.Awake();
        CurPlayerListInfo = new List<PlayerInfo>();
        item = transform.Find("panel/Scroll View/item").gameObject;
        item.SetActive(false);
        scrollview = transform.Find("panel/Scroll View").gameObject;
        // btnStart is looked up by path here, replacing any reference set on the field.
        btnStart = transform.Find("panel/bg/btnStart").gameObject;
        UIEventListener.Get(btnCanel).onClick = OnClick;
         UIEventListener.Get(btnStart).onClick = OnClick;
         UIEventListener.Get(transform.Find("panel/bg/btnclose").gameObject).onClick = Close;
         // The countdown starts in OnEnable, each time the dialog is shown.
     }
    /// <summary>
    /// Countdown coroutine, e.g. Invite_1 followed by 5, 4, 3, 2, 1 at one-second steps; then both
    /// buttons are enabled and a second 5 to 1 runs with Invite_2 when players are listed or
    /// Invite_3 when none are. It ends without closing the dialog.
    /// </summary>
    System.Collections.IEnumerator SetStart()
    {
        btnStart.GetComponent<UIButton>().isEnabled = false;
        btnCanel.GetComponent<UIButton>().isEnabled = false;
        for (int i = 5; i > 0; i--)
        {

            desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_1") + i;
            yield return new WaitForSeconds(1);
        }
        btnCanel.GetComponent<UIButton>().isEnabled = true;
        btnStart.GetComponent<UIButton>().isEnabled = true;
        for (int i = 5; i > 0; i--)
        {
            if (CurPlayerListInfo.Count > 0)
            {
                desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_2") + i;
            }
            else
            {
                desc.text = Singleton<StringTableReader>.instance.GetItem("Invite_3") + i;
            }
            yield return new WaitForSeconds(1);
        }
    }
    public void UpdateView(PlayerInfo info)
    {
        // No duplicate check: adding the same player twice shows two rows.
        CurPlayerListInfo.Add(info);
        m_length = CurPlayerListInfo.Count;
        m_activesList.ResetContent(m_length, true);
    }
    void Start()
    {
        //初始化列表
            for (int i = 0; i < 5; i++)
            {
                // Five pooled rows are cloned from the hidden template and named 0 to 4; the wrap
                // list recycles them for any number of players.
                GameObject go = NGUITools.AddChild(scrollview.transform.Find("Grid").gameObject, item);
                go.SetActive(false);
                go.name = i.ToString();
            }
            m_activesList.SortBasedOnScrollMovement();
            m_activesList.onInitializeItem = OnGoodsItem;
            // Unity runs Start after the first OnEnable, so m_length is still zero here and the
            // list starts empty.
            m_activesList.ResetContent(m_length, true);
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        CurPlayerListInfo.Clear();
        // The list is reset only if rows were shown before; on the first enable m_length is zero
        // and Start has not yet hooked up the wrap list.
        if (m_length > 0)
        {
            m_length = 0;
            m_activesList.ResetContent(m_length, true);
        }
        StartCoroutine(SetStart());
    }
    private void Close(GameObject go)
    {
        if (Action_Close != null)
        {
            Action_Close();
        }
        // The close button counts as a cancel, raised after Action_Close.
        Action_TaskStart(RALSAVO.Answer.CancalAsk, CurPlayerListInfo.Count, RALSAVO.SourceChannel.DirectConnect);
        Close();
    }
    private void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
        if (realIndex < 0 || realIndex >= m_length)
        {
            return;
        }
        go.name = realIndex.ToString();
        SetGoodsInfo(go);
    }
    public void SetGoodsInfo(GameObject go)
    {
        // The row name is the player index set in OnGoodsItem.
        int index=System.Convert.ToInt32(go.name);
        go.transform.Find("ask").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("Invite_4");
        go.transform.Find("level").GetComponent<UILabel>().text = "LV." + CurPlayerListInfo[index].uLevel.ToString();
        go.transform.Find("name").GetComponent<UILabel>().text = CurPlayerListInfo[index].name.ToString();
        // The state label is written only for offline players.
        if (CurPlayerListInfo[index].State == RALSAVO.OnlineState.OL_OFFLINE)
        {
            go.transform.Find("state").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("Invite_5");
        }
        if (CurPlayerListInfo[index].gender == RALSAVO.Gender.Gender_Girl)
        {
            go.transform.Find("sex").GetComponent<UISprite>().spriteName = "girl";
        }
        else
        {
            go.transform.Find("sex").GetComponent<UISprite>().spriteName = "boy";
        }
        NGUIUtil.SetRolePhotoIcon(go.transform.Find("Texture").GetComponent<UITexture>(), CurPlayerListInfo[index].RoleID);
    }

    private void OnTabClick(GameObject go)
    {
    }

    private void OnClick(GameObject go)
    {
        if (go == btnStart)
        {
            // Both answers carry the number of players listed at the moment of the click.
            Action_TaskStart(RALSAVO.Answer.Accept, CurPlayerListInfo.Count, RALSAVO.SourceChannel.DirectConnect);
        }
        else
        {
            Action_TaskStart(RALSAVO.Answer.CancalAsk, CurPlayerListInfo.Count, RALSAVO.SourceChannel.DirectConnect);
        }
        Close();
    }
}
