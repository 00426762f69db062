/// <summary>
/// Congratulates the player on a new grade: InitData shows that grade's texture and a formatted
/// message, and closing the panel asks HintProxy to show the next hint.
/// </summary>
public class ThanDanceGradeChangePanel : BaseDialogPanel {
    public UITexture GradeTexture;
    public UILabel GradeLabel;
    public ThanDanceGradeChangePanel() {
    }
    private void InitData(UIData<long> data) {
        UISetUITexturePath.Get(GradeTexture.gameObject).SetPath(AmusementCenterManager.GetGradeTexture((int)data.data), true);
        GradeLabel.text = Singleton<StringTableReader>.instance.GetItem("congratulation_rank_up", new object[] { AmusementCenterManager.GetGradeStr2((int)data.data) });
    }
    public override void CloseRightNow() {
        base.CloseRightNow();
        Singleton<HintProxy>.instance.ShowNext(true);
    }
}
