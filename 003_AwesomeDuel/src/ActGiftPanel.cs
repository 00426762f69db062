using System;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

/// <summary>
/// Reward page of the opening, recharge-gift and active activities (one prefab for the three).
/// Rows are recycled by a wrap content: each row's GameObject name is its index in actsubinfo, and
/// a row's button raises Action_Reveive (claim), Action_Share (go to the task) or nothing by the
/// row's state; the recharge button raises Action_Rechange.
/// </summary>
public class ActGiftPanel : BaseDialogPanel
{
    public static event Action<int> Action_Reveive;
    public static event Action<int, string> Action_Share;
    public static event Action<int> Action_Rechange;

    public UIWrapContentEx m_activesList;
    public GameObject Rechange;
    public UILabel lblGetEnd;
    public UILabel lblActEnd;
    public UILabel ttl;
    public UILabel concent;
    public UILabel title;

    private List<ActivityInfo> actsubinfo;

    protected override void Awake()
    {
        base.Awake();
        if (Rechange != null)
        {
            UIEventListener.Get(Rechange).onClick = delegate(GameObject go)
            {
                if (Action_Rechange != null)
                    Action_Rechange(0);
            };
        }
        m_activesList.SortBasedOnScrollMovement();
        m_activesList.onInitializeItem = OnGoodsItem;
    }

    /// <summary>
    /// Only info is kept; the rows read their config from ActConfigTable by the row's ID.
    /// </summary>
    public void initview(List<ActivityInfo> info, ActivityFrameInfo frameinfo, List<ActVo> list, bool isReset = true)
    {
        actsubinfo = info;
        m_activesList.ResetContent(actsubinfo == null ? 0 : actsubinfo.Count, isReset);
    }

    /// <summary>
    /// endTime is shown in lblGetEnd and GetTime in lblActEnd.
    /// </summary>
    public void SetActInfo(int endTime, int GetTime, string ttl, string concent, string stitle)
    {
        this.ttl.text = ttl;
        lblGetEnd.text = DateTimeUtils.TimeFormat(endTime, "yyyy-MM-dd HH:mm:ss");
        lblActEnd.text = DateTimeUtils.TimeFormat(GetTime, "yyyy-MM-dd HH:mm:ss");
        this.concent.text = concent;
        title.text = stitle;
    }

    /// <summary>
    /// Shows the button that goes to recharging.
    /// </summary>
    public void SetRechange(bool IsShow)
    {
        if (Rechange != null)
            Rechange.SetActive(IsShow);
    }

    void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    {
        if (actsubinfo == null || realIndex < 0 || realIndex >= actsubinfo.Count)
            return;
        go.name = realIndex.ToString();
        UIEventListener.Get(go.transform.Find("receive").gameObject).onClick = BtnClick;
        SetGoodsInfo(go, actsubinfo[realIndex]);
    }

    /// <summary>
    /// The row index comes from the button's parent name, set in OnGoodsItem.
    /// </summary>
    private void BtnClick(GameObject go)
    {
        ActivityInfo info = actsubinfo[Convert.ToInt32(go.transform.parent.name)];
        ActVo actPropVo = Singleton<ActConfigTable>.instance.GetItem((uint)info.ID);
        if (info.State == ActivityState.Get)
        {
            if (Action_Reveive != null)
                Action_Reveive(info.ID);
        }
        else if (info.State == ActivityState.Doing && actPropVo != null && actPropVo.Option_3 != 0)
        {
            if (Action_Share != null)
                Action_Share((int)actPropVo.Option_5, actPropVo.OptionDesc);
        }
    }

    void SetGoodsInfo(GameObject go, ActivityInfo info)
    {
        ActVo actPropVo = Singleton<ActConfigTable>.instance.GetItem((uint)info.ID);
        if (actPropVo == null)
            return;
        UIButton btn = go.transform.Find("receive").GetComponent<UIButton>();
        UILabel btnLabel = go.transform.Find("receive/receive").GetComponent<UILabel>();
        UILabelStyles styles = btnLabel.GetComponent<UILabelStyles>();

        go.transform.Find("desc").GetComponent<UILabel>().text = actPropVo.SubTypeDesc;
        // Progress such as "3/10" shows only when there is a target and the row is not value-fetched.
        go.transform.Find("pro").GetComponent<UILabel>().text = info.StdValue_1 > 0 && actPropVo.ProgressType != (uint)tagActFetchProgressType.FetchType_VALUE
            ? info.Progress_1 + "/" + info.StdValue_1
            : string.Empty;

        btn.GetComponent<UISprite>().enabled = true;
        UILabelStyles.CopyStyleToLabel(btnLabel, styles != null && styles.styles.Length > 0 ? styles.styles[0] : null);
        if (info.State == ActivityState.Get)
        {
            btn.isEnabled = true;
            btn.normalSprite = "yellow_btn";
            btnLabel.text = Singleton<StringTableReader>.instance.GetItem("GetPrize");
        }
        else if (info.State == ActivityState.HadGet)
        {
            btn.isEnabled = false;
            btn.GetComponent<UISprite>().enabled = false;
            btnLabel.text = Singleton<StringTableReader>.instance.GetItem("HasGetPrize");
        }
        else if (info.State == ActivityState.Doing && actPropVo.Option_3 != 0)
        {
            btn.isEnabled = true;
            btn.normalSprite = "cancel_common1";
            btnLabel.text = Singleton<StringTableReader>.instance.GetItem("GoTask");
        }
        else
        {
            btn.isEnabled = false;
            btnLabel.text = Singleton<StringTableReader>.instance.GetItem("lack_of");
        }
        SetPrizes(go.transform.Find("Scroll View/Grid"), actPropVo.PrizeList);
    }

    /// <summary>
    /// Fills the row's prize cells in order (icon and count, the item id on the icon for its tip);
    /// cells past the prize list are hidden.
    /// </summary>
    void SetPrizes(Transform grid, List<ItemBase> prizes)
    {
        if (grid == null)
            return;
        for (int i = 0; i < grid.childCount; i++)
        {
            Transform cell = grid.GetChild(i);
            ItemData item = i < prizes.Count ? Singleton<ItemReader>.instance.GetItem((uint)prizes[i].nItemID) : null;
            cell.gameObject.SetActive(item != null);
            if (item == null)
                continue;
            cell.Find("num").GetComponent<UILabel>().text = ItemProxy.GetItemQuantityDesc((uint)prizes[i].nItemID, (int)prizes[i].nQuantity);
            GameObject icon = cell.Find("iconsmall").gameObject;
            if (icon.GetComponent<ItemTipsBridge>() == null)
            {
                icon.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                icon.GetComponent<ItemTipsBridge>().m_RegardObject = icon;
            }
            UserData.Get(icon).obj = (uint)prizes[i].nItemID;
            NGUIUtil.SetUITexturePath(icon.GetComponent<UITexture>(), StoreProxy.GetItemIconPath(item));
        }
    }
}
