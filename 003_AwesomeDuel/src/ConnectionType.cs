/// <summary>
/// Two kinds: Connection is 0 and ModifyNode is 1.
/// </summary>
public enum ConnectionType
{
    Connection,
    ModifyNode
}
