/*
 * Drives the end-of-level result panel: it picks the success or failure page, counts the score up
 * on screen, reveals up to three stars, and shows reward items. Awake wires the buttons and hides
 * both pages. Start either fills the panel from PlayerListProxy when InitData has delivered an end
 * notification, or shows a delayed error-continue button. SetGift is the main entry point. It
 * fills the two fixed reward slots, then calls SetReward, SetGoodsShow, SetGoodsInfo and
 * SetViewShow in that order, and finally StartScore, which arms Update. Update then advances
 * StartValue toward EndValue through SetScore(uint). The buttons route to closing the panel,
 * continuing, retrying, sharing, or opening the settlement panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class PlayerListPanel : BaseDialogPanel
{
    public UIButton ErrorContinueBtn;
    public UIButton ContinueBtn;
    public UIButton ShareBtn;
	public UIButton FailedShareBtn;
    public GameObject goodsItemPrefab;
    public GameObject btnlist;
    public GameObject btndata;
    public GameObject listdata;
    public GameObject StartRoot;

    private UILabel m_ScoreLabel;

    /// <summary>
    /// StartValue is the number currently shown. It starts at 0 and climbs toward EndValue in
    /// Update.
    /// </summary>
    private uint StartValue;
    private uint EndValue;
    /// <summary>
    /// Fallback target, set by SetScore(int) or SetGift, which StartScore uses only when EndValue
    /// is still 0.
    /// </summary>
    private uint EndValueTo;
    /// <summary>
    /// Star count from SetGift; PlayStart fills that many of the three star slots.
    /// </summary>
    private int star;
    private bool isStart;
    private RALSAVO.GASMatchEndNoti endNoti;
    private List<RALSAVO.ItemBase> m_giftlist;
    /// <summary>
    /// True when SetGift's succse argument is 0. It selects the success or failure page and score
    /// label, and it is passed to ContinueFromResult.
    /// </summary>
    private bool mPass;
    /// <summary>
    /// Count-up rate in points per second, always set to half the target, so the count takes about
    /// two seconds whatever the score.
    /// </summary>
    int Speed = 0;
    private int accuracy = 0;
    private int levelId;
    private bool m_StepAvatar;

    public GameObject successPage;
    public LevelFailedPage failedPage;
    /// <summary>
    /// Set by SetGift. Once set, Start no longer resets mPass to false and no longer schedules the
    /// error-continue button.
    /// </summary>
    private bool m_HasSettedContent;
    private Coroutine m_ErrorCoroutine;
    private bool isAdd = true;

    /// <summary>
    /// Write-only. SetGift hands it to the failure page and then clears it, so it affects only one
    /// failure display.
    /// </summary>
    public bool stepAvatar
    {
        set { m_StepAvatar = value; }
    }

    protected override void Awake()
    {
        base.Awake();
        goodsItemPrefab.SetActive(false);
        // Uses = rather than +=, so any click handler already on these buttons is replaced.
        UIEventListener.Get(ErrorContinueBtn.gameObject).onClick = ErrorContinuex;
        UIEventListener.Get(ContinueBtn.gameObject).onClick = Continuex;

        // Both share buttons are optional references and are shown only when sharing is open. They
        // route to BtnList, which switches on GameObject names, so those objects must stay named
        // ShareBtn and FailedShareBtn.
        if (ShareBtn != null)
        {
            if(ShareProxy.IsOpen())
            {
                Utility.Show(ShareBtn.gameObject,true);
                UIEventListener.Get(ShareBtn.gameObject).onClick = BtnList;
            }
            else
            {
                Utility.Hide(ShareBtn.gameObject);
            }
        }
		if (FailedShareBtn != null)
        {
            if(ShareProxy.IsOpen())
            {
                Utility.Show(FailedShareBtn.gameObject,true);
                UIEventListener.Get(FailedShareBtn.gameObject).onClick = BtnList;
            }
            else
            {
                Utility.Hide(FailedShareBtn.gameObject);
            }
        }
		
		

        // BtnList matches this object by its name, btndata.
        UIEventListener.Get(btndata).onClick = BtnList;
        ContinueBtn.isEnabled = true;

        // These are static, so they point at whichever result panel ran Awake most recently.
        LevelFailedPage.Action_Continue = Continuex;
        LevelFailedPage.Action_Again = Againx;

        // Neither page is visible until SetGift picks one.
        successPage.gameObject.SetActive(false);
        failedPage.gameObject.SetActive(false);

        ErrorContinueBtn.gameObject.SetActive(false);
    }

    void Start()
    {

        if (!m_HasSettedContent)
        {
            mPass = false;
        }
        ContinueBtn.isEnabled = true;

        if (endNoti != null)
        {
            btndata.SetActive(true);
            listdata.SetActive(false);
            // The score and gift are processed once, because of the break. accuracy is taken
            // from the local player's entry, wherever it is in the list.
            if (endNoti.stMatchEndInfo.arrBalanceResult != null)
            {
                foreach (var gometry in endNoti.stMatchEndInfo.arrBalanceResult) 
                {
                    foreach (var result in endNoti.stMatchEndInfo.arrBalanceResult)
                    {
                        if (result.nRoleID == SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID)
                        {
                            accuracy = result.nAccuracy;
                        }
                    }
                    // The score comes from PlayerListProxy, not from the notification, and Speed
                    // is half of it, as in StartScore.
                    EndValue = (uint)Singleton<PlayerListProxy>.instance.score;
                    Speed = (int)EndValue / 2;
                    SetGift(Singleton<PlayerListProxy>.instance.curLevelId,Singleton<PlayerListProxy>.instance.start,
                        Singleton<PlayerListProxy>.instance.succse, Singleton<PlayerListProxy>.instance.gift, 
                        Singleton<PlayerListProxy>.instance.score);
                    break;
                }
            }
        }
        else
        {
            // With no end notification, the list view is shown. Unless SetGift has already run,
            // the error-continue button appears after 2 seconds.
            btndata.SetActive(false);
            listdata.SetActive(true);
            if (!m_HasSettedContent)
            {
                // The handle is kept so that a later SetGift call can stop this coroutine before
                // the button appears.
                m_ErrorCoroutine = StartCoroutine(ShowErrorContinue(2));
            }
        }
        // mPass is reset to false at the top of Start unless SetGift already ran, so this branch
        // runs only if SetGift set it.
        if (mPass)
        {
            StartCoroutine(SetTime());
        }
    }

    protected override void OnEnable()
    {
        // Runs each time the panel is enabled, undoing any lock that was left on the continue
        // button.
        ContinueBtn.isEnabled = true;
    }


    void InitData(UIData<RALSAVO.GASMatchEndNoti> data)
    {
        // Must run before Start for the notification branch to be taken; otherwise Start takes the
        // fallback path.
        endNoti = data.data;
    }

    IEnumerator ShowErrorContinue(float delay)
    {
        // The button appears after the delay, then stays disabled for 2 more seconds. With delay 2
        // it becomes clickable at 4 seconds.
        yield return new WaitForSeconds(delay);
        ErrorContinueBtn.gameObject.SetActive(true);
        ErrorContinueBtn.isEnabled = false;
        yield return new WaitForSeconds(2);
        ErrorContinueBtn.isEnabled = true;
    }

    IEnumerator SetTime()
    {
        // Relabels the continue button from the string table and locks it for 3 seconds. Start
        // uses this only after a pass.
        ContinueBtn.transform.Find("Label").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("ContinueTo");
        ContinueBtn.isEnabled = false;
        yield return new WaitForSeconds(3);
        ContinueBtn.isEnabled = true;
    }

    void Update()
    {

        if (isStart)
        {
            if (isAdd == true)
            {
                // The per-frame step is a whole number of points, at least one. At 500 per second
                // and 60 fps, each frame adds about 8.
                StartValue += Convert.ToUInt32(Mathf.Max(1f, Speed * Time.deltaTime));
                if (StartValue >= EndValue)
                {
                    isStart = false;
                }
            }
            else
            {
                // Counts down at Speed points per second until StartValue drops below EndValue.
                StartValue -= Convert.ToUInt32(Speed * Time.deltaTime);
                if (StartValue < EndValue)
                {
                    isStart = false;
                }
            }

            SetScore(StartValue);
        }
    }

    /// <summary>
    /// Handles to one cloned reward cell. CreatGoods fills Item, Bg, Icon and num; name stays
    /// unassigned.
    /// </summary>
    public class Goods
    {
        public GameObject Item;
        public UISprite Bg;
        public UILabel name;
        public GameObject Icon;
        public UILabel num;
    }

    Goods CreatGoods()
    {
        Goods i = new Goods();
        // The clone goes under the prefab's own parent. Awake deactivated the prefab, so callers
        // must activate each clone.
        i.Item = NGUITools.AddChild(goodsItemPrefab.transform.parent.gameObject, goodsItemPrefab);
        i.Bg = i.Item.transform.Find("Sprite").GetComponent<UISprite>();
        i.Icon = i.Item.transform.Find("icon").gameObject;
        i.num = i.Item.transform.Find("Label").GetComponent<UILabel>();
        return i;
    }

    public void StartScore()
    {
        // A nonzero EndValue, from SetSuccseInfo or Start, wins over EndValueTo.
        if (EndValue == 0)
        {
            EndValue = EndValueTo;
        }

        // A target of 300 gives Speed 150, so the count takes about 2 seconds.
        Speed = (int)EndValue / 2;

        isStart = true;
        // The label depends on mPass, so this must run after mPass is settled; SetGift calls it
        // last for that reason.
        if (mPass)
        {
            m_ScoreLabel = transform.FindChild("success/score/value").GetComponent<UILabel>();
        }
        else
        {
            m_ScoreLabel = transform.FindChild("fail/score/value").GetComponent<UILabel>();
        }

        if (star > 0)
        {
            StartCoroutine(PlayStart());
        }
    }

    IEnumerator PlayStart()
    {
        if (star <= 0)
        {
            yield break;
        }

        // Expects children named 1, 2 and 3 under StartRoot, each with a star child. Every slot is
        // shown 0.2 seconds apart and filled only when star is at least its index: star 2 fills
        // slots 1 and 2 and leaves slot 3 empty.
        for (int i = 1; i <= 3; i++)
        {
            var starObj = StartRoot.transform.FindChild(i.ToString());
            if (starObj == null)
            {
                continue;
            }

            var starValue = starObj.transform.FindChild("star");
            if (starValue == null)
            {
                continue;
            }

            starObj.gameObject.SetActive(true);
            starValue.gameObject.SetActive(star >= i);
            yield return new WaitForSeconds(0.2f);
        }
    }

    public void SetSuccseInfo(int _EndValue)
    {
        // Speed changes even when the value is 0 and EndValue is kept; StartScore recomputes Speed
        // anyway.
        Speed = _EndValue / 2;
        if (_EndValue != 0)
        {
            EndValue = Convert.ToUInt32(_EndValue);
        }
    }

    public void SetScore(int score)
    {
        // Only sets the fallback target; the running count is unaffected.
        EndValueTo = (uint)score;
    }

    public void SetGift(int level, int start, int succse, List<RALSAVO.ItemBase> gift, int score)
    {
        // Marks the content as set and cancels the pending error-continue button, whether Start
        // ran first or not.
        m_HasSettedContent = true;
        ErrorContinueBtn.gameObject.SetActive(false);
        if (m_ErrorCoroutine != null)
        {
            StopCoroutine(m_ErrorCoroutine);
        }
        // A zero or negative score leaves the fallback target untouched.
        if (score > 0)
        {
            EndValueTo = (uint)score;
        }

        m_giftlist = gift;
        levelId = level;
        star = start;
        uint num = 0;
        uint exp = 0;
        // gift must not be null here, because foreach would throw; only SetGoodsInfo handles a
        // null list.
        foreach (RALSAVO.ItemBase item in gift)
        {
            // Item 184 goes to slot 1 of both the listdata and btndata views. The collider and
            // ItemTipsBridge are added only when the bridge is missing, so a repeat call only
            // updates the ID, count and texture.
            if (item.nItemID == 184)
            {
                num = item.nQuantity;
                ItemData itemData = Singleton<ItemReader>.instance.GetItem(184);
                if (itemData == null)
                {
                    // num is already recorded, so the quantity still reaches SetReward even when
                    // the item data is missing.
                    continue;
                }

                GameObject iconOb1 = btnlist.transform.Find("listdata/icon1").gameObject;
                string icon1 = StoreProxy.GetItemIconPath(itemData);
                if (iconOb1.GetComponent<ItemTipsBridge>() == null)
                {
                    iconOb1.AddComponent<BoxCollider>().size = new Vector3(iconOb1.GetComponent<UITexture>().width,
                        iconOb1.GetComponent<UITexture>().height, 1);
                    iconOb1.AddComponent<ItemTipsBridge>();
                    btnlist.transform.Find("listdata/icon1").GetComponent<ItemTipsBridge>().m_RegardObject = iconOb1;
                }
                UserData.Get(btnlist.transform.Find("listdata/icon1").GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(item.nItemID);
                btnlist.transform.Find("listdata/num1").GetComponent<UILabel>().text = item.nQuantity.ToString();
                NGUIUtil.SetUITexturePath(iconOb1.GetComponent<UITexture>(), icon1);

                GameObject iconOb2 = btnlist.transform.Find("btndata/icon1").gameObject;
                string icon2 = StoreProxy.GetItemIconPath(itemData);
                if (iconOb2.GetComponent<ItemTipsBridge>() == null)
                {
                    iconOb2.AddComponent<BoxCollider>().size = new Vector3(iconOb2.GetComponent<UITexture>().width,
                        iconOb2.GetComponent<UITexture>().height, 1);
                    iconOb2.AddComponent<ItemTipsBridge>();
                    btnlist.transform.Find("btndata/icon1").GetComponent<ItemTipsBridge>().m_RegardObject = iconOb2;
                }
                UserData.Get(btnlist.transform.Find("btndata/icon1").GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(item.nItemID);
                btnlist.transform.Find("btndata/num1").GetComponent<UILabel>().text = item.nQuantity.ToString();
                NGUIUtil.SetUITexturePath(iconOb2.GetComponent<UITexture>(), icon2);
            }

            // Item 183 fills slot 2 of both views in the same way.
            if (item.nItemID == 183)
            {
                exp = item.nQuantity;
                ItemData itemData = Singleton<ItemReader>.instance.GetItem(183);
                if (itemData == null)
                {
                    continue;
                }

                GameObject iconOb1 = btnlist.transform.Find("listdata/icon2").gameObject;
                string icon1 = StoreProxy.GetItemIconPath(itemData);
                if (iconOb1.GetComponent<ItemTipsBridge>() == null)
                {
                    iconOb1.AddComponent<BoxCollider>().size = new Vector3(iconOb1.GetComponent<UITexture>().width,
                        iconOb1.GetComponent<UITexture>().height, 1);
                    iconOb1.AddComponent<ItemTipsBridge>();
                    btnlist.transform.Find("listdata/icon2").GetComponent<ItemTipsBridge>().m_RegardObject = iconOb1;
                }
                UserData.Get(btnlist.transform.Find("listdata/icon2").GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(item.nItemID);
                btnlist.transform.Find("listdata/num2").GetComponent<UILabel>().text = item.nQuantity.ToString();
                NGUIUtil.SetUITexturePath(iconOb1.GetComponent<UITexture>(), icon1);

                GameObject iconOb2 = btnlist.transform.Find("btndata/icon2").gameObject;
                string icon2 = StoreProxy.GetItemIconPath(itemData);
                if (iconOb2.GetComponent<ItemTipsBridge>() == null)
                {
                    iconOb2.AddComponent<BoxCollider>().size = new Vector3(iconOb2.GetComponent<UITexture>().width,
                        iconOb2.GetComponent<UITexture>().height, 1);
                    iconOb2.AddComponent<ItemTipsBridge>();
                    btnlist.transform.Find("btndata/icon2").GetComponent<ItemTipsBridge>().m_RegardObject = iconOb2;
                }
                UserData.Get(btnlist.transform.Find("btndata/icon2").GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(item.nItemID);
                btnlist.transform.Find("btndata/num2").GetComponent<UILabel>().text = item.nQuantity.ToString();
                NGUIUtil.SetUITexturePath(iconOb2.GetComponent<UITexture>(), icon2);
            }
        }
        // num and exp are passed as gold and experience. SetReward rewrites the same four count
        // labels, blanking all of them when both are 0.
        SetReward(num, exp);

        // A succse value of 0 means passed; any other value shows the failure page.
        mPass = (succse == 0);

        successPage.gameObject.SetActive(mPass);
        failedPage.gameObject.SetActive(!mPass);
        if (!mPass)
        {
            // accuracy is divided as an integer, so 9876 becomes 98. It is filled by Start's loop
            // just before Start calls this method; from other callers it holds the last value
            // Start stored, or 0.
            failedPage.InitFaile(levelId, accuracy / 100, m_StepAvatar);
            m_StepAvatar = false;
        }
        SingletonBehaviour<AudioManager>.instance.Play(mPass ? "effect/fraction" : "effect/loser");

        // Called last, so the score label matches the page chosen from mPass above.
        StartScore();
    }

    public void SetReward(uint gold, uint experience)
    {
        // If only one of the two values is 0, that 0 is written out rather than blanked.
        if (gold == 0 && experience == 0)
        {
            btnlist.transform.Find("btndata/num1").GetComponent<UILabel>().text = string.Empty;
            btnlist.transform.Find("listdata/num1").GetComponent<UILabel>().text = string.Empty;
            btnlist.transform.Find("btndata/num2").GetComponent<UILabel>().text = string.Empty;
            btnlist.transform.Find("listdata/num2").GetComponent<UILabel>().text = string.Empty;
        }
        else
        {
            btnlist.transform.Find("listdata/num1").GetComponent<UILabel>().text = gold.ToString();
            btnlist.transform.Find("listdata/num2").GetComponent<UILabel>().text = experience.ToString();

            btnlist.transform.Find("btndata/num1").GetComponent<UILabel>().text = gold.ToString();
            btnlist.transform.Find("btndata/num2").GetComponent<UILabel>().text = experience.ToString();
        }
        SetGoodsShow();
    }

    public void SetViewShow()
    {
        btnlist.gameObject.SetActive(true);
        ContinueBtn.transform.Find("Label").gameObject.SetActive(true);
    }

    public void SetGoodsShow()
    {
        SetGoodsInfo();
    }

    public void SetGoodsInfo()
    {
        // With no gift list, the score count still starts and four empty, visible cells are
        // created as placeholders.
        if (m_giftlist == null)
        {
            if (Debug.isDebugBuild)
            {
                Debug.LogError("获得物品为空！");
            }
            if (EndValue >= 0)
            {
                StartScore();
            }
            for (int i = 0; i < 4; i++)
            {
                Goods goods = CreatGoods();
                goods.num.text = "";
                goods.Item.SetActive(true);

            }
        }
        else
        {
            foreach (RALSAVO.ItemBase item in m_giftlist)
            {
                // These two items already sit in the fixed slots filled by SetGift.
                if (item.nItemID == 183 || item.nItemID == 184)
                {
                    continue;
                }
                Goods goods = CreatGoods();
                goods.Item.SetActive(true);
                ItemData itemData = Singleton<ItemReader>.instance.GetItem(Convert.ToUInt32(item.nItemID));
                // The cell is already created and active, so missing item data leaves an empty
                // visible cell.
                if (itemData == null)
                {
                    continue;
                }

                string icon1 = StoreProxy.GetItemIconPath(itemData);
                if (goods.Icon.GetComponent<ItemTipsBridge>() == null)
                {
                    goods.Icon.AddComponent<BoxCollider>().size = new Vector3(goods.Icon.GetComponent<UITexture>().width,
                        goods.Icon.GetComponent<UITexture>().height, 1);
                    // Only these generated cells set m_AvatarView on their tip bridge.
                    goods.Icon.AddComponent<ItemTipsBridge>().m_AvatarView = true;
                    goods.Icon.GetComponent<ItemTipsBridge>().m_RegardObject = goods.Icon;
                }
                UserData.Get(goods.Icon.GetComponent<ItemTipsBridge>().gameObject).obj = Convert.ToUInt32(item.nItemID);
                goods.num.text = ("x" + ItemProxy.GetItemQuantityDesc((uint)item.nItemID, (int)item.nQuantity));
                NGUIUtil.SetUITexturePath(goods.Icon.GetComponent<UITexture>(), icon1);
            }
        }
        // Reveals the reward list and the continue button label once all cells exist.
        SetViewShow();
    }

    public void SetScore(uint scroe)
    {
        // Clamps the shown value to the target. Reaching it queues the level hint after 0.5
        // seconds, and the unlock hint too when HintProxy allows it. The coroutines run on
        // CoroutineProvider, so they do not depend on this panel.
        if (scroe >= EndValue)
        {
            scroe = EndValue;
            if (Singleton<HintProxy>.instance.CanShowNotice)
            {
                SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<HintProxy>.instance.TriggerShow(NoticType.ShowUnLockPanel, 0.5f));
            }
			SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<HintProxy>.instance.TriggerShow(NoticType.ShowLevelPanel, 0.5f));
        }
        m_ScoreLabel.text = scroe.ToString();
    }

    void ErrorContinuex(GameObject go)
    {
        // Closes the panel and reports the mission as not passed.
        Close();
        SingletonMonoBehaviour<MissionCreator>.instance.OnMissionPass(false);
    }

    void Continuex(GameObject go)
    {
        Close();
        // Passes the result from SetGift, or false when no content was set, with 0 as the second
        // argument.
        Singleton<MissionProxy>.instance.ContinueFromResult(mPass, 0);
    }


    void Againx(GameObject go)
    {
        Close();
        // Outside the world map, waits for the state to become WorldMap before requesting the
        // level again. Both paths run on CoroutineProvider because this panel has just been
        // closed.
        if (SingletonBehaviour<GameManager>.instance.state != GameState.WorldMap)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(AgainCoroutine());
        }
        else
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<MissionProxy>.instance.Req_ReceiveTask(levelId));
        }
    }

    IEnumerator AgainCoroutine()
    {
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(SingletonBehaviour<GameManager>.instance.WaitForSetState(GameState.WorldMap));
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<MissionProxy>.instance.Req_ReceiveTask(levelId));
    }

    void ShareFail(GameObject go)
    {
        // The stage number and level name default to 0 and empty when MissionReader has no such
        // level.
        int num = 0;
        string name = string.Empty;
        MissionReader.Level level = Singleton<MissionReader>.instance.GetLevel(levelId);
        if (level != null)
        {
            num = level.stage;
            name = level.name;
        }
        string message = Singleton<StringTableReader>.instance.GetItem("sharecontent_mission_win",num,name);
        ShareProxy.ShowScreenshotView(SingletonMonoBehaviour<RoleManager>.instance.RoleGender, SingletonMonoBehaviour<RoleManager>.instance.RoleAvatars,
            message);
        // For these two level IDs, sharing also sets the listed guide stage.
        if (levelId == 10100001)
        {
            SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(RALSAVO.GuideStage._11502, true);
        }
        else if (levelId == 10100002)
        {
            SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(RALSAVO.GuideStage._12702, true);
        }
    }

    void BtnList(GameObject go)
    {
        // Dispatches on the clicked object's name; any other name does nothing.
        switch (go.name)
        {
            case "ShareBtn":
            {
                    int num = 0;
                    string name = string.Empty;
                    MissionReader.Level level = Singleton<MissionReader>.instance.GetLevel(levelId);
                    if (level != null)
                    {
                        num = level.stage;
                        name = level.name;
                    }
                    string message = Singleton<StringTableReader>.instance.GetItem("sharecontent_mission_win",num,name);
                    ShareProxy.ShowScreenshotView(SingletonMonoBehaviour<RoleManager>.instance.RoleGender,
                        SingletonMonoBehaviour<RoleManager>.instance.RoleAvatars, message);
            // Only the win-share case sets guide points; the lose-share case below does not.
            if (levelId == 10100001)
            {
                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(RALSAVO.GuideStage._11502, true);
            }
            else if (levelId == 10100002)
            {
                SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(RALSAVO.GuideStage._12702, true);
            }
                }
                break;
			case "FailedShareBtn":
            {
                    int num = 0;
                    string name = string.Empty;
                    MissionReader.Level level = Singleton<MissionReader>.instance.GetLevel(levelId);
                    if (level != null)
                    {
                        num = level.stage;
                        name = level.name;
                    }
                    string message = Singleton<StringTableReader>.instance.GetItem("sharecontent_mission_lose",num,name);
                    ShareProxy.ShowScreenshotView(SingletonMonoBehaviour<RoleManager>.instance.RoleGender,
                       SingletonMonoBehaviour<RoleManager>.instance.RoleAvatars, message);
                }
                break;
            case "btndata":
                {
                    // Hands the same end notification to the settlement panel and hides this panel
                    // rather than closing it.
                    SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SettlementPanel, new UIData<RALSAVO.GASMatchEndNoti>(endNoti));
                    Utility.Hide(gameObject);
                }
                break;
        }
    }
}
