/*
 * Shows the players of one room in a scrolling list tooltip. SetRoomId records the room, raises a
 * flag and makes the tooltip visible. The next Update sees the flag and starts a coroutine that
 * requests the room's player list from the server, stores the reply in allPlayers and resets the
 * wrap to that count. The wrap then calls RenderHandler for each visible row. Hide clears the room
 * and the list, so showing the same room again makes a new request.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;


public class RoomPlayerListTips : UIBaseTooltips
{
    public UIWrapContentEx wrap;
    /// <summary>
    /// Room whose players are shown or being fetched; Hide sets it to -1, so the next SetRoomId
    /// with any real room index starts a fresh request.
    /// </summary>
    private int mRoomIndex;

    private bool roomChanged = false;
    /// <summary>
    /// Backing data for the wrap: each row's realIndex indexes this list.
    /// </summary>
    private List<RoleRoomTipsInfo> allPlayers = new List<RoleRoomTipsInfo>();

    void Awake()
    {
        wrap.onInitializeItem += RenderHandler;
        // The list starts with zero rows until the first reply arrives.
        wrap.ResetContent(0, true);
    }

    void RenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        // The wrap can ask for rows beyond the data; with 3 players, a row at realIndex 3 is
        // hidden instead of read.
        if (realIndex < 0 || realIndex >= allPlayers.Count)
        {
            Utility.Hide(go);
            return;
        }

        RoleRoomTipsInfo p = allPlayers[realIndex];

        UILabel levelLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleLevel");
        levelLabel.text = string.Format("LV.{0}",p.nLevel);

        UILabel nameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleName");
        nameLabel.text = p.szRoleName;

        UISprite vipSprite = GameUtils.GetComponentInChildrenByName<UISprite>(go, "VipIcon");
        vipSprite.spriteName = string.Format("VIP{0}", (int)p.vipLevel);

        UILabel stateLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "StateLabel");
        ColorStorage colorStorage = stateLabel.GetComponent<ColorStorage>();
        string strState = string.Empty;
        // Observers get colors[0]; ready, playing and any other state keep colors[1], so the
        // ColorStorage needs at least two colors.
        Color stateColor = colorStorage.colors[1];
        switch (p.roomState)
        {               
            case PlayerRoomState.OBSERVE:
                strState = Singleton<StringTableReader>.instance.GetItem("state_observe");
                stateColor = colorStorage.colors[0];
                break;
            case PlayerRoomState.READY:
                strState = Singleton<StringTableReader>.instance.GetItem("ready");
                break;
            case PlayerRoomState.PLAY:
                strState = Singleton<StringTableReader>.instance.GetItem("state_playing");
                break;
            default:
                strState = Singleton<StringTableReader>.instance.GetItem("state_wait");
                break;
        }
        stateLabel.text = string.Format("[{0}]", strState);
        stateLabel.color = stateColor;
    }

    public override void Show(string text)
    {
        gameObject.SetActive(true);
        mTarget = 1f;
    }

    public override void Hide()
    {
        mRoomIndex = -1;
        allPlayers.Clear();
        gameObject.SetActive(false);
    }

    public void SetRoomId(int roomIndex)
    {
        if (mRoomIndex == roomIndex)
            return;
        mRoomIndex = roomIndex;
        roomChanged = true;
        Show(string.Empty);
    }

    System.Collections.IEnumerator GetRoomTipsNet()
    {
        // Captured so the check after the reply can tell whether SetRoomId or Hide changed the
        // room while the request was waiting.
        int requestedRoom = mRoomIndex;
        WaitForResp<GASGetRoomTipsReq, GASGetRoomTipsResp> net = new WaitForResp<GASGetRoomTipsReq, GASGetRoomTipsResp>(new GASGetRoomTipsReq
        {
            nRoomIndex = requestedRoom
        });
            
        yield return StartCoroutine(net);

        if (mRoomIndex != requestedRoom)
            yield break;
        allPlayers.Clear();
        if (net.error == null)
        {
            // On error the list stays empty, and the wrap is still reset to
            // that count.
            allPlayers.AddRange(net.resp.arrRoleList);
        }
        wrap.ResetContent(allPlayers.Count, true);
    }


    protected override void  Update()
    {
        base.Update();
        if (roomChanged)
        {
            // The flag is cleared after starting the coroutine; a room change during the request
            // starts another one, and only the reply for the current room is kept.
            StartCoroutine(GetRoomTipsNet());
            roomChanged = false;
        }
    }
}
