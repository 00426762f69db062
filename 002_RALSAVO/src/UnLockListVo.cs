/// <summary>
/// Holds one unlock-list entry's module, guild, text and icon fields as plain public data, with no
/// logic.
/// </summary>
public class UnLockListVo
{
    public uint ModuleID;
    public uint option;
    public uint GuildID;
    public string unlock;
    public string Desc;
    public string ModuleName;
    public string TaskName;
    public string Icon;
    public uint SeeGui;
    public string See;
}
