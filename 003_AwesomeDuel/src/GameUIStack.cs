/// <summary>What a queued pop-up hint shows: the task it is about, if any.</summary>
public class GameUIStack
{
    public int _TaskID;
}
