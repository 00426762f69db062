/*
 * Floating action menu for one room player, kept over that player's character on screen.
 * SetRoleInfo picks the player's spine bone as the target and grays buttons according to who is
 * shown and the local player's room role. Update then reprojects the target every frame, plays a
 * left, center or right layout animation based on its x position, and clamps it. Button clicks go
 * to a RoleInfoProxy that Awake adds, which must exist before Start wires the buttons.
 */
using UnityEngine;
using System.Collections;
using RALSAVO;
using System.Collections.Generic;

public class RoomRoleInfoPanel : BasePanel, IAvatarShowProxy, IRoleInfoProxy
{
    private RoleInfoProxy proxy;
    public UIButton RoleInfoBtn;
    public UIButton FriendShipBtn;
    public UIButton SetHostBtn;
    public UIButton KickBtn;
    public UIButton ActionCardBtn;
    public UIButton PrivateChatBtn;
    public UIButton PresentBtn;
    public UIButton otherBtn;
    public Transform targetTran;
    public Transform root;
    public Camera uiCamera;
    private enum PositionEnum
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Layout that is currently playing; SetPost compares against it to avoid restarting the same
    /// animation.
    /// </summary>
    private PositionEnum rootPos = PositionEnum.Center;

    protected override void Awake()
    {
        base.Awake();
        proxy = this.gameObject.AddComponent<RoleInfoProxy>();
    }

    void Start()
    {
        EventDelegate.Add(RoleInfoBtn.onClick, proxy.ShowRoleInfo);
        EventDelegate.Add(FriendShipBtn.onClick, proxy.FriendShip);
        EventDelegate.Add(SetHostBtn.onClick, proxy.SetRoomHost);
        EventDelegate.Add(KickBtn.onClick, proxy.KickPlayer);
        EventDelegate.Add(ActionCardBtn.onClick, proxy.DoActionCard);
        EventDelegate.Add(PrivateChatBtn.onClick, proxy.PrivateChat);
        EventDelegate.Add(PresentBtn.onClick, proxy.Present);
        EventDelegate.Add(otherBtn.onClick, proxy.InvJoinGuild);
    }
    protected override void OnEnable()
    {
        // Places or hides the root before the panel shows, so it never appears at a stale
        // position.
        SetRootPos();
        base.OnEnable();
    }

    public override void OnDisable()
    {
        // Cleared so a reopened panel stays hidden until SetRoleInfo sets a new target.
        targetTran = null;
        base.OnDisable();
    }

    void SetPost(PositionEnum pos)
    {
        // During an animation the request is dropped without updating rootPos, so the next Update
        // asks again.
        if (inAnimation)
            return;

        if (rootPos == pos)
            return;

        // Stops the old layout's animation before the new one plays.
        switch (rootPos)
        {
            case PositionEnum.Center:
                GetComponent<Animation>().Stop("RoomRoleInfoPanelCenterPosition");
                break;
            case PositionEnum.Left:
                GetComponent<Animation>().Stop("RoomRoleInfoPanelLeftPosition");
                break;
            case PositionEnum.Right:
                GetComponent<Animation>().Stop("RoomRoleInfoPanelRightPosition");
                break;
        }
        rootPos = pos;
        switch (rootPos)
        {
            case PositionEnum.Center:
                GetComponent<Animation>().Play("RoomRoleInfoPanelCenterPosition");
                break;
            case PositionEnum.Left:
                GetComponent<Animation>().Play("RoomRoleInfoPanelLeftPosition");
                break;
            case PositionEnum.Right:
                GetComponent<Animation>().Play("RoomRoleInfoPanelRightPosition");
                break;
        }
    }

    void SetRootPos()
    {
        if (targetTran != null)
        {
            Vector3 pos = targetTran.position;
            // The world position goes to a main-camera screen point and then to a UI-camera world
            // point; z is zeroed to keep the root on the UI plane.
            Vector3 temporaryWorld = uiCamera.ScreenToWorldPoint(SingletonBehaviour<CameraManager>.instance.MainCamera.WorldToScreenPoint(pos));
            root.position = new Vector3(temporaryWorld.x, temporaryWorld.y, 0);
            Utility.Show(root.gameObject);
        }
        else
        {
            Utility.Hide(root.gameObject);
        }
    }

    void Update()
    {
        if (targetTran == null)
        {
            return;
        }

        // Skips frames where the main camera is not available, because the projection needs it.
        if (SingletonBehaviour<CameraManager>.instance == null || SingletonBehaviour<CameraManager>.instance.MainCamera == null)
        {
            return;
        }

        SetRootPos();

        float offX = 350;
        // A local x above 350 uses the right layout, one at or below -350 the left, and anything
        // else the center; for example, x = 400 picks Right.
        if (root.localPosition.x > offX)
        {
            SetPost(PositionEnum.Right);
        }
        else if (root.localPosition.x <= -offX)
        {
            SetPost(PositionEnum.Left);
        }
        else
        {
            SetPost(PositionEnum.Center);
        }

        offX = 600;
        // The clamp to ±600 runs after the layout is chosen, so x = 700 becomes 600. SetRootPos
        // recomputes the position every frame, so the clamp does not build up.
        if (root.localPosition.x > offX)
        {
            CSTransform.SetLocalX(root, offX);
        }
        else if (root.localPosition.x <= -offX)
        {
            CSTransform.SetLocalX(root, -offX);
        }
    }

    public void Clear()
    {
    }

    public void SetRoleInfo(PlayerPublicInfo info)
    {
        Player p = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(info.RoleID);
        if (p != null)
        {
            // If the player is not in the stage, targetTran keeps its earlier value, which is null
            // after OnDisable and leaves the panel hidden.
            targetTran = p.GetBone("Bip01 Spine");
        }

        // For the local player's own entry, every social, host and kick button is grayed; the
        // action card is usable only while inside a room.
        if (info.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            UIGrayWidget.Get(SetHostBtn.gameObject).Gray = true;
            UIGrayWidget.Get(KickBtn.gameObject).Gray = true;
            UIGrayWidget.Get(FriendShipBtn.gameObject).Gray = true;
            UIGrayWidget.Get(PresentBtn.gameObject).Gray = true;
            UIGrayWidget.Get(PrivateChatBtn.gameObject).Gray = true;
            UIGrayWidget.Get(otherBtn.gameObject).Gray = true;
            if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo != null)
            {
                UIGrayWidget.Get(ActionCardBtn.gameObject).Gray = false;
            }
            else
            {
                UIGrayWidget.Get(ActionCardBtn.gameObject).Gray = true;
            }
        }
        else
        {
            // Guild invite starts grayed. With invite power, GetGuildInfo enables it later only
            // when the role has no guild.
            UIGrayWidget.Get(otherBtn.gameObject).Gray = true;
            if (Singleton<GuildProxy>.instance.GetInvGuildPower())
            {
                StartCoroutine(GetGuildInfo(proxy.GetRoleId()));
            }
            else
            {
                UIGrayWidget.Get(otherBtn.gameObject).Gray = true;
            }
            UIGrayWidget.Get(PresentBtn.gameObject).Gray = false;
            UIGrayWidget.Get(PrivateChatBtn.gameObject).Gray = false;
            UIGrayWidget.Get(KickBtn.gameObject).Gray = false;

            if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo != null)
            {
                // Handing over host requires the local player to be the host, and the button is
                // grayed in couple PVP rooms regardless.
                if (SingletonMonoBehaviour<RoleManager>.instance.RoleId == SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nHostID)
                {
                    UIGrayWidget.Get(SetHostBtn.gameObject).Gray = false;
                }
                else
                {
                    UIGrayWidget.Get(SetHostBtn.gameObject).Gray = true;
                }
                if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.roomType == RoomType.COUPLE_PVP_ROOM)
                {
                    UIGrayWidget.Get(SetHostBtn.gameObject).Gray = true;
                }
                // Action cards require the local player to be listed in the room.
                if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.GetRoleRoomDetailInRoom(SingletonMonoBehaviour<RoleManager>.instance.RoleId) == null)
                {
                    UIGrayWidget.Get(ActionCardBtn.gameObject).Gray = true;
                }
                else
                {
                    UIGrayWidget.Get(ActionCardBtn.gameObject).Gray = false;
                }
            }
            else
            {
                UIGrayWidget.Get(ActionCardBtn.gameObject).Gray = true;
                UIGrayWidget.Get(SetHostBtn.gameObject).Gray = true;
            }

            if (SingletonMonoBehaviour<FriendManager>.instance.isFriend(info.RoleID))
            {
                UIGrayWidget.Get(FriendShipBtn.gameObject).Gray = true;
            }
            else
            {
                UIGrayWidget.Get(FriendShipBtn.gameObject).Gray = false;
            }
        }
        // Repositions at once instead of waiting for the next Update.
        SetRootPos();
    }

    IEnumerator GetGuildInfo(long roleId){
        RefData<GuildInfo> refData = new RefData<GuildInfo>();
        // GetRoleGuildInfo fills refData; null data means the role has no guild and can be
        // invited.
        yield return StartCoroutine(Singleton<GuildProxy>.instance.GetRoleGuildInfo(roleId, refData));
        if (refData.data != null)
        {
            UIGrayWidget.Get(otherBtn.gameObject).Gray = true;
        }
        else
        {
            UIGrayWidget.Get(otherBtn.gameObject).Gray = false;
        }
    }
    public void SetAvatar(List<uint> avaList)
    {
    }
}
