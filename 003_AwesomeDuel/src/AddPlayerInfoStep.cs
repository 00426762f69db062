/// <summary>
/// Steps numbered 0 to 4, with StepNull at 0 as the default value.
/// </summary>
public enum AddPlayerInfoStep
{
    StepNull,
    ClickMyInfo,
    Age,
    WaitingRoom,
    WaitingRoomWaiting
}
