/*
 * Shows a short-lived hint dialog that invites the player into a wedding room. InitData fills the
 * host's and the host's lover's names and photos, plus the room id label, from a room-list entry.
 * The join button uses that entry's room index. Closing happens either by the player or by a
 * five-second timer, and every close then asks HintProxy to show the next queued hint.
 */
using UnityEngine;
using System.Collections;

public class CreateWeddingRoomHintPanel : BaseDialogPanel
{
    public UIButton EnterRoomBtn;
    public UILabel HostRoleNameLabel;
    public UILabel HostLoverRoleNameLabel;
    public UITexture HostPhotoTexture;
    public UITexture HostLoverPhotoTexture;
    public UILabel RoomIndexLabel;
    /// <summary>
    /// Set by InitData; EnterRoomHandler reads nRoomIndex from it, while the label shows the
    /// separate nRoomID.
    /// </summary>
    RALSAVO.RoomListInfo roomList;

    void Start()
    {
        EventDelegate.Add(EnterRoomBtn.onClick, EnterRoomHandler);
        // The timer runs on its own and is not stopped by pressing the join button, so the dialog
        // still closes about five seconds after Start.
        StartCoroutine(AutoClose());
    }

    /// <summary>
    /// Waits five one-second steps, 5→4→3→2→1→0, and then calls Close.
    /// </summary>
    IEnumerator AutoClose()
    {
        int count = 5;
        while (count > 0)
        {
            yield return new WaitForSeconds(1f);
            --count;
        }
        Close();
    }

    void EnterRoomHandler()
    {
        // Joining is skipped when the UI package check returns false.
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
        {
            return;
        }
        SingletonMonoBehaviour<WaitingRoomManager>.instance.JoinRoom(roomList.nRoomIndex, RALSAVO.JoinMeans.JM_AUTO, false, RALSAVO.GameMeans.GM_PK_WEDD_ROOM);
    }

    void InitData(UIData<RALSAVO.RoomListInfo> data)
    {
        roomList = data.data;
        if (roomList != null)
        {
            NGUIUtil.SetRoleName(HostRoleNameLabel, roomList.nHostID);
            NGUIUtil.SetRoleName(HostLoverRoleNameLabel, roomList.nHostLoverID);
            NGUIUtil.SetRolePhotoIcon(HostPhotoTexture, roomList.nHostID);
            NGUIUtil.SetRolePhotoIcon(HostLoverPhotoTexture, roomList.nHostLoverID);
            RoomIndexLabel.text = Singleton<StringTableReader>.instance.GetItem("RoomIndexLabel", WaitingRoomManager.GetRoomIdString(roomList.nRoomID));
        }
    }

	void Update()
    {
	
	}

    public override void Close()
    {
        base.Close();
        // Runs after the base close so that both the timer and a manual close move on to the next
        // hint.
        Singleton<HintProxy>.instance.ShowNext(true);
    }
}
