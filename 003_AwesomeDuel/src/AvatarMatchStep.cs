/// <summary>
/// Steps 0 to 10, where Label_0 and Label_1 hold 2 and 3.
/// </summary>
public enum AvatarMatchStep
{
    StepNull,
    LabelFiler,
    Label_0,
    Label_1,
    Label_OK,
    Avatar1,
    Avatar2,
    Avatar3,
    Avatar4,
    AvatarGrade,
    Finished
}
