/// <summary>
/// A download or unpacking job that reports its progress and can be closed before it ends.
/// </summary>
public interface IProgressInterface
{
    float CurrentProgress { get; }
    long TotalCount { get; }
    long CurrentCount { get; }
    void Close();
}
