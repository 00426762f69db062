/// <summary>
/// A tour point's gate, which the tour map's rows open and the amusement centre reopens after a
/// tour game: its start button asks the server for a game of the tour mode, and once asked the
/// tour is the mode to return to.
/// </summary>
public class TourGatePanel : BaseDialogPanel
{
    public UIButton StartBtn;

    private void Start()
    {
        EventDelegate.Add(StartBtn.onClick, new EventDelegate.Callback(StartBtnClickHandler));
    }

    private void StartBtnClickHandler()
    {
        base.StartCoroutine(StartNet());
    }

    private System.Collections.IEnumerator StartNet()
    {
        RALSAVO.COSFixupApplyReq req = new RALSAVO.COSFixupApplyReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.stFixupApply = new RALSAVO.FixupApply();
        req.stFixupApply.nGameModeFixup = (int)GamePlayMode.Tour;
        req.stFixupApply.nMinPlayerCnt = 1;
        WaitForResp<RALSAVO.COSFixupApplyReq, RALSAVO.COSFixupApplyResp> net = new WaitForResp<RALSAVO.COSFixupApplyReq, RALSAVO.COSFixupApplyResp>(req, true);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            SingletonMonoBehaviour<AmusementCenterManager>.instance.SetRestore(AmusementCenterManager.AmusementType.Tour);
        }
    }
}
