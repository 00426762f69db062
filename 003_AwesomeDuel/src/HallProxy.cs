/*
 * Runs the hall's room list view and forwards the player's join and channel choices to
 * WaitingRoomManager. Room list change notices only set a flag, and Update rebuilds the view's
 * list at most once per frame, keeping public and challenge rooms only. Enabling the component
 * enters the default channel.
 */
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

/// <summary>
/// 大厅主逻辑
/// </summary>
public class HallProxy : BaseProxy<IHallProxy>
{

    /// <summary>
    /// Starts true so the first Update fills the list.
    /// </summary>
    private bool roomListChanged = true;

    /// <summary>
    /// 初始化
    /// </summary>
    private void Start()
    {
        // The handler only sets the flag, so many notices within one frame lead to a single
        // rebuild.
        WeakAction.Add(SingletonMonoBehaviour<WaitingRoomManager>.instance.UpDateRoomList, upDateRoomListInfoHandler);
        // Clears the view until the first rebuild.
        view.UpdateRoomInfos(new RALSAVO.RoomListInfo[0] { });
    }

    void OnEnable()
    {
        // Runs on every enable, so returning to the hall enters the default channel again.
        EnterChanel(SingletonMonoBehaviour<WaitingRoomManager>.instance.GetDefaultRealmType());
    }

    private void EnterChanel(RALSAVO.RealmType type)
    {
        StartCoroutine(SingletonMonoBehaviour<WaitingRoomManager>.instance.EnterChannel(type));
    }

    private void upDateRoomListInfoHandler()
    {
        roomListChanged = true;
    }

    private void upDateRoomListInfo()
    {
        List<RALSAVO.RoomListInfo> rooms = new List<RALSAVO.RoomListInfo>();
        RALSAVO.RoomListInfo[] returnRooms = SingletonMonoBehaviour<WaitingRoomManager>.instance.GetAllRoomInfos();
        foreach (RALSAVO.RoomListInfo room in returnRooms)
        {
            // Rooms of any other type are left out of the list.
            if (room.roomType == RALSAVO.RoomType.Public || room.roomType == RALSAVO.RoomType.Challenge)
            {
                rooms.Add(room);
            }
        }
        view.UpdateRoomInfos(rooms.ToArray());
    }

    /// <summary>
    /// 根据房间Id查找房间
    /// </summary>
    public void FindRoom()
    {
        Singleton<MessageBoxManager>.instance.ShowNumberInputBox(Singleton<StringTableReader>.instance.GetItem("add_room"), Singleton<StringTableReader>.instance.GetItem("enter_roomid"), (str) =>
        {
            int roomId;
            RALSAVO.RoomListInfo room = null;
            if (int.TryParse(str, out roomId))
            {
                // The number entered is one more than the id looked up, so entering 12 searches
                // for room 11. Input that does not parse leaves room null and shows the not-found
                // message.
                int realRoomId = roomId - 1;
                room = SingletonMonoBehaviour<WaitingRoomManager>.instance.GetRoomInfoByRoomId(realRoomId);
            }

            if (room == null)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_find_room"));
            }
            else
            {
                // Passes the room's bLocked flag as the password argument.
                JoinRoom(room.nRoomIndex, room.bLocked);
            }
        });
    }

    public void ChanelChange(RALSAVO.RealmType type)
    {
        EnterChanel(type);
    }




    /// <summary>
    /// 快速加入
    /// </summary>
    public void QuickJoinRoom()
    {
        // Index -1 with QuickJoin lets WaitingRoomManager pick the room.
        SingletonMonoBehaviour<WaitingRoomManager>.instance.JoinRoom(-1, JoinMeans.QuickJoin);
        // 记录快速加入点击
        SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick(300002);
    }

    public void JoinRoom(JoinMeans joinMean)
    {
        // Joins with index 0, the given means and password false.
        SingletonMonoBehaviour<WaitingRoomManager>.instance.JoinRoom(0, joinMean, false);
    }

    /// <summary>
    /// 加入房间
    /// </summary>
    /// <param name="roomIndex"></param>
    public void JoinRoom(int roomIndex, bool password)
    {
        SingletonMonoBehaviour<WaitingRoomManager>.instance.JoinRoom(roomIndex, JoinMeans.DirectJoin, password);
    }

    /// <summary>
    /// Clearing the flag after the rebuild means a notice arriving later triggers the next rebuild.
    /// </summary>
    void Update()
    {
        if (roomListChanged)
        {
            upDateRoomListInfo();
            roomListChanged = false;
        }
    }
}
