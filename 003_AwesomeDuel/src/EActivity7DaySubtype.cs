/// <summary>
/// Seven day subtypes, from Act1Day at 1 through Act7Day at 7.
/// </summary>
public enum EActivity7DaySubtype
{
    Act1Day = 1,
    Act2Day,
    Act3Day,
    Act4Day,
    Act5Day,
    Act6Day,
    Act7Day
}
