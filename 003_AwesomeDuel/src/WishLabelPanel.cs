/*
 * Dialog for writing or editing a fate slip of type LotType, which is WISH_LOT unless a subclass
 * overrides it, with an optional target player. The choose button opens FateSelectFriendPanel. Its
 * selectBack callback stores the chosen role id and name and refills the template text with the
 * name, and that id is sent with a new slip. Editing an existing slip grays the level toggles and
 * the choose button, and shows the target's name, preferring a friend nickname. Length checks,
 * cost display, background switching and sending work as in the lover slip dialog.
 */
using UnityEngine;
using System.Collections;


public class WishLabelPanel : BaseDialogPanel
{
    FateProxy fateProxy;
    public UIToggleGroup uiToggleGroup;
    public UIInput infoTxt;
    /// <summary>
    /// Target role id for a new slip; it stays 0 until a friend is chosen and is sent as-is.
    /// </summary>
    long id;
    UILabel roleName;
    private int level = 1;
    LabelTable.TContentInfo contentInfo;
    GameObject choseBtn;


    public UISprite icon_s;
    public UISprite icon_m;
    public UILabel moneyTxt;
    private RALSAVO.TLInfo info;
    /// <summary>The slip's type; FriendLabelPanel and BlessingLabelPanel are this panel for theirs.</summary>
    protected virtual RALSAVO.MLotType LotType { get { return RALSAVO.MLotType.WISH_LOT; } }
    void Start()
    {
        if (fateProxy == null)
        {
            fateProxy = gameObject.AddComponent<FateProxy>();
        }
        uiToggleGroup = transform.Find("root/cbGrid").gameObject.GetComponent<UIToggleGroup>();
        infoTxt = transform.Find("root/infoTxt").gameObject.GetComponent<UIInput>();
        roleName = transform.Find("root/roleName").gameObject.GetComponent<UILabel>();
        // The template is picked by LotType, so overriding LotType changes both the template and
        // the type that is sent.
        contentInfo = Singleton<LabelTable>.instance.getRandomInfoByType((int)LotType);
        choseBtn = transform.Find("root/choseBtn").gameObject;
        icon_s = transform.Find("root/icon_s").gameObject.GetComponent<UISprite>();
        icon_m = transform.Find("root/icon_m").gameObject.GetComponent<UISprite>();
        moneyTxt = transform.Find("root/money").gameObject.GetComponent<UILabel>();
        StartCoroutine(waiteInit());
    }

    IEnumerator waiteInit()
    {
        // info is read only after this real-time wait, so a slip stored by InitData before then
        // selects the edit path.
        yield return new WaitForRealSecends(0.1f);
        if (info != null)
        {
            uiToggleGroup.SelecedIndex = (int)info.level - 1;
            UIGrayWidget.Get(uiToggleGroup.gameObject).Gray = true;
            UIGrayWidget.Get(choseBtn).Gray = true;
            infoTxt.value = string.Format(info.content, string.Empty);
            initMoney(true);
            // A targetRID of 0 means the slip has no target, and the name label keeps its prefab
            // text.
            if (info.targetRID != 0)
            {
                StartCoroutine(SetRoleInfo(info.targetRID));
            }
        }
        else
        {
            // Until a friend is chosen, the template's {0} is filled with an empty string;
            // selectBackHandler formats the same template again with the chosen name.
            infoTxt.value = string.Format(contentInfo.info, string.Empty);
            initMoney();
        }
    }

    /// <summary>
    /// Edit mode (b true) and level 1 show "0"; level 2 shows featherConsume and level 3 shows
    /// ivoryConsume.
    /// </summary>
    void initMoney(bool b = false)
    {

        int money = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.Money;
        int gcoin = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GCoin;
        int score = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.Score;
        showIcon();
        if (level == 1 || b)
        {
            moneyTxt.text = "0";
        }
        else if (level == 2)
        {
            if (FateManager.featherConsume > score && FateManager.featherConsume <= money)
            {
                showIcon(false);
            }
            moneyTxt.text = FateManager.featherConsume.ToString();
        }
        else if (level == 3)
        {
            if (FateManager.featherConsume > score && FateManager.featherConsume <= money)
            {
                showIcon(false);
            }
            moneyTxt.text = FateManager.ivoryConsume.ToString();
        }
    }

    void showIcon(bool b = true)
    {
        Utility.Hide(icon_s.gameObject);
        Utility.Hide(icon_m.gameObject);
        Utility.Show(icon_s.gameObject);
    }
    /// <summary>
    /// Shows the friend nickname when FriendManager has a non-empty one, otherwise the role's
    /// public Nick.
    /// </summary>
    IEnumerator SetRoleInfo(long roleId)
    {
        RefData<PlayerPublicInfo> getRole = new RefData<PlayerPublicInfo>();
        yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRolePublicInfo(roleId, getRole));
        var friendNickName = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(getRole.data.RoleID);
        if (string.IsNullOrEmpty(friendNickName))
        {
            roleName.text = getRole.data.Nick;
        }
        else
        {
            roleName.text = friendNickName;
        }

    }

    void InitData(UIData<RALSAVO.TLInfo> _info)
    {
        info = _info.data;
    }

    void Update()
    {

    }

    void initBg()
    {
        for (int i = 1; i <= 3; i++)
        {
            GameObject go = transform.Find("root/bg/bg_" + i).gameObject;
            if (go == null)
                continue;
            Utility.Hide(go);
        }
    }



    /// <summary>
    /// Text outside FateManager's MIN_FONTSIZE–MAX_FONTSIZE length range is rejected with a
    /// message, and nothing is sent.
    /// </summary>
    public void sendLabel()
    {
        var sendTxt = infoTxt.value.ToString();
        var lenth = SingletonMonoBehaviour<FateManager>.instance.getTextLength(sendTxt);
        if (lenth < FateManager.MIN_FONTSIZE)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("fate_not_enough_font"));
            return;
        }

        if (lenth > FateManager.MAX_FONTSIZE)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("fate_enough_font"));
            return;
        }

        if (info == null)
        {
            // New slips carry the level, the type and the chosen target id, which is 0 when no
            // friend was picked.
            fateProxy.sendLabel(sendTxt, (uint)level, (uint)LotType, id, sendLabelBackHandler);
        }
        else
        {
            // An edit sends only the slip id and the new text.
            StartCoroutine(SingletonMonoBehaviour<FateManager>.instance.modifyLabelHandler(info.id, sendTxt, modifyBack));
        }



    }

    void modifyBack()
    {
        Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Label_Send_Suc"));
        Close();
    }

    void sendLabelBackHandler(RALSAVO.RLSTLSendLotResp obj)
    {

        Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Label_Send_Suc"));
        Close();
    }


    /// <summary>
    /// The callback receives the loaded panel's GameObject, which is where the selection callback
    /// is attached.
    /// </summary>
    public void openFateFrindPanelHandler()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.FateSelectFriendPanel, selectFriendHandler);
    }

    public void selectFriendHandler(GameObject go)
    {
        var fateWindow = go.GetComponent<FateSelectFriendPanel>();
        fateWindow.selectBack = selectBackHandler;
    }

    /// <summary>
    /// Rebuilds the text from the template with the chosen name, replacing anything typed so far.
    /// </summary>
    void selectBackHandler(long _id, string name)
    {
        id = _id;
        roleName.text = name;
        infoTxt.value = string.Format(contentInfo.info, name);
    }
    /// <summary>
    /// The group's 0-based index maps to level 1–3; the background and cost label then follow that
    /// level.
    /// </summary>
    public void onChanegType()
    {
        if (uiToggleGroup == null)
        {
            return;
        }
        level = uiToggleGroup.SelecedIndex + 1;
        changeBgByType();
        initMoney();

    }

    void changeBgByType()
    {

        initBg();
        GameObject bg = transform.Find("root/bg/bg_" + level).gameObject;
        if (bg == null)
        {
            return;
        }
        Utility.Show(bg);
    }

    public void exit()
    {
        Close();
    }
}
