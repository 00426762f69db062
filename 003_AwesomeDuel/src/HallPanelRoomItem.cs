using UnityEngine;
using RALSAVO;

/// <summary>
/// The room slots of HallPanel's wrap: how a slot shows the room at its index.
/// </summary>
public partial class HallPanel
{
    /// <summary>
    /// Leading slots of the wrap that hold no room; none unless the prefab sets it.
    /// </summary>
    public int WrapOffsetCount = 0;

    /// <summary>
    /// Fills one slot (the item or its reflection) with the room at index, numbered as the game shows
    /// room numbers (the number the find box takes). An index outside the shown rooms leaves the slot
    /// empty.
    /// </summary>
    void SetListRenderData(GameObject obj, int index)
    {
        bool hasRoom = index >= 0 && index < currentShowRooms.Count;
        GameObject info = GameUtils.FindGameObjectInChildrenByName(obj, "Info");
        NGUITools.SetActive(info, hasRoom);
        if (!hasRoom)
        {
            return;
        }

        RoomListInfo roomInfo = currentShowRooms[index];
        GameUtils.GetComponentInChildrenByName<UILabel>(info, "RoomNum").text = WaitingRoomManager.GetRoomIdString(roomInfo.nRoomID);
        GameUtils.GetComponentInChildrenByName<UILabel>(info, "RoomName").text = roomInfo.szRoomName;
        GameUtils.GetComponentInChildrenByName<UILabel>(info, "PlayerCount").text = roomInfo.nCurPlayerCount + "/" + roomInfo.nValidPlaceCount;
        NGUITools.SetActive(GameUtils.FindGameObjectInChildrenByName(info, "Lock"), roomInfo.bLocked);
        NGUITools.SetActive(GameUtils.FindGameObjectInChildrenByName(info, "Playing"), roomInfo.roomState == RoomState.RoomSTATE_PLAYING);
    }
}
