/*
 * Shows the result of a wedding scene: names, portraits and captured photos of the couple, plus
 * their lover details, with replay and optional share buttons. Awake takes the wedding mode
 * control from GamePlayManager, which Start and both button handlers then read. Start fills the
 * couple's fields and starts a server request for lover details. Closing the panel returns
 * GameManager to its previous state.
 */
using UnityEngine;
using System.Collections;
using RALSAVO;

public class WeddingResultPanel : BaseDialogPanel
{
    public UILabel HostRoleNameLabel;

    public UILabel HostLoverRoleNameLabel;

    public UITexture HostPhotoTexture;

    public UITexture HostLoverPhotoTexture;

    WeddingCGControl control;

    public UIButton PlayBackBtn;

    public UIButton ShareBtn;

    public UITexture photo1;

    public UITexture photo2;

    public UITexture photo3;

    //主婚人受约人等级
    public UILabel loverLevelLabel;

    //结交时间
    public UILabel ConfressDateLabel;

    //主婚时间
    public UILabel MarryDataLabel;

    //受约人签名
    public UILabel loverSignLabel;

    protected override void Awake()
    {
        base.Awake();

        control = SingletonMonoBehaviour<GamePlayManager>.instance.modeControl as WeddingCGControl;
        // Replay is delegated to the wedding control.
        EventDelegate.Add(PlayBackBtn.onClick, PlayPackHandler);

        // ShareBtn is optional; when assigned, it is shown and wired only if ShareProxy reports
        // sharing is open.
        if (ShareBtn != null)
        {
            if (ShareProxy.IsOpen())
            {
                Utility.Show(ShareBtn.gameObject, true);
                EventDelegate.Add(ShareBtn.onClick, ShareBtnHandler);
            }
            else
            {
                Utility.Hide(ShareBtn.gameObject);
            }
        }

    }

    void SetLoverSignLabel()
    {
    }

    void Start()
    {
        bool meIsInvolved = false;

        if (control.Groom != null)
        {
            NGUIUtil.SetRoleName(HostRoleNameLabel, control.Groom.RoleID);
            NGUIUtil.SetRolePhotoIcon(HostPhotoTexture, control.Groom.RoleID);

            if (control.Groom.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                meIsInvolved = true;
            }
        }
        if (control.Bride != null)
        {
            NGUIUtil.SetRoleName(HostLoverRoleNameLabel, control.Bride.RoleID);
            NGUIUtil.SetRolePhotoIcon(HostLoverPhotoTexture, control.Bride.RoleID);

            if (control.Bride.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                meIsInvolved = true;
            }
        }

        // Photos fill the three slots in order; with two photos, photo1 and photo2 are set and
        // photo3 keeps whatever texture it already had.
        var Photos = control.photos;
        if (Photos.Count >= 1)
            photo1.mainTexture = Photos[0];
        if (Photos.Count >= 2)
            photo2.mainTexture = Photos[1];
        if (Photos.Count >= 3)
            photo3.mainTexture = Photos[2];

        StartCoroutine(GetLoverInfo());

    }

    IEnumerator GetLoverInfo()
    {
        // Lover details are requested by the groom's role ID, and the coroutine waits for the
        // reply before touching any label.
        var Getinfo = new WaitForResp<RLSGetLoverInfoReq, RLSGetLoverInfoResp>(new RLSGetLoverInfoReq() { roleID = control.Groom.RoleID });
        yield return StartCoroutine(Getinfo);
        // The labels change only when there is no error and the reply carries lover info with
        // friendship data; otherwise they keep their current text.
        if (Getinfo.error == null && Getinfo.resp.loverInfo != null && Getinfo.resp.loverInfo.loverFrindship != null)
        {
            LoverInfo loveInfos = Getinfo.resp.loverInfo;
            loverLevelLabel.text = loveInfos.loverLevel.ToString();
            // Both dates use the year.month.day pattern; the confession time is cast to int before
            // formatting.
            ConfressDateLabel.text = DateTimeUtils.TimeFormat((int)loveInfos.confressTime, "yyyy.MM.dd");
            MarryDataLabel.text = DateTimeUtils.TimeFormat(control.GameInfo.weddingTime, "yyyy.MM.dd");
            loverSignLabel.text = loveInfos.loveDeclaration;

        }

    }

    void PlayPackHandler()
    {
        control.PlayBack();
    }

    void ShareBtnHandler()
    {
        Texture2D tex = null;
        // Only the first captured photo is shared.
        if (control.photos.Count >= 1)
        {
            tex = control.photos[0];
        }

        if (tex != null)
        {
            string messageFormat = Singleton<StringTableReader>.instance.GetItem("sharecontent");

            ShareProxy.ShowScreenshotView(tex, messageFormat, null);
        }
        else
        {
            // With no photo, the player gets the "NoPhotoToShare" string-table message instead of
            // the share view.
            Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("NoPhotoToShare"));
        }
    }

    public override void CloseRightNow()
    {
        base.CloseRightNow();
        // Runs after the base close so the previous game state is restored once the panel is gone.
        SingletonBehaviour<GameManager>.instance.PreState();
    }
}
