namespace ProtoBuf
{
    /// <summary>
    /// Marks a protocol message the client sends; MessageMap keys its id by the class name. It is
    /// an IExtensible, so WaitForResp can hand a request of its type parameter to MessageMap.
    /// </summary>
    public interface IReq : IExtensible
    {
    }
}
