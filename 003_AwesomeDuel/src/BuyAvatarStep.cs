/// <summary>
/// Nine purchase steps, from StepNull at 0 through Finished at 8.
/// </summary>
public enum BuyAvatarStep
{
    StepNull,
    Shop,
    Avatar1,
    Avatar2,
    Avatar3,
    Avatar4,
    ShowPayPanel,
    Pay,
    Finished
}
