/// <summary>
/// Fixed-capacity ring addressed by ever-growing absolute indexes. Push stores at head masked by
/// size, and Pop(index) returns the slot for any index below head. Pop returns default past head or
/// after Clear(true) drops the storage, after which Push also stops storing. FixLength makes size a
/// power of two, at least 2; 5 becomes 8.
/// </summary>
public class RingBuffer<T>
{
    private T[] data;
    private ulong head;
    private ulong size;

    public RingBuffer(ulong size)
    {
        head = 0;
        this.size = FixLength(size);
        data = new T[this.size];
    }

    private ulong FixLength(ulong length)
    {
        int i = 2;
        ulong target = 2;

        while (target < length)
        {
            target = (ulong)(2 << i);
            ++i;
        }

        return target;
    }

    public void Clear(bool real)
    {
        head = 0;
        if (real)
        {
            this.size = FixLength(size);
            this.data = null;
        }
    }

    public void Push(T t)
    {
        if (data != null)
        {
            data[head&(size-1)] = t;
            ++head;
        }
    }

    public T Pop(ulong index)
    {
        if(index >= head || data == null)
            return default(T);

        return data[index & (size-1)];
    }

    public ulong Head
    {
        get { return head; }
    }

    public ulong Size
    {
        get { return size; }
    }

    public T[] RawData
    {
        get { return data; }
    }
}
