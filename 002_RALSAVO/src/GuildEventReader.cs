/*
 * Loads guild event descriptions keyed by a uint event type from a binary file, and can build that
 * file from an XML "items" element. While writing, each desc attribute is passed through
 * LocalizationReader, so the binary holds the text that lookup returned and loading needs no
 * further lookup. The file holds a leading int count, then a uint id and a length-prefixed string
 * for each record.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

public class GuildEventReader : Singleton<GuildEventReader>, TableInterface
{
    public struct TKey
    {
        public uint id;
        public TKey(uint _id) { id = _id; }
    }
    
    public class TInfo
    {
        public TKey key;
        public string desc;
        
        
        public TInfo() {}
    }
    
    
    private Dictionary<TKey, TInfo> m_Datas;

    public GuildEventReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/guild_event.bin";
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
        // Clearing allows a reload; a repeated type makes Add throw.
        m_Datas.Clear();

        XmlDataUtility v = new XmlDataUtility();
        BinaryReader v_br = v.BeginReaderBinary(GetBinPath());
        int recordCount = v_br.ReadInt32();
        int iRecord;

        for (iRecord = 0; iRecord < recordCount; ++iRecord)
        {
            TInfo v_row = new TInfo();
            ReadItem(v_br, ref v_row);

            m_Datas.Add(v_row.key, v_row);
        }
        v.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.id = br.ReadUInt32(); 
		// ReadString matches BinaryWriter.Write(string), which prefixes the text with its length.
		row.desc = br.ReadString(); 
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility v = new XmlDataUtility();
        XmlDocument xmlDoc = v.BeginWriteBinary(strRoot, strFile);

        // get records
        XmlNode node = xmlDoc.SelectSingleNode("items");
        XmlNodeList nodeList = node.ChildNodes;

        v.bw.Write(nodeList.Count);

        foreach (XmlElement node_record in nodeList)
        {

			// The "type" attribute becomes the key id that ReadItem reads first.
			v.bw.Write(uint.Parse(node_record.GetAttribute("type")));
			// The lookup happens at write time, so a change to the localized text shows up only
			// after the binary is rebuilt.
			string value_desc = Singleton<LocalizationReader>.instance.GetItem( node_record.GetAttribute("desc") ); 
			v.bw.Write(value_desc);
        }

        // close
        v.End();
    }
}
