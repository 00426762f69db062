/// <summary>
/// The guild donation ranking activity. Its panel (GuildDonatActPanel) asks the server itself;
/// the tree names no activity key for it, so there is no page to register yet.
/// </summary>
public class GuildDonatActProxy : Singleton<GuildDonatActProxy>
{
    public GuildDonatActProxy()
    {
    }

    public void RegisterEvent()
    {
    }
}
