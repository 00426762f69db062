/*
 * Maps item IDs to guild wealth values. The values are read from a binary file of uint pairs after
 * a leading int count, and that file can be built from root/RECORDS in XML.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;

public class GuildItemWealthVo
{
    public uint ItemID;
	public uint Wealth;
}

public class GuildItemWealthTable : Singleton<GuildItemWealthTable>, TableInterface
{
    private Dictionary<uint, GuildItemWealthVo> m_Datas;

    public GuildItemWealthTable()
    {
        m_Datas = new Dictionary<uint, GuildItemWealthVo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/guildDonateItem.bin";
    }

    public List<GuildItemWealthVo> datas
    {
        // Each call builds a new list, so adding or removing list items leaves the table
        // unchanged, though the GuildItemWealthVo objects are shared. The order follows dictionary
        // enumeration, which need not match file order.
        get { 
			return m_Datas.Values.ToList<GuildItemWealthVo>(); 
		}
    }

    public GuildItemWealthVo GetItem(uint key)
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
			GuildItemWealthVo v_row = new GuildItemWealthVo();
            ReadItem(v_br, ref v_row);
			
			// ItemID is the key, so a duplicate ItemID in the file makes Add throw.
			m_Datas.Add(v_row.ItemID, v_row);
        }
        v.End();
    }

    public static void ReadItem(BinaryReader br, ref GuildItemWealthVo row)
    {
        row.ItemID = br.ReadUInt32();
		row.Wealth = br.ReadUInt32(); 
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

			// ItemID is written before Wealth to match the read order in ReadItem.
			v.bw.Write(uint.Parse(node_record.GetAttribute("ItemID")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Wealth")));
        }

        // close
        v.End();
    }
}
