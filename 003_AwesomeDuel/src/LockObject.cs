/// <summary>
/// Something that stays locked until NoticProxy reports an unlock: the unlock of the task it waits
/// for (taskID), or the general one. Subclasses act on the unlock.
/// </summary>
public class LockObject
{
    public int taskID;
    public bool locked = true;

    public virtual void TriggerLockEvent(int taskID)
    {
        locked = false;
    }

    public virtual void TriggerLockEvent()
    {
        locked = false;
    }
}
