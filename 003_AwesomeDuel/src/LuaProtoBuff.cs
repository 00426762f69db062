/// <summary>
/// The encoded bytes of one protocol message on their way between the network and Lua.
/// </summary>
public class LuaProtoBuff
{
    public byte[] bytes;
}
