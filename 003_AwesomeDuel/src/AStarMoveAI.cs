/*
 * Drives an actor's movement and posture on top of the A* path follower, switching between idle,
 * walking and sitting and raising OnStateChanged only when the state really changes. AutoMove
 * points the path target at a destination and enables searching and moving until OnTargetReached
 * turns both off again. Sitting saves the transform position and snaps the actor onto a seat
 * dummy, and doIdle, doWalk or LeaveSeat put that saved position back through Restore. The sibling
 * HighController is disabled while seated so its ground snapping does not pull the actor off the
 * seat.
 */
using UnityEngine;
using System;
using Pathfinding;

[RequireComponent(typeof(HighController))]
public class AStarMoveAI : AIPath
{
    public Action OnStateChanged;
    public Actor player;

    PlayerState state;
    public PlayerState State
    {
        get
        {
            return state;
        }
        private set
        {
            // Equal values return early, so listeners fire only on a real transition.
            if (state == value)
            {
                return;
            }

            state = value;

            if (OnStateChanged != null)
            {
                OnStateChanged();
            }
        }
    }

    GameObject aim;
    /// <summary>
    /// The given object's transform becomes the path target, and AutoMove later moves that
    /// transform, so an aim must be set before AutoMove is called.
    /// </summary>
    public void SetAim(GameObject a)
    {
        aim = a;
        if (aim != null)
        {
            target = aim.transform;
        }
        else
        {
            target = null;
        }
    }

    bool hasBackUp = false;

    protected override void Awake()
    {
        base.Awake();

        player = GetComponent<Actor>();
        highController = GetComponent<HighController>();

        // Both calls run at startup so the component begins idle, neither searching nor following
        // a path.
        StopAutoMove();
        StopMove();
    }

    void OnDestroy()
    {
        if (aim != null)
        {
            // The aim object is destroyed along with this component, so it is owned here.
            Destroy(aim);
            aim = null;
        }
    }

    /// <summary>
    /// Holds the nID of the seat currently occupied, or Invalid_ID when not seated; IsIn compares
    /// against it.
    /// </summary>
    int mSitSeatID = SeatData.Invalid_ID;
    Vector3 backUpPos = Vector3.zero;
    HighController highController;

    public void AutoMove(Vector3 dest)
    {
        canMove = true;
        canSearch = true;
        target.position = dest;
        doWalk();
    }

    public void StopAutoMove()
    {
        canMove = false;
        canSearch = false;
    }

    public void StopMove()
    {
        doIdle();
    }

    public Action OnAction_TargetReached;
    public override void OnTargetReached()
    {
		base.OnTargetReached();

        // Movement is stopped before the callback, so a handler can start a new AutoMove without
        // it being turned off afterwards.
        StopAutoMove();
        StopMove();

        if (OnAction_TargetReached != null)
        {
            OnAction_TargetReached();
        }
    }

    public void doIdle()
    {
		// Restore runs first so that going idle from a seat returns the actor to where it stood
		// before sitting.
		Restore();

        State = PlayerState.Idle;
        
        if (highController)
        {
            highController.enabled = true;
        }

        mSitSeatID = SeatData.Invalid_ID;

        if (player != null)
        {
            player.ShowShadow(true);
            player.Idle();
        }
    }

    public void doWalk()
    {
        Restore();

        State = PlayerState.Walk;
        mSitSeatID = SeatData.Invalid_ID;
        if (highController)
        {
            highController.enabled = true;
        }

        if (player != null)
        {
            player.ShowShadow(true);
            player.Walk(true);
        }
    }

    public void doSit(SeatData seat, int index = 0)
    {
        if (seat == null)
        {
            doIdle();
            return;
        }

        StopAutoMove();
        StopMove();
        State = PlayerState.Sit;
        // State is set to Sit before EnterSeat, and an out-of-range index makes EnterSeat return
        // without moving the actor, which leaves the state at Sit.
        EnterSeat(seat, index);
    }

    protected void EnterSeat(SeatData seat, int index = 0)
    {
        if (seat == null)
        {
            return;
        }

        if (seat.IsValidIndex(index) == false)
        {
            return;
        }

        mSitSeatID = seat.nID;

        if (highController)
        {
            highController.enabled = false;
        }

        // The transform position is saved before the actor is moved onto the seat dummy.
        Backup();

        if (player != null)
        {
            player.ShowShadow(false);
            player.transform.localPosition = seat.Locations[index].Dummy.position;
            player.transform.localRotation = seat.Locations[index].Dummy.localRotation;

            player.Fixed(seat.animID);
        }
    }

    protected void LeaveSeat()
    {
        if (mSitSeatID == SeatData.Invalid_ID)
        {
            return;
        }

        Restore();

        if (highController)
        {
            highController.enabled = true;
        }

        if (player != null)
        {
            player.ShowShadow(true);
            player.Idle();
        }
        mSitSeatID = SeatData.Invalid_ID;
    }

    public bool IsIn(int seatID)
    {
        if (mSitSeatID == SeatData.Invalid_ID)
        {
            return false;
        }

        return (mSitSeatID == seatID);
    }

    protected void Backup()
    {
        hasBackUp = true;
        backUpPos = transform.position;
    }

    /// <summary>
    /// The saved position is replaced only while one exists, so a position set during sitting takes
    /// effect when the actor stands up.
    /// </summary>
    public void SetPosition(Vector3 pos)
    {
        if (hasBackUp)
        {
            backUpPos = pos;
        }
    }

    protected void Restore()
    {
        if (hasBackUp)
        {
            transform.position = backUpPos;
            hasBackUp = false;
        }
    }
}
