/*
 * Builds and loads a table of VIP gift entries keyed by VIP level. For each RECORDS child,
 * WriteBinary writes VipLevel as an int and the item attribute as a string, after a row count.
 * ReadBinary reads them back, putting the level into key.id and the item string into Desc.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class VIPGiftTable : Singleton<VIPGiftTable>, TableInterface
{
	/// <summary>
	/// version=3.0.328.5
	/// count 3
	/// col0 VipLevel
	/// col1 item
	/// col2 Desc
	/// </summary>

    public struct TKey
    {
        /// <summary>
        /// Compared by value, so a lookup key must match both fields. Loaded rows leave type at 0,
        /// so they are found with new TKey(level, 0).
        /// </summary>
        public int id;
        public int type;

        public TKey(int _id, int _type)
        {
           id = _id;
           type = _type;
        }
    }

    public class VipGiftInfo
    {
        public TKey key;        
        public int ConfigValue;
        public string Desc;
    }

    private Dictionary<TKey, VipGiftInfo> m_Datas = new Dictionary<TKey, VipGiftInfo>();

    public VIPGiftTable()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/vipConfigGift.bin";
    }
    public Dictionary<TKey, VipGiftInfo> datas
    {
        get { return m_Datas; }
    }

    // 查找数据
    public VipGiftInfo GetItem(TKey key)
    {
        // An unknown key yields null rather than throwing.
        if (!m_Datas.ContainsKey(key))
            return null;

        return m_Datas[key];
    }

    public void ReadBinary()
    {
        m_Datas.Clear();
        XmlDataUtility table = new XmlDataUtility();
        BinaryReader br = table.BeginReaderBinary(GetBinPath());

        int iLinesCount = br.ReadInt32();
        for (int i = 0; i < iLinesCount; ++i)
        {
            VipGiftInfo column = new VipGiftInfo();
            ReadItem(br, ref column);
            // Two rows with the same VipLevel give the same key and make Add throw.
            m_Datas.Add(column.key, column);
        }
        table.End();
    }

    public static void ReadItem(BinaryReader br, ref VipGiftInfo row)
    {
        row.key.id = br.ReadInt32();
        row.Desc = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility table = new XmlDataUtility();
        XmlDocument xmlDoc = table.BeginWriteBinary(strRoot, strFile);

        XmlNode root = xmlDoc.SelectSingleNode("RECORDS");
        XmlNodeList itemNodeList = root.ChildNodes;
        table.bw.Write(itemNodeList.Count);
        foreach (XmlElement el in itemNodeList)
        {
			table.bw.Write(int.Parse(el.GetAttribute("VipLevel")));
			table.bw.Write(el.GetAttribute("item"));
        }
        table.End();
    }
}
