using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// A main task as a page shows it: its reward items and its state (MissionProxy.GetMainTaskState).
/// </summary>
public class TaskInfoVo
{
    public List<ItemBase> itemlist = new List<ItemBase>();
    public int State;
}
