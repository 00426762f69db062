/// <summary>
/// A config table read from its .bin file under Util.DataPath. Every reader registers itself with
/// ReaderManger, which reloads it when its file is replaced.
/// </summary>
public interface TableInterface
{
    void ReadBinary();

    string GetBinPath();
}
