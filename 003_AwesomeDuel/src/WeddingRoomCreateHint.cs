using RALSAVO;

/// <summary>
/// Raised when a wedding room opens. The bride or groom (isMe) is asked to go into their own
/// room; other players are told of it and may go in as guests.
/// </summary>
public class WeddingRoomCreateHint : HintBase
{
    private RoomListInfo roomInfo;
    private bool isMe;

    public WeddingRoomCreateHint(RoomListInfo mRoomInfo, bool mIsMe)
    {
        roomInfo = mRoomInfo;
        isMe = mIsMe;
    }

    public override void Show()
    {
        base.Show();
        string key = isMe ? "wedding_room_create_hint_me" : "wedding_room_create_hint";
        Singleton<MessageBoxManager>.instance.ShowMessageBox(string.Format(Singleton<StringTableReader>.instance.GetItem(key), roomInfo.szRoomName), (result) =>
        {
            // OK: it joins the wedding room. The queue moves on in every case.
            if (result == MessageBoxManager.Result.OK)
            {
                SingletonMonoBehaviour<WaitingRoomManager>.instance.JoinRoomByRoomIndex(roomInfo.nRoomIndex);
            }
            Singleton<HintProxy>.instance.ShowNext();
        }, MessageBoxManager.Style.OKAndCancle);
    }

    /// <summary>
    /// Held back while MissionCreator is on, like the other invitations.
    /// </summary>
    public override bool IsShow()
    {
        return !SingletonMonoBehaviour<MissionCreator>.instance.IsOn();
    }
}
