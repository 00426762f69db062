namespace ProtoBuf
{
    /// <summary>
    /// Marks a reply to an IReq; WaitForResp reads nErrorCode through it, and a negative code is
    /// a failure.
    /// </summary>
    public interface IResp
    {
        int nErrorCode { get; }
    }
}
