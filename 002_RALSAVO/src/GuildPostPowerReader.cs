/*
 * Loads guild post power entries, each a mask id, a title and a description, keyed by mask id from
 * a binary file. It can also build that file from a "powers" XML element. Title and desc are
 * resolved through LocalizationReader when writing, so the binary carries the looked-up text
 * rather than the keys.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

public class GuildPostPowerReader : Singleton<GuildPostPowerReader>, TableInterface
{
    public struct TKey
    {
        public uint maskId;
        
        public TKey(uint _id) { maskId = _id; }
    }
    
    public class TInfo
    {
        public TKey key;
        public string title;
        public string desc;
        
        
        public TInfo() {}
    }
    
    
    private Dictionary<TKey, TInfo> m_Datas;

    public GuildPostPowerReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/guild_post_power.bin";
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

            // A repeated maskId makes Add throw.
            m_Datas.Add(v_row.key, v_row);
        }
        v.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        // The mask comes first, then two length-prefixed strings, with title before desc just as
        // the writer emits them.
        row.key.maskId = br.ReadUInt32(); 
		row.title = br.ReadString(); 
		row.desc = br.ReadString(); 
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility v = new XmlDataUtility();
        XmlDocument xmlDoc = v.BeginWriteBinary(strRoot, strFile);

        // get records
        XmlNode node = xmlDoc.SelectSingleNode("powers");
        XmlNodeList nodeList = node.ChildNodes;

        v.bw.Write(nodeList.Count);

        foreach (XmlElement node_record in nodeList)
        {

			// maskId is parsed as hexadecimal: "10" is written as 16 and "FF" as 255. The XML
			// keeps the mask in hex, while the binary stores its numeric value.
			v.bw.Write(System.Convert.ToUInt32(node_record.GetAttribute("maskId"),16));
			string value_title = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("title") ); 
			v.bw.Write(value_title);
 			string value_desc = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("desc") ); 
			v.bw.Write(value_desc);
        }

        // close
        v.End();
    }
}
