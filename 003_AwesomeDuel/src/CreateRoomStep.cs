/*
 * Ten room-creation steps, from StepNull at 0 through Finished at 9.
 */
using UnityEngine;

public enum CreateRoomStep
{
    StepNull,
    StepWorldMap,
    StepCreate,
    StepConfirm,
    StepWaitingRoom,
    StepClickMusic,
    StepChangeWaitingroom,
    StepStart,
    back,
    Finished
}
