/*
 * Provides the overlay controls for a wedding cutscene run by the current WeddingCGControl mode.
 * The buttons skip the cutscene after confirmation, toggle the send-barrage panel, toggle the
 * quick-barrage box and take a photo. Start fills the quick-barrage list from FriendManager
 * messages. It grays the skip button during live play and the barrage buttons during playback.
 */
using UnityEngine;

public class WeddingPanel : BasePanel
{
    private WeddingCGControl control;
    
    public UIButton SkipBtn;
    public UIButton BarrageBtn;
    public UIButton QuickBarrageBtn;
    public UIButton CutScreenBtn;
    public GameObject QuickBarrageBox;
    public SelectList QuickBarrageList;
    
    protected override void Awake()
    {
        base.Awake();
        // Taken as WeddingCGControl from the active mode; any other mode gives null.
        control = SingletonMonoBehaviour<GamePlayManager>.instance.modeControl as WeddingCGControl;

        EventDelegate.Add(SkipBtn.onClick, SkipCGBtnHandler);
        EventDelegate.Add(BarrageBtn.onClick, OpenSendBarrageHandler);
        EventDelegate.Add(QuickBarrageBtn.onClick, OpenQuickBarrageBox);
        EventDelegate.Add(CutScreenBtn.onClick, TakePhotoHandler);

        QuickBarrageList.OnItemRender += QuickBarrageListRenderHandler;
        EventDelegate.Add(QuickBarrageList.OnItemClick, OnQuickBarrageListClickHandler);
    }

    void TakePhotoHandler()
    {
        control.TakePhoto();
    }

    void OnQuickBarrageListClickHandler()
    {
        RALSAVO.GASBarrageReq req = new RALSAVO.GASBarrageReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.stBarrageInfo = new RALSAVO.BarrageInfo();
        // Message ids start at 1, so list index 0 sends id 1, matching the loop in Start that adds
        // message 1 first.
        req.stBarrageInfo.nID = QuickBarrageList.SelectedIndex + 1;
        // The player's wedding barrage color is sent as a packed integer.
        req.stBarrageInfo.nColor = NGUIMath.ColorToInt(SingletonMonoBehaviour<FriendManager>.instance.WeddingBarrageColor);
        new WaitForResp<RALSAVO.GASBarrageReq, RALSAVO.GASBarrageResp>(req);
    }

    void QuickBarrageListRenderHandler(GameObject go, object obj)
    {
        UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "Label");
        label.text = obj.ToString();
    }

    void OpenQuickBarrageBox()
    {
        // Toggles the quick-barrage box on each click.
        if (NGUITools.GetActive(QuickBarrageBox))
        {
            Utility.Hide(QuickBarrageBox);
        }
        else
        {
            Utility.Show(QuickBarrageBox);
        }
    }

    void OpenSendBarrageHandler()
    {
        // Toggles the send-barrage panel: an active panel is destroyed, otherwise one is added
        // asynchronously.
        if (SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.SendBarragePanel))
        {
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.SendBarragePanel);
        }
        else
        {
            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SendBarragePanel);
        }
    }

    void SkipCGBtnHandler()
    {
        if (control != null)
        {
            Singleton<MessageBoxManager>.instance.ShowConfirmBox("确定跳过动画吗？", (result) =>
            {
                if (result == MessageBoxManager.Result.YES)
                {
                    control.SkipCG();
                }
            });
        }
    }

    void Start()
    {
        // Loads messages 1 through 49 and stops at the first empty one, so list positions stay
        // aligned with message ids.
        for (int i = 1; i < 50; ++i)
        {
            var str = SingletonMonoBehaviour<FriendManager>.instance.GetQuickBarrageMessage(i);
            if (!string.IsNullOrEmpty(str))
            {
                QuickBarrageList.AddItem(str);
            }
            else
            {
                break;
            }
        }

        // During playback only skipping stays ungrayed; in a live wedding skipping is grayed and
        // the barrage buttons are not.
        if (control.IsPlayBack)
        {
            UIGrayWidget.Get(SkipBtn.gameObject).Gray = false;
            UIGrayWidget.Get(BarrageBtn.gameObject).Gray = true;
            UIGrayWidget.Get(QuickBarrageBtn.gameObject).Gray = true;
        }
        else
        {
            UIGrayWidget.Get(SkipBtn.gameObject).Gray = true;
            UIGrayWidget.Get(BarrageBtn.gameObject).Gray = false;
            UIGrayWidget.Get(QuickBarrageBtn.gameObject).Gray = false;
        }
    }

	void Update()
    {
	}
}
