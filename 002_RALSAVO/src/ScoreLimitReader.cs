/*
 * Loads item IDs with their gift-money percent into a dictionary when constructed, and registers
 * with ReaderManger, which calls ReadBinary again when the file is replaced. WriteBinary turns the
 * XML records into the layout ReadBinary reads, in the same field order.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Per-item share (percent) of a money price that may be paid in gift money; StoreProxy uses a row
/// here before the rarity rule. The binary is a count, then ItemID and ScoreRate per row.
/// </summary>
public class ScoreLimitReader : Singleton<ScoreLimitReader>, TableInterface
{
    public class TInfo
    {
        public uint itemId;
        public int scoreRate;
    }

    private Dictionary<uint, TInfo> m_Datas = new Dictionary<uint, TInfo>();

    /// <summary>
    /// This exposes the live dictionary, not a copy: ReadBinary clears and refills this same
    /// instance.
    /// </summary>
    public Dictionary<uint, TInfo> datas { get { return m_Datas; } }

    public ScoreLimitReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/scoreLimit.bin";
    }

    /// <summary>
    /// Returns null for an item with no row, so callers must check for null before reading
    /// scoreRate.
    /// </summary>
    public TInfo GetItem(uint itemId)
    {
        if (!m_Datas.ContainsKey(itemId))
            return null;
        return m_Datas[itemId];
    }

    public void ReadBinary()
    {
        // Cleared first so that a reload drops rows that were removed from the file.
        m_Datas.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            TInfo row = new TInfo();
            row.itemId = br.ReadUInt32();
            row.scoreRate = br.ReadInt32();
            // A repeated item ID keeps its first row, since TryAddValue does not replace a value
            // that is not null.
            Util.TryAddValue(m_Datas, row.itemId, row);
        }
        utility.End();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);
        XmlNodeList recordsList = xmldoc.SelectSingleNode("root/RECORDS").ChildNodes;
        utility.bw.Write(recordsList.Count);
        foreach (XmlElement element in recordsList)
        {
            utility.bw.Write(uint.Parse(element.GetAttribute("ItemID")));
            utility.bw.Write(int.Parse(element.GetAttribute("ScoreRate")));
        }
        utility.End();
    }
}
