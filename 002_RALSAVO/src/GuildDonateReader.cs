/*
 * Loads guild donation values from a binary file into a dictionary keyed by TKey id. It can also
 * write that file from an XML "items" element whose children carry ItemID and value attributes.
 * Each binary record is a uint id followed by an int value, after a leading int record count, and
 * ReadItem must read them in that order.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

public class GuildDonateReader : Singleton<GuildDonateReader>, TableInterface
{
    public struct TKey
    {
        public uint id;
        public TKey(uint _id) { id = _id; }
    }
    
    public class TInfo
    {
        public TKey key;
        public int value;
        
        public TInfo() {}
    }
    
    private Dictionary<TKey, TInfo> m_Datas;

    public GuildDonateReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/guild_donate.bin";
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
        // Clearing allows a reload; Add throws if two records share an id.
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
		row.value = br.ReadInt32(); 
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

			v.bw.Write(uint.Parse(node_record.GetAttribute("ItemID")));
			// The value is parsed as a signed int, so negative amounts are accepted, unlike the
			// id.
			v.bw.Write(int.Parse(node_record.GetAttribute("value")));
        }

        // close
        v.End();
    }
}
