/*
 * Loads guild task definitions keyed by ID from a binary file, and can build that file from a
 * guildTask XML element. Each record mixes length-prefixed strings and uints in a fixed order that
 * ReadItem and WriteBinary both follow. The ID is the third field, not the first. Desc, Name,
 * QualityName, TypeName, Tip and OptionDesc pass through LocalizationReader at write time, while
 * Prize is written as it stands.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;

public class GuildTaskVo
{
    public string Desc;
	public uint GuildMoney;
	public uint ID;
	public string Name;
	public uint NeedLevel;
	public string Prize;
    public uint Probability;
	public uint Quality;
	public string QualityName;
	public uint SubType;
	public uint Type;
	public string TypeName;
	public string tip;
	public uint color;
    public uint useMoney;
    public uint StdValue;
    public string OptionDesc;
}

public class GuildTaskTable : Singleton<GuildTaskTable>, TableInterface
{
    private Dictionary<uint, GuildTaskVo> m_Datas;

    public GuildTaskTable()
    {
        m_Datas = new Dictionary<uint, GuildTaskVo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/guildTask.bin";
    }

    public List<GuildTaskVo> datas
    {
        get { 
			// Each call builds a new list from the dictionary, so its order is the dictionary's
			// enumeration order and removing items from it leaves the table intact.
			return m_Datas.Values.ToList<GuildTaskVo>(); 
		}
    }

    public GuildTaskVo GetItem(uint key)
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
			GuildTaskVo v_row = new GuildTaskVo();
            ReadItem(v_br, ref v_row);
			
			// The key is the ID read third in the record; a duplicate ID makes Add throw.
			m_Datas.Add(v_row.ID, v_row);
        }
        v.End();
    }

    /// <summary>
    /// The read order differs from the field order in GuildTaskVo. StdValue is read before useMoney
    /// because the writer emits StdValue first. A new field has to be added at the same position in
    /// both this method and WriteBinary.
    /// </summary>
    public static void ReadItem(BinaryReader br, ref GuildTaskVo row)
    {
        row.Desc = br.ReadString();
        row.GuildMoney = br.ReadUInt32();
        row.ID = br.ReadUInt32();
        row.Name = br.ReadString();
        row.NeedLevel = br.ReadUInt32();
        row.Prize = br.ReadString();
        row.Probability = br.ReadUInt32();
        row.Quality = br.ReadUInt32();
        row.QualityName = br.ReadString();
        row.SubType = br.ReadUInt32();
        row.Type = br.ReadUInt32();
        row.TypeName = br.ReadString();
        row.tip = br.ReadString();
        row.color = br.ReadUInt32();
        row.StdValue = br.ReadUInt32();
        row.useMoney = br.ReadUInt32();
        row.OptionDesc = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility v = new XmlDataUtility();
        XmlDocument xmlDoc = v.BeginWriteBinary(strRoot, strFile);

        // get records
        XmlNode node = xmlDoc.SelectSingleNode("guildTask");
        XmlNodeList nodeList = node.ChildNodes;

        v.bw.Write(nodeList.Count);

        foreach (XmlElement node_record in nodeList)
        {

			// Localized fields are resolved here, so the binary stores final text and a text
			// change needs a rebuild.
			string value_Desc = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("Desc") ); 
			v.bw.Write(value_Desc);
			v.bw.Write(uint.Parse(node_record.GetAttribute("GuildMoney")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("ID")));
			string value_Name = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("Name") ); 
			v.bw.Write(value_Name);
			v.bw.Write(uint.Parse(node_record.GetAttribute("NeedLevel")));
			// Prize skips the localization lookup and reaches the reader exactly as the attribute
			// text.
			v.bw.Write(node_record.GetAttribute("Prize"));
 			v.bw.Write(uint.Parse(node_record.GetAttribute("Probability")));
            v.bw.Write(uint.Parse(node_record.GetAttribute("Quality")));
			string value_QualityName = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("QualityName") ); 
			v.bw.Write(value_QualityName);
			v.bw.Write(uint.Parse(node_record.GetAttribute("SubType")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Type")));
			string value_TypeName = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("TypeName") ); 
			v.bw.Write(value_TypeName);
 			string value_Tip = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("Tip") ); 
			v.bw.Write(value_Tip);
			// Color is parsed as hexadecimal: "FF0000" becomes 16711680.
			v.bw.Write(System.Convert.ToUInt32(node_record.GetAttribute("Color"),16));
			v.bw.Write(uint.Parse(node_record.GetAttribute("StdValue")));
			// The attribute is "UseMoney" but the reader stores it in useMoney; only the position
			// in the record links them.
			v.bw.Write(uint.Parse(node_record.GetAttribute("UseMoney")));
			string value_OptionDesc = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("OptionDesc") ); 
			v.bw.Write(value_OptionDesc);
        }

        // close
        v.End();
    }
}
