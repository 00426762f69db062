/*
 * Loads the money-ranking prize bands from a binary file that WriteBinary builds out of the XML
 * RECORDS. The constructor reads the file and registers with ReaderManger, which calls ReadBinary
 * again when that path changes. The prize text is copied raw at write time and is split into items
 * only when read.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Prize bands of the money ranking, in file order. The prize column is "id-quantity" entries
/// separated by '|', as in the activity tables.
/// </summary>
public class RankMoneyListTable : Singleton<RankMoneyListTable>, TableInterface
{
    private List<RankMoneyListTableVo> m_Datas = new List<RankMoneyListTableVo>();

    /// <summary>
    /// Returns the live list, so a reload clears and refills the list that callers already hold.
    /// </summary>
    public List<RankMoneyListTableVo> datas { get { return m_Datas; } }

    public RankMoneyListTable()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/rankMoneyList.bin";
    }

    public void ReadBinary()
    {
        // Clearing first makes a reload replace the rows instead of appending a second copy of
        // them.
        m_Datas.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            RankMoneyListTableVo row = new RankMoneyListTableVo();
            row.StartPos = br.ReadInt32();
            row.EndPos = br.ReadInt32();
            row.LowestValue = br.ReadString();
            row.PrizeList = new List<RALSAVO.ItemBase>();
            // For "101-2|205-1" this yields item 101 with quantity 2 and item 205 with quantity 1.
            // An empty column splits into one empty entry, which the length check skips, giving an
            // empty list.
            foreach (string s in br.ReadString().Split('|'))
            {
                string[] prize = s.Split('-');
                if (prize.Length < 2)
                    continue;
                RALSAVO.ItemBase item = new RALSAVO.ItemBase();
                item.nItemID = System.Convert.ToInt32(prize[0]);
                item.nQuantity = System.Convert.ToUInt32(prize[1]);
                row.PrizeList.Add(item);
            }
            m_Datas.Add(row);
        }
        utility.End();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);
        XmlNodeList recordsList = xmldoc.SelectSingleNode("root/RECORDS").ChildNodes;
        // The writes must stay in ReadBinary's order: the count, then StartPos, EndPos,
        // LowestValue and the prize text.
        utility.bw.Write(recordsList.Count);
        foreach (XmlElement element in recordsList)
        {
            utility.bw.Write(int.Parse(element.GetAttribute("StartPos")));
            utility.bw.Write(int.Parse(element.GetAttribute("EndPos")));
            utility.bw.Write(element.GetAttribute("LowestValue"));
            utility.bw.Write(element.GetAttribute("PrizeList"));
        }
        utility.End();
    }
}
