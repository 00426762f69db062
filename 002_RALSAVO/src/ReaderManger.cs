using System.Collections.Generic;

/// <summary>
/// Keeps every table reader that has been created, so that a .bin file replaced while the game
/// runs (PreLoadManager passes its path, e.g. "Table/item.bin") is read again.
/// </summary>
public class ReaderManger : Singleton<ReaderManger>
{
    private List<TableInterface> m_Readers = new List<TableInterface>();

    public void Register(TableInterface reader)
    {
        if (!m_Readers.Contains(reader))
        {
            m_Readers.Add(reader);
        }
    }

    public void BinFileChanged(string file)
    {
        foreach (TableInterface reader in m_Readers)
        {
            if (reader.GetBinPath() == file)
            {
                reader.ReadBinary();
            }
        }
    }
}
