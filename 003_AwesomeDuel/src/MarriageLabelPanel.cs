/*
 * Dialog for writing a new lover-type fate slip or editing an existing one. Start finds the
 * widgets and picks a random LOVER_LOT template, then waiteInit fills the text after a short
 * real-time wait. An existing slip (info) locks and grays the level toggles and shows a cost of 0.
 * A new slip formats the template with the player's nickname. Toggle changes set level 1–3, swap
 * the background and update the cost label. sendLabel checks the text length against FateManager's
 * bounds, then either sends a new slip through FateProxy or edits the old one through FateManager;
 * both success callbacks show a message and close.
 */
using UnityEngine;
using System.Collections;


public class MarriageLabelPanel : BaseDialogPanel
{

    /// <summary>
    /// Added to this object at runtime by Start when it is absent.
    /// </summary>
    FateProxy fateProxy;
    public UIToggleGroup uiToggleGroup;
    public UIInput infoTxt;
    /// <summary>
    /// 1-based slip level, kept as the toggle's SelecedIndex + 1.
    /// </summary>
    private int level = 1;
    public UILabel moneyTxt;
    private LabelTable.TContentInfo contentInfo;


    public UISprite icon_s;
    public UISprite icon_m;
    /// <summary>
    /// Slip being edited; null means a new slip is written.
    /// </summary>
    private RALSAVO.TLInfo info;

    void Start()
    {
        if (fateProxy == null)
        {
            fateProxy = gameObject.AddComponent<FateProxy>();
        }
        // These lookups overwrite whatever was assigned in the inspector, so the child paths under
        // root must exist.
        uiToggleGroup = transform.Find("root/cbGrid").gameObject.GetComponent<UIToggleGroup>();
        infoTxt = transform.Find("root/infoTxt").gameObject.GetComponent<UIInput>();
        icon_s = transform.Find("root/icon_s").gameObject.GetComponent<UISprite>();
        icon_m = transform.Find("root/icon_m").gameObject.GetComponent<UISprite>();
        moneyTxt = transform.Find("root/money").gameObject.GetComponent<UILabel>();
        contentInfo = Singleton<LabelTable>.instance.getRandomInfoByType((int)RALSAVO.MLotType.LOVER_LOT);
        StartCoroutine(waiteInit());
    }

    IEnumerator waiteInit()
    {
        // info is read only after this 0.1 s real-time wait, so a slip stored by InitData before
        // then selects the edit path.
        yield return new WaitForRealSecends(0.1f);
        if (info != null)
        {
            // The slip's level is 1-based and the toggle index is 0-based: level 2 selects index
            // 1.
            uiToggleGroup.SelecedIndex = (int)info.level - 1;
            UIGrayWidget.Get(uiToggleGroup.gameObject).Gray = true;
            // The empty argument fills any {0} placeholder in the stored content with nothing.
            infoTxt.value = string.Format(info.content, string.Empty);
            initMoney(true);
        }
        else
        {
            // Template id 2 takes a second argument: RoleGender 1 picks the "fire_girl" string
            // entry, any other value picks "fire_boy".
            if (contentInfo.id == 2)
            {
                infoTxt.value = string.Format(contentInfo.info, SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick,
                    SingletonMonoBehaviour<RoleManager>.instance.RoleGender == 1 ? Singleton<StringTableReader>.instance.GetItem("fire_girl") : Singleton<StringTableReader>.instance.GetItem("fire_boy"));
            }
            else
            {
                infoTxt.value = string.Format(contentInfo.info, SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick);
            }
            initMoney();
        }
    }



    /// <summary>
    /// Passing true, as edit mode does, always shows "0". Otherwise level 1 shows "0", level 2
    /// shows featherConsume and level 3 shows ivoryConsume.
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

    /// <summary>
    /// Hides both icons, then shows icon_s, so icon_s ends visible and icon_m hidden.
    /// </summary>
    void showIcon(bool b = true)
    {
        Utility.Hide(icon_s.gameObject);
        Utility.Hide(icon_m.gameObject);
        Utility.Show(icon_s.gameObject);
    }

    void Update()
    {

    }

    /// <summary>
    /// Hides bg_1 through bg_3 so that changeBgByType can show exactly one.
    /// </summary>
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

    private void InitData(UIData<RALSAVO.TLInfo> _info)
    {
        info = _info.data;
    }




    /// <summary>
    /// Text length comes from FateManager.getTextLength; anything below MIN_FONTSIZE or above
    /// MAX_FONTSIZE shows a message and sends nothing.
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
            // A new lover slip is sent with target id 0 and the current level.
            fateProxy.sendLabel(sendTxt, (uint)level, (uint)RALSAVO.MLotType.LOVER_LOT, 0, sendLabelBackHandler);

        }
        else
        {
            // An edit sends only the slip id and the new text; the level is not sent again.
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
    /// Example: SelecedIndex 2 gives level 3, which shows bg_3 and ivoryConsume as the cost.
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
