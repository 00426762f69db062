#region API References


#endregion

/// <summary> 
/// 引用类型的结构体，用于在结构体之间传递
/// </summary> 
public class RefData<T>
{
    /// <summary>
    /// Wrapping the value in a class lets holders share one T by reference, even when T is a
    /// struct. It starts as default(T).
    /// </summary>
    public T data;
}
