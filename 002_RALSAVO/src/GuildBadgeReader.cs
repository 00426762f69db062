/*
 * Loads guild badge records, each an id and an icon string, from a binary file into a dictionary
 * keyed by TKey. It can also produce that file from the RECORDS element of an XML document.
 * WriteBinary and ReadItem share one layout: a leading int record count, then for each record a
 * 4-byte id followed by a length-prefixed string.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

public class GuildBadgeReader : Singleton<GuildBadgeReader>, TableInterface
{
    public struct TKey
    {
        public int id;
        
        public TKey(int _id) { id = _id; }
    }
    
    public class TInfo
    {
        public TKey key;
        public string icon;
        
        public TInfo() {}
    }
    
    /// <summary>
    /// TKey is a struct with a single field, so two keys built from the same id compare equal and
    /// find the same entry.
    /// </summary>
    private Dictionary<TKey, TInfo> m_Datas;

    public GuildBadgeReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/guild_badge.bin";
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
        // Clearing allows a reload; Add throws if two records carry the same id.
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
        // The writer stores the id as a uint and this reads the same four bytes as an int, so ids
        // above 2147483647 come back negative.
        row.key.id = br.ReadInt32(); 
		row.icon = br.ReadString(); 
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

			v.bw.Write(uint.Parse(node_record.GetAttribute("id")));
			v.bw.Write(node_record.GetAttribute("icon"));
        }

        // close
        v.End();
    }
}
