/*
 * Loads item attribute records keyed by item ID from a binary file, and can build that file from
 * root/RECORDS in XML. Each record holds five ints and then a grid of s_attrRow by s_attrCol ints,
 * written row by row and read back in the same order into a two-dimensional array. The grid rows
 * come from attributes AttRank1 to AttRank10, each a colon-separated list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;

public class ItemAttributeReader : Singleton<ItemAttributeReader>, TableInterface
{
	public struct TKey
    {
        public int id;
        public TKey(int _id) { id = _id; }
    }

    public class TInfo
    {
        public TKey key;
        public int rarity;
        public int rank;
        public int maxRank;
        public int man;
        public int[,] attrs;

        public TInfo() {}
    }

    /// <summary>
    /// ReadItem and WriteBinary both size the grid from these two values, so changing either
    /// changes the record length and requires a rebuilt binary.
    /// </summary>
    public static int s_attrRow = 10;
    private static int s_attrCol = 6;

    private Dictionary<TKey, TInfo> m_Datas;

    public ItemAttributeReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/itemAttr.bin";
    }

    public Dictionary<TKey, TInfo> datas
    {
        get { return m_Datas; }
    }

    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key)) {return null;}

        return m_Datas[key];
    }

    public void ReadBinary()
    {
        m_Datas.Clear();

        XmlDataUtility v = new XmlDataUtility();
        BinaryReader v_br = v.BeginReaderBinary(GetBinPath());
        int recordCount = v_br.ReadInt32();
        int iRecord;
 
        for (iRecord = 0; iRecord < recordCount; ++iRecord)
        {
            TInfo v_row = new TInfo();
            ReadItem(v_br, ref v_row);

			// A repeated item ID makes Add throw.
			m_Datas.Add(v_row.key, v_row);
        }
        v.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.id = br.ReadInt32();
        row.rarity = br.ReadInt32();
        row.rank = br.ReadInt32();
        row.maxRank = br.ReadInt32();
        row.man = br.ReadInt32();
        // With 10 rows of 6 values, each record is 5 + 60 = 65 ints, or 260 bytes.
        row.attrs = new int[s_attrRow, s_attrCol];
        for (int i = 0; i < s_attrRow; ++i)
        {
            for (int j = 0; j < s_attrCol; ++j)
            {
                row.attrs[i, j] = br.ReadInt32();
            }
        }
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility v = new XmlDataUtility();
        XmlDocument xmlDoc = v.BeginWriteBinary(strRoot, strFile);

        // get records
        XmlNode node = xmlDoc.SelectSingleNode("root/RECORDS");
        XmlNodeList nodeList = node.ChildNodes;

        v.bw.Write(nodeList.Count);

        foreach (XmlElement node_record in nodeList)
        {
			// The ID is written as a uint and read back as an int from the same four bytes.
			v.bw.Write(uint.Parse(node_record.GetAttribute("ItemID")));
			v.bw.Write(int.Parse(node_record.GetAttribute("Rarity")));
			v.bw.Write(int.Parse(node_record.GetAttribute("Rank")));
 			v.bw.Write(int.Parse(node_record.GetAttribute("RankMax")));
 			v.bw.Write(int.Parse(node_record.GetAttribute("Man")));
            for (int i = 0; i < s_attrRow; ++i)
            {
                // A missing attribute gives an empty string, which splits into one empty part and
                // writes a row of six zeros.
                string s = node_record.GetAttribute("AttRank"+ (i+1));
                List<string> list = new List<string>(s.Split(':'));
                // Short lists are padded with empty strings so that six entries can be indexed:
                // "3:120" becomes 3, 120, 0, 0, 0, 0, and "::5" becomes 0, 0, 5, 0, 0, 0.
                while (list.Count < s_attrCol)
                {
                    list.Add(string.Empty);
                }

                // Only the first six parts are written, so each row stays aligned with the reader.
                for (int j = 0; j < s_attrCol; ++j)
                {
                    // Empty parts become 0 because int.Parse rejects an empty string.
                    if (list[j] == string.Empty)
                    {
                        v.bw.Write(0);
                    }
                    else
                    {
                        v.bw.Write(int.Parse(list[j]));
                    }
                }
            }
        }

        // close
        v.End();
    }
}
