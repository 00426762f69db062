namespace ProtoBuf
{
    /// <summary>
    /// Marks a message the server pushes on its own (sequence -1).
    /// </summary>
    public interface INoti
    {
    }
}
