/// <summary>
/// A single subtype, SignDays, fixed at 1, so 0 names none.
/// </summary>
public enum EActivitySignSubtype
{
    SignDays = 1
}
