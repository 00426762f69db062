using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Time an item instance gains when it ranks up, by its current rank and its rarity: 0 adds
/// nothing, -1 makes it permanent, any other value is the time added. The binary is a count, then
/// Rank, Rarity and AddTime per row.
/// </summary>
public class RankUpAddTimeReader : Singleton<RankUpAddTimeReader>, TableInterface
{
    public struct TKey
    {
        public int rank;
        public int rarity;

        public TKey(int _rank, int _rarity)
        {
            rank = _rank;
            rarity = _rarity;
        }
    }

    private Dictionary<TKey, int> m_Datas = new Dictionary<TKey, int>();

    public RankUpAddTimeReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/rankUpAddTime.bin";
    }

    /// <summary>
    /// A rank and rarity without a row add no time.
    /// </summary>
    public int GetAddTime(int rank, int rarity)
    {
        int value;
        if (!m_Datas.TryGetValue(new TKey(rank, rarity), out value))
            return 0;
        return value;
    }

    public void ReadBinary()
    {
        m_Datas.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            int rank = br.ReadInt32();
            int rarity = br.ReadInt32();
            Util.TryAddValue(m_Datas, new TKey(rank, rarity), br.ReadInt32());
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
            utility.bw.Write(int.Parse(element.GetAttribute("Rank")));
            utility.bw.Write(int.Parse(element.GetAttribute("Rarity")));
            utility.bw.Write(int.Parse(element.GetAttribute("AddTime")));
        }
        utility.End();
    }
}
