/*
 * Wires the buttons of a help menu. Three buttons start guided plays for an action, two open
 * contact options, two show rule texts from string keys, and one has no action. The contact
 * buttons prefer the platform's GM panel when the SDK has one. The phone button is shown only in
 * Chinese, and the grid is laid out at the end of Start.
 */
using UnityEngine;
using RALSAVO;

public class WeiliSchoolPanel : BaseDialogPanel
{
    public UIGrid gridRoot;
    public UIButton OSUBtn;
    public UIButton TaikoBtn;
    public UIButton AUBtn;
    public UIButton LWBtn;
    public UIButton QQBtn;
    public UIButton PhoneBtn;
    public UIButton FAQBtn;
    public UIButton GameGMBtn;
    private void Start()
    {
        EventDelegate.Add(OSUBtn.onClick, () =>
        {
            Singleton<NoticProxy>.instance.GuidePlay(RALSAVO.PlayerActionDef.PlayerActionDef_O2, false, null);
        });

        EventDelegate.Add(TaikoBtn.onClick, () =>
        {
            // The second argument is true only while the role lacks the GameDataFlag_TaikoPlayed
            // flag; the AU button does the same with its own flag.
            Singleton<NoticProxy>.instance.GuidePlay(RALSAVO.PlayerActionDef.PlayerActionDef_Taiko,
                !SingletonMonoBehaviour<RoleManager>.instance.HasDataFlag(GameDataFlag.GameDataFlag_TaikoPlayed), null);
        });

        EventDelegate.Add(AUBtn.onClick, () =>
        {
            Singleton<NoticProxy>.instance.GuidePlay(RALSAVO.PlayerActionDef.PlayerActionDef_AU,
                !SingletonMonoBehaviour<RoleManager>.instance.HasDataFlag(GameDataFlag.GameDataFlag_AudioExist), null);
        });

        EventDelegate.Add(LWBtn.onClick, () =>
        {
        });

        EventDelegate.Add(QQBtn.onClick, () =>
        {
            // Contact order: the platform GM panel first, then the VIP customer panel for SVip
            // roles, and otherwise a message box with the number from the string table.
            if (SDKManager.HasGM())
            {
                SingletonMonoBehaviour<SDKManager>.instance.ShowPlatformGMPanel();
            }
            else if (SingletonMonoBehaviour<RoleManager>.instance.isSVip)
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.VIPCustomerPanel);
            }
            else
            {
                var qqNum = Singleton<StringTableReader>.instance.GetItem("GM_QQ");
                Singleton<MessageBoxManager>.instance.ShowOKMessageBox("客服QQ:" + qqNum, "打开QQ", result =>
                {
                    if (result == MessageBoxManager.Result.YES)
                    {
                        // callQQ runs only when the box returns YES.
                        SingletonMonoBehaviour<SDKManager>.instance.callQQ(qqNum);
                    }
                });
            }
        });

        EventDelegate.Add(PhoneBtn.onClick, () =>
        {
            // The number is read before the GM check, even though only the message-box branch uses
            // it.
            var number = Singleton<StringTableReader>.instance.GetItem("GM_Phone");
            if (SDKManager.HasGM())
            {
                SingletonMonoBehaviour<SDKManager>.instance.ShowPlatformGMPanel();
            }
            else
            {
                Singleton<MessageBoxManager>.instance.ShowOKMessageBox("客服电话:" + number, "拨打电话", result =>
                {
                    if (result == MessageBoxManager.Result.YES)
                    {
                        SingletonMonoBehaviour<SDKManager>.instance.callPhone(number);
                    }
                });
            }
        });

        EventDelegate.Add(FAQBtn.onClick, () =>
        {
            Singleton<SystemProxy>.instance.ShowCommonRule("FAQ_desc");
        });

        EventDelegate.Add(GameGMBtn.onClick, () =>
        {
            Singleton<SystemProxy>.instance.ShowCommonRule("game_intro_desc");
        });

        PhoneBtn.gameObject.SetActive(SingletonBehaviour<LanguageManager>.instance.Language == LanguageEnum.Chinese);

        // Runs after the phone button's visibility has been set.
        gridRoot.Reposition();
    }

    void Update()
    {

    }
}
