/*
 * Loads item advancement costs keyed by item ID from a binary file, and can build that file from
 * root/RECORDS in XML. Each record is three ints: the item ID, then the cost item ID and the cost
 * count split out of the Cost attribute.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

public class ItemAdvanceReader : Singleton<ItemAdvanceReader>, TableInterface
{
    public class TInfo
    {
        public int key;
        public int costItemId;
        public int costCount;

        public TInfo() {}
    }

    public static int s_MaxRank = 9;

    private Dictionary<int, TInfo> m_Datas;

    public ItemAdvanceReader()
    {
        m_Datas = new Dictionary<int, TInfo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/itemAdvance.bin";
    }

    public Dictionary<int, TInfo> datas
    {
        get { return m_Datas; }
    }

    public TInfo GetItem(int key)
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
        // The three reads match the writer's order: item ID, cost item ID, cost count.
        row.key = br.ReadInt32(); 
        row.costItemId = br.ReadInt32();
        row.costCount = br.ReadInt32();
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

			v.bw.Write(int.Parse(node_record.GetAttribute("ItemID")));

            //AA-BB : AA表示道具ID BB表示道具数量
            string Cost = node_record.GetAttribute("Cost"); 
            // Split on '-' turns "1001-5" into 1001 and 5; any part after the second, as in
            // "1-2-3", is ignored.
            string[] sCost = Cost.Split('-');
            // An empty or dash-free Cost splits into one part, so both values are written as 0. A
            // missing attribute therefore gives zero cost rather than an error.
            if (sCost.Length < 2)
            {
                v.bw.Write(0);
                v.bw.Write(0);
            }
            else
            {
                v.bw.Write(int.Parse(sCost[0])); 
                v.bw.Write(int.Parse(sCost[1]));
            }

        }
        // close
        v.End();
    }
}
