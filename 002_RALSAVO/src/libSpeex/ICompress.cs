namespace libSpeex
{
    /// <summary>
    /// A general byte compressor: the optional second stage of AudioCompress after the codec
    /// (ZipCompress is one). Decode undoes Encode.
    /// </summary>
    public interface ICompress
    {
        byte[] Encode(byte[] data);
        byte[] Decode(byte[] data);
    }
}
