/*
 * Drives the panel for confessing to another role and for answering a confession. One of the two
 * InitData overloads sets the target: a bare role id, or a confession hint that also brings the
 * item, message and name. Sending a confession first checks that the player holds the card item,
 * and opens the buy panel if not. Confessions and answers each go out as a request, and the panel
 * closes once a reply comes back without error.
 */
using UnityEngine;
using System.Collections;
using RALSAVO;

public class LoverProxy : BaseProxy<ILoverProxy>
{
    private string roleName;
    private long roleId;
    /// <summary>
    /// Set as soon as AcceptConfession runs, so any later RefuseConfession call on this panel does
    /// nothing.
    /// </summary>
    private bool Accept = false;
    /// <summary>
    /// Used for the stock check and sent as the confession card; a hint's item id replaces it.
    /// </summary>
    private uint itemid = 200;
    private string mMessage = string.Empty;
    private bool fromHint = false;
    private bool quitting = false;
    public LoverProxy()
    {
    }

    public long RoleId
    {
        get
        {
            return roleId;
        }
    }

    public string RoleName
    {
        // Prefers the name passed in by a hint, then the cached role's nick, and falls back to an
        // empty string.
        get
        {
            if (roleName != null)
                return roleName;
            if (RoleManager.instance.GetRoleInfoInCache(roleId) != null)
            {

                return RoleManager.instance.GetRoleInfoInCache(roleId).Nick;
            }
            return string.Empty;
        }
    }

    public string Message
    {
        get
        {
            return mMessage;
        }
    }

    void Start()
    {

    }

    /// <summary>
    /// Opened with only a role id, so fromHint stays false and closing this panel leaves the hint
    /// queue alone.
    /// </summary>
    void InitData(UIData<long> uidata)
    {
        roleId = uidata.data;
    }

    void InitData(UIData<ShowConfessionHint> Confession)
    {
        roleId = Confession.data.RoleId;
        itemid = Confession.data.ItemId;
        mMessage = Confession.data.Message;
        roleName = Confession.data.RoleName;
        fromHint = true;
    }

    /// <summary>
    /// A panel that a confession's hint opened ends the hint when it goes (sent, answered or closed),
    /// so the hint queue shows the next one; when the game quits, the next one stays queued.
    /// </summary>
    void OnDestroy()
    {
        if (fromHint)
            Singleton<HintProxy>.instance.ShowNext(!quitting);
    }

    /// <summary>
    /// Unity calls OnApplicationQuit before objects are destroyed at quit, so OnDestroy sees this
    /// flag.
    /// </summary>
    void OnApplicationQuit()
    {
        quitting = true;
    }


    public void ConfessionToTarget(string message)
    {
        // The message is stored before the stock check, so a trip to the buy panel keeps it; with
        // zero or fewer cards nothing is sent.
        mMessage = message;
        if (ItemProxy.instance.GetItemCountByItemID((int)itemid) <= 0)
        {
            ItemTipsProxy.instance.ItemBuyItemPanel(itemid);
            return;
        }
        this.StartCoroutine(ConfessionToTargetNet());
    }


    IEnumerator ConfessionToTargetNet()
    {
        RLSConfessReq req = new RLSConfessReq();
        req.confesseeID = roleId;
        req.confessIDCard = itemid;
        req.msg = mMessage;
        var net = new WaitForResp<RLSConfessReq, RLSConfessResp>(req, true);
        yield return StartCoroutine(net);
        // On a failed request the panel stays open.
        if (!net.error.HasValue)
        {
            MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("success_onfession"));
            Close();
        }
    }

    public void AcceptConfession()
    {
        Accept = true;
        this.StartCoroutine(AnswerConfession(true));
    }

    public void RefuseConfession()
    {
        if (Accept)
            return;
        this.StartCoroutine(AnswerConfession(false));
    }

    IEnumerator AnswerConfession(bool yes)
    {
        RLSAnswerConfessReq req = new RLSAnswerConfessReq();
        // The local role is sent as the confessee and the stored roleId as the confesser.
        req.confesseeID = RoleManager.instance.RoleId;
        req.confesserID = roleId;
        req.confessResult = (yes) ? AnswerResultType.ANSWER_RESULT_TYPE_YES : AnswerResultType.ANSWER_RESULT_TYPE_NO;
        var net = new WaitForResp<RLSAnswerConfessReq, RLSAnswerConfessResp>(req, true);
        yield return StartCoroutine(net);
        if (!net.error.HasValue)
        {
            Close();
        }
    }

    void Update()
    {

    }

}
