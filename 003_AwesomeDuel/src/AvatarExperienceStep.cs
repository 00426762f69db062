/// <summary>
/// Six steps, from StepNull at 0 through Finished at 5.
/// </summary>
public enum AvatarExperienceStep
{
    StepNull,
    Avatar1,
    Avatar2,
    Avatar3,
    Avatar4,
    Finished
}
