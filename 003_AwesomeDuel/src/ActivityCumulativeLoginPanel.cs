/*
 * Shows a seven-day cumulative login activity. Awake caches the day buttons, item slots and claim
 * button, clones an effect under each day button, builds a preview avatar and subscribes to
 * ActivityCumulativeLoginProxy. When the proxy pushes a SpecialActInfo, initData marks claimable
 * days, lights the effect on the button whose index equals createRoleDays and selects a button
 * through onClickBtnHandler. That handler stores the chosen entry in curSubInfo, restyles the
 * claim button, disables the chosen day button and calls showContent to fill the item slots.
 * OnDestroy removes the proxy subscriptions and the day-button listeners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;
/// <summary>
/// 连续登陆活动面板
/// </summary>
public class ActivityCumulativeLoginPanel : BaseDialogPanel
{
    int BTNNUM = 7;//按钮数量
    /// <summary>
    /// 道具显示最大个数
    /// </summary>
    int ITEMNUM = 8;

    public GameObject m_Effect;
    /// <summary>
    /// Stays null until the proxy's first update; onClickBtnHandler ignores clicks while it is
    /// null.
    /// </summary>
    SpecialActInfo actInfo;
    //按钮父件
    GameObject uigrid;

    /// <summary>
    /// Entry for the selected day; showContent reads it to decide the claim button state and the
    /// items.
    /// </summary>
    TotalLoginInfo curSubInfo;

    GameObject GetBtn;
    /// <summary>
    /// The selected day button. getPrizeHandler sends its name, a zero-based index, as the day to
    /// claim.
    /// </summary>
    GameObject firstBtn;
    public GameObject close;
    UISprite GetBtnSprite;
    UIShow3D show3d;

    UILabel getLabel;
    void Start()
    {
    }

    protected override void Awake()
    {
        base.Awake();
        uigrid = this.gameObject.transform.Find("btnGrid").gameObject;
        // Day buttons are zero-based here ("btnGrid/0" to "btnGrid/6"), and each effect is named
        // "eff" so initData can toggle it by name.
        for (int i = 0; i < 7; i++)
        {
            if (m_Effect != null)
            {
                GameObject go = GameObject.Instantiate(m_Effect) as GameObject;
                if (go != null)
                {
                    go.SetActive(true);
                    go.name = "eff";
                    Transform t = go.transform;
                    t.parent = uigrid.transform.Find(i.ToString());
                    t.localPosition = Vector3.zero;
                    t.localRotation = m_Effect.transform.localRotation;
                    t.localScale = m_Effect.transform.localScale;
                    go.layer = m_Effect.layer;
                }
            }
        }
        show3d = this.gameObject.transform.Find("AvatarShow/Root").gameObject.GetComponent<UIShow3D>();
        GetBtn = this.gameObject.transform.Find("GetBtn").gameObject;
        GetBtnSprite = GetBtn.GetComponent<UISprite>();
        getLabel = GetBtn.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
        for (int i = 0; i < BTNNUM; ++i)
        {
            GameObject uiBtn = this.gameObject.transform.Find("btnGrid/" + i).gameObject;
            UILabel label = uiBtn.transform.Find("Label").gameObject.GetComponent<UILabel>();
            // Labels show one-based days, while the button object name stays the zero-based index
            // into arrtotalLogin.
            int dayNum = i + 1;
            label.text = dayNum.ToString();
            UIEventListener.Get(uiBtn).onClick += onClickBtnHandler;
        }

        // All item slots start hidden until showContent fills them for a selection.
        for (int i = 0; i < ITEMNUM; ++i)
        {
            GameObject itemGo = this.gameObject.transform.Find("Items/item_" + i).gameObject;
            itemGo.SetActive(false);
        }
        setAvatar();
        // Removing the handler before adding it means this code attaches getPrizeHandler to the
        // button at most once.
        UIEventListener.Get(GetBtn).onClick -= getPrizeHandler;
        UIEventListener.Get(GetBtn).onClick += getPrizeHandler;
        UIEventListener.Get(close).onClick += go =>
        {
           Close();
        };
        // These subscriptions are removed in OnDestroy; updateActInfo is what starts every redraw.
        Singleton<ActivityCumulativeLoginProxy>.instance.upDateActInfoHander += updateActInfo;
        Singleton<ActivityCumulativeLoginProxy>.instance.activityRecvPrizeHandler += recvPrizeBack;
    }

    void updateActInfo(SpecialActInfo info)
    {
        actInfo = info;
        // actInfo is replaced even when the list is empty; in that case the view is left
        // unchanged.
        if (actInfo.arrtotalLogin.Count == 0)
        {
            return;
        }
        initData();
    }

    void initData()
    {
        UILabel loginUiLabel = this.gameObject.transform.Find("LoginCount").gameObject.GetComponent<UILabel>();
        // For example, the "LoginDays" text followed by "4/7" when createRoleDays is 4.
        loginUiLabel.text = LanguageManager.Get("LoginDays") + actInfo.createRoleDays + "/7";
        for (int i = 0; i < actInfo.arrtotalLogin.Count; ++i)
        {
            RALSAVO.TotalLoginInfo subinfo = actInfo.arrtotalLogin[i];
            Transform ts = this.gameObject.transform.Find("btnGrid/" + i);
            if (ts == null)
            {
                continue;
            }
            //隐藏签到效果
            if (i < actInfo.createRoleDays && actInfo.arrtotalLogin[i].State == RALSAVO.ActivityState.CAN_GET)
            {
                ts.Find("1").gameObject.SetActive(true);
            }
            else
            {
                ts.Find("1").gameObject.SetActive(false);
            }
            //特效
            if (actInfo.createRoleDays == i)
            {
                ts.Find("eff").gameObject.SetActive(true);
            }
            else
            {
                ts.Find("eff").gameObject.SetActive(false);
            }

            // firstBtn is set here only while it is null. After the first selection, later updates
            // keep the current selection, because onClickBtnHandler also writes firstBtn.
            if (firstBtn == null && actInfo.createRoleDays == i)
            {
                firstBtn = ts.gameObject;
            }
        }
        // When no entry index equals createRoleDays, for example when it is 7 or more, the first
        // day button is selected.
        if (firstBtn == null)
        {
            GameObject ts = this.gameObject.transform.Find("btnGrid/" + 0).gameObject;
            firstBtn = ts;
        }
        if (firstBtn != null)
        {
            onClickBtnHandler(firstBtn);
        }
    }

    void onClickBtnHandler(GameObject btn)
    {
        // The button name must parse as an integer. Clicks on a day with no entry return before
        // anything changes.
        if (actInfo == null || actInfo.arrtotalLogin.Count <= System.Convert.ToInt32(btn.name))
        {
            return;
        }
        firstBtn = btn;
        // All day buttons are re-enabled and then the chosen one is disabled, so the single
        // disabled button marks the selection.
        for (int i = 0; i < BTNNUM; ++i)
        {
            Transform ts = this.gameObject.transform.Find("btnGrid/" + i);
            if (ts != null)
            {
                UIButton uiBtn = ts.GetComponent<UIButton>();
                uiBtn.isEnabled = true;
            }
        }

        // The button name is the index into arrtotalLogin. A click on a button with no entry
        // is ignored above, so the current selection is kept.
        int selectIndex = System.Convert.ToInt32(btn.name);
        // Style 0 is applied first. Style 1 replaces it in the branch below whenever the entry is
        // not FINISHED.
        UILabelStyles.CopyStyleToLabel(getLabel, getLabel.transform.GetComponent<UILabelStyles>().styles[0]);
        if (actInfo.arrtotalLogin.Count > selectIndex)
        {
            curSubInfo = actInfo.arrtotalLogin[selectIndex];
        }
        // A FINISHED entry hides the button sprite and shows the "HasGetPrize" text. Other states
        // show "GetPrize", but showContent enables the button only for CAN_GET.
        if (curSubInfo.State == RALSAVO.ActivityState.FINISHED)
        {
            getLabel.text = LanguageManager.Get("HasGetPrize");
            this.GetBtnSprite.enabled = false;
        }
        else
        {
            UILabelStyles.CopyStyleToLabel(getLabel, getLabel.transform.GetComponent<UILabelStyles>().styles[1]);
            getLabel.text = LanguageManager.Get("GetPrize");
            this.GetBtnSprite.enabled = true;
        }

        UIButton chooseBtn = btn.GetComponent<UIButton>();
        chooseBtn.isEnabled = false;
        showContent();
    }

    void showContent()
    {
        if (curSubInfo == null)
        {
            return;
        }
        UIButton uiBtn = GetBtn.GetComponent<UIButton>();
        if (curSubInfo.State == RALSAVO.ActivityState.CAN_GET)
        {
            uiBtn.isEnabled = true;
        }
        else
        {
            uiBtn.isEnabled = false;
        }
        for (int i = 0; i < ITEMNUM; ++i)
        {
            GameObject itemGo = this.gameObject.transform.Find("Items/item_" + i).gameObject;
            // For example, three rewards fill slots 0 to 2 and hide slots 3 to 7.
            if (i < curSubInfo.arrItem.Count)
            {
                RALSAVO.ItemBase itemBase = curSubInfo.arrItem[i];
                UILabel label = itemGo.transform.Find("Label").gameObject.GetComponent<UILabel>();
                label.text = ItemProxy.GetItemQuantityDesc((uint)itemBase.nItemID, (int)itemBase.nQuantity);

                UITexture icon = itemGo.transform.Find("Texture").gameObject.GetComponent<UITexture>();
                ItemData data = Singleton<ItemReader>.instance.GetItem((uint)itemBase.nItemID);
                // When ItemReader has no data for the id, the slot is skipped and keeps whatever
                // visibility and content it already had.
                if (data == null)
                {
                    continue;
                }
                NGUIUtil.SetUITexturePath(icon, StoreProxy.GetItemIconPath(data));
                itemGo.SetActive(true);
                // The item id is stored on the slot object through UserData.
                UserData.Get(itemGo).obj = (uint)itemBase.nItemID;
            }
            else
            {
                itemGo.SetActive(false);
            }
        }
    }

    void getPrizeHandler(GameObject btn)
    {

        // Claiming a day whose index differs from createRoleDays opens a confirm box. On RIGHT it
        // checks the fixed ASSET_BIND_YUANBAO amount in the dictionary and then sends the same
        // request as the direct branch.
        if (System.Convert.ToInt32(firstBtn.name) != actInfo.createRoleDays)
        {
            MessageBoxManager messageMgr = Singleton<MessageBoxManager>.instance;
            messageMgr.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("ActivityCumulativeLoginPanel1"),
                Singleton<StringTableReader>.instance.GetItem("ActivityCumulativeLoginPanel2"),
                UIPath.MessageBox, (result) =>
            {
                if (result == MessageBoxManager.Result.RIGHT)
                {
                    Dictionary<RALSAVO.AssetType, int> dic = new Dictionary<RALSAVO.AssetType, int>();
                    dic.Add(RALSAVO.AssetType.ASSET_BIND_YUANBAO, 50);
                    StoreProxy.CheckEnoughAsset_AndAction(dic, () =>
                    {
                        StartCoroutine(Singleton<ActProxy>.instance.SpecialActionReq(SpecialActType.LOGIN, 0, System.Convert.ToInt32(firstBtn.name)));
                    });
                }
            }, MessageBoxManager.Style.CancleAndOK, 0, false, Singleton<StringTableReader>.instance.GetItem("OK"), Singleton<StringTableReader>.instance.GetItem("Cancle"));
        }
        else
        {
            StartCoroutine(Singleton<ActProxy>.instance.SpecialActionReq(SpecialActType.LOGIN, 0, System.Convert.ToInt32(firstBtn.name)));
        }
    }

    void recvPrizeBack()
    {

    }

    /// <summary>
    /// Creates a model of the local player's gender in show3d's layer and target, dresses it with a
    /// fixed item-id list chosen by gender, and shows it after a 0.3 second delay.
    /// </summary>
    void setAvatar()
    {
        PlayerData localPlayer = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        uint gender = localPlayer.publicInfo.Gender;
        Player p = SingletonBehaviour<EntityManager>.instance.CreatePlayer(gender, show3d.layer, show3d.target);

        VipPlayerBridge.Get(p.gameObject);

        List<uint> face;
        if (gender == GenderPolicy.FEMALE)
            face = new List<uint>() { 1437, 1450, 1482, 1509, 1548, 1551, 1352, 765, 2195, 786 };
        else
            face = new List<uint>() { 1436, 1443, 1469, 1496, 1526, 1550, 1423, 762, 2180, 786 };

        p.Wear(face, true);
        if (show3d != null)
        {
            show3d.DelayShow(.3f);
        }
    }

    /// <summary>
    /// Unsubscribes from the proxy and the day buttons so that events reaching a destroyed panel
    /// are not handled.
    /// </summary>
    void OnDestroy()
    {
        Singleton<ActivityCumulativeLoginProxy>.instance.upDateActInfoHander -= updateActInfo;
        Singleton<ActivityCumulativeLoginProxy>.instance.activityRecvPrizeHandler -= recvPrizeBack;
        for (int i = 0; i < BTNNUM; ++i)
        {
            Transform btnTr = this.gameObject.transform.Find("btnGrid/" + i);
            if (btnTr != null)
            {
                UIEventListener.Get(btnTr.gameObject).onClick -= onClickBtnHandler;
            }
        }
        actInfo = null;
        curSubInfo = null;
        GetBtn = null;
        getLabel = null;
    }
}
