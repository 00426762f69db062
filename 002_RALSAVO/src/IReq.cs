namespace ProtoBuf
{
    /// <summary>
    /// Marks a protocol message the client sends; MessageMap keys its id by the class name.
    /// </summary>
    public interface IReq
    {
    }
}
