/// <summary>
/// How an activity row's progress is fetched (ActVo.ProgressType). A value-fetch row shows no
/// "progress/target" text.
/// </summary>
public enum tagActFetchProgressType
{
    FetchType_VALUE = 1,
}
