/// <summary>
/// What makes GuideProxy show its pointer; the value is passed where the guides pass a pointer
/// index (0 is the first pointer).
/// </summary>
public enum GuideTriggerType
{
    DialogOpen = 0,
}
