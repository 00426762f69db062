/// <summary>
/// Waiting panel for a ThanDance match. Enabling it marks ThanDance as the type to restore, and
/// Update times it out at 30 seconds with a failure message. Close first sends a match-cancel
/// request and clears the restore type on success before closing.
/// </summary>
public class ThanDanceMatchingPanel : BaseDialogPanel {
    public TimeLabel CountDownLabel;
    private bool timeOutClose;
    public ThanDanceMatchingPanel() {
    }
    private void Start() {
    }
    protected override void OnEnable() {
        SingletonMonoBehaviour<AmusementCenterManager>.instance.SetRestore(AmusementCenterManager.AmusementType.ThanDance);
        timeOutClose = false;
    }
    public override void Close() {
        base.StartCoroutine(CancleNet());
    }
    private void Update() {
        // timeOutClose keeps the timeout from firing again on later frames while the cancel
        // request is pending.
        if (this.CountDownLabel.Time >= 30f && !timeOutClose) {
            Close();
            timeOutClose = true;
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("ThanDanceFail"));
        }
    }
    private System.Collections.IEnumerator CancleNet() {
        RALSAVO.SGSFeteMatchCancelReq req = new RALSAVO.SGSFeteMatchCancelReq();
        WaitForResp<RALSAVO.SGSFeteMatchCancelReq, RALSAVO.SGSFeteMatchCancelResp> net = new WaitForResp<RALSAVO.SGSFeteMatchCancelReq, RALSAVO.SGSFeteMatchCancelResp>(req, true);
        yield return base.StartCoroutine(net);
        if (!net.error.HasValue) {
            SingletonMonoBehaviour<AmusementCenterManager>.instance.SetRestore(AmusementCenterManager.AmusementType.None);
        }
        // The panel closes even when the cancel request fails.
        base.Close();
    }
}
