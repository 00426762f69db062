/*
 * Holds per-level guild limits keyed by level: member capacity, daily limit and wealth. They are
 * loaded from a binary file of four uints per record after an int count, and that file can be
 * written from a RECORDS XML element. GetItem returns null for a level with no record.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;

public class GuildLevelVo
{
    public uint level;
    public uint MemberContain;
    public uint DayLimit;
    public uint Wealth;
}

public class GuildlevelTable : Singleton<GuildlevelTable>, TableInterface
{
    private Dictionary<uint, GuildLevelVo> m_Datas;

    public GuildlevelTable()
    {
        m_Datas = new Dictionary<uint, GuildLevelVo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/guildLevel.bin";
    }

    public List<GuildLevelVo> datas
    {
        get { 
			// Each call returns a fresh list holding the same GuildLevelVo objects, in dictionary
			// enumeration order rather than necessarily by level.
			return m_Datas.Values.ToList<GuildLevelVo>(); 
		}
    }

    public GuildLevelVo GetItem(uint key)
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
			GuildLevelVo v_row = new GuildLevelVo();
            ReadItem(v_br, ref v_row);
			
			// Add throws if two records share a level.
			m_Datas.Add(v_row.level, v_row);
        }
        v.End();
    }

    public static void ReadItem(BinaryReader br, ref GuildLevelVo row)
    {
        // These reads must follow the write order Level, MemberContain, DayLimit, Wealth.
        row.level = br.ReadUInt32();
        row.MemberContain = br.ReadUInt32();
        row.DayLimit = br.ReadUInt32();
        row.Wealth = br.ReadUInt32();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility v = new XmlDataUtility();
        XmlDocument xmlDoc = v.BeginWriteBinary(strRoot, strFile);

        // get records
        XmlNode node = xmlDoc.SelectSingleNode("RECORDS");
        XmlNodeList nodeList = node.ChildNodes;

        v.bw.Write(nodeList.Count);

        foreach (XmlElement node_record in nodeList)
        {

			// The XML attribute is "Level" with a capital L, while the field it ends up in is
			// level.
			v.bw.Write(uint.Parse(node_record.GetAttribute("Level")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("MemberContain")));
 			v.bw.Write(uint.Parse(node_record.GetAttribute("DayLimit")));
 			v.bw.Write(uint.Parse(node_record.GetAttribute("Wealth")));
        }

        // close
        v.End();
    }
}
