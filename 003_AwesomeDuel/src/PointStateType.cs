/// <summary>The task red-point keys (RedpointProxy) under the names the daily activity code uses.</summary>
public static class PointStateType
{
    public const int RootDaily = (int)PointTypeKey.DailyTask;
    public const int QuestTask = (int)PointTypeKey.MainTask;
    public const int Quest = (int)PointTypeKey.TaskAll;
    public const int Achievements = (int)PointTypeKey.AchieveTask;
}
