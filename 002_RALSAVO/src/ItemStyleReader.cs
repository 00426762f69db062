/*
 * Loads per-item style rows from a binary table keyed by item id. Each row holds an attent value,
 * three style ids and three label ids. Every record in the binary is exactly eight four-byte
 * values after a leading record count. WriteBinary writes them from XML, and ReadItem reads them
 * back in the same order.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;


public class ItemStyleReader : Singleton<ItemStyleReader>, TableInterface
{
    private Dictionary<TKey, TInfo> mDatas;

    public ItemStyleReader()
    {
        mDatas = new Dictionary<TKey, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/itemStyle.bin";
    }

    public Dictionary<TKey, TInfo> datas { get { return mDatas; } }

    public struct TKey
    {
        public TKey(uint _id)
        {
            id = _id;
        }
        public uint id;
    }

    public class TInfo
    {
        public TKey key;
        public int attent;
        /// <summary>
        /// The lists start empty and ReadItem appends to them, so a freshly read row holds three
        /// entries in each.
        /// </summary>
        public List<int> styles = new List<int>();
        public List<int> labels = new List<int>();
    }

    public TInfo GetItem(TKey key)
    {
        if (mDatas.ContainsKey(key) == false)
            return null;
        return mDatas[key];
    }

    public void ReadBinary()
    {
        mDatas.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            ItemStyleReader.TInfo row = new ItemStyleReader.TInfo();
            ReadItem(br, ref row);
            // When TryAddValue reports failure, the duplicate is logged and the row added first
            // stays in the table.
            if (!Util.TryAddValue(mDatas, row.key, row))
            {
                UnityEngine.Debug.LogError("重复的key" + row.key.ToString());
            }
        }
        utility.End();
    }

    /// <summary>
    /// Always reads three styles followed by three labels. The count of three is part of the file
    /// layout and is not stored in the file.
    /// </summary>
    public static void ReadItem(BinaryReader br, ref ItemStyleReader.TInfo row)
    {
        row.key.id = br.ReadUInt32();
        row.attent = br.ReadInt32();

        int id = br.ReadInt32();
        row.styles.Add(id);
        id = br.ReadInt32();
        row.styles.Add(id);
        id = br.ReadInt32();
        row.styles.Add(id);

        int id1 = br.ReadInt32();
        row.labels.Add(id1);
        id1 = br.ReadInt32();
        row.labels.Add(id1);
        id1 = br.ReadInt32();
        row.labels.Add(id1);
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);
        XmlNode node = xmldoc.SelectSingleNode("root/RECORDS");

        XmlNodeList recordsList = node.ChildNodes;
        utility.bw.Write(recordsList.Count);
        foreach (XmlElement xmlElementChild in recordsList)
        {          
            // ItemID must parse as a uint or the call throws. The other seven attributes go
            // through TryParse, so a missing or non-numeric value is written as 0 and the record
            // keeps its fixed size.
            utility.bw.Write(uint.Parse(xmlElementChild.GetAttribute("ItemID")));
            int value = 0;
            int.TryParse(xmlElementChild.GetAttribute("Attent"), out value);
            utility.bw.Write(value);

            value = 0;
            int.TryParse(xmlElementChild.GetAttribute("Style1"), out value);
            utility.bw.Write(value);
            value = 0;
            int.TryParse(xmlElementChild.GetAttribute("Style2"), out value);
            utility.bw.Write(value);
            value = 0;
            int.TryParse(xmlElementChild.GetAttribute("Style3"), out value);
            utility.bw.Write(value);
            value = 0;
            int.TryParse(xmlElementChild.GetAttribute("Label1"), out value);
            utility.bw.Write(value);
            value = 0;
            int.TryParse(xmlElementChild.GetAttribute("Label2"), out value);
            utility.bw.Write(value);
            value = 0;
            int.TryParse(xmlElementChild.GetAttribute("Label3"), out value);
            utility.bw.Write(value);
        }
        utility.End();
    }
}
