/*
 * Loads a keyed table of icon and description rows from a binary file when the singleton is first
 * built, then registers itself with the reader manager. WriteBinary produces that file from XML: a
 * row count, then for each RECORDS child its id, its icon and its description text looked up
 * through the localization reader. ReadItem must read the fields in exactly the order WriteBinary
 * writes them. GetItem returns null for unknown keys, and a repeated key makes Dictionary.Add
 * throw while loading.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.IO;

public class ItemDropPartReader : Singleton<ItemDropPartReader>, TableInterface
{
    public ItemDropPartReader()
    {
        m_Datas = new Dictionary<uint, TInfo>();

        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/itemDropPart.bin";
    }

    public class TInfo
    {
        public uint key;
        public string icon;
        public string desc;
    }

    Dictionary<uint, TInfo> m_Datas;
    public Dictionary<uint, TInfo> datas
    { get { return m_Datas; } }

    public TInfo GetItem(uint key)
    {
        if (!m_Datas.ContainsKey(key)) return null;
        return m_Datas[key];
    }

    public void ReadBinary()
    {
        m_Datas.Clear();

        XmlDataUtility util = new XmlDataUtility();
        BinaryReader br = util.BeginReaderBinary(GetBinPath());
        int total = br.ReadInt32();
        for (int n = 0; n < total; ++n)
        {
            TInfo row = new TInfo();
            ReadItem(br, ref row);
            m_Datas.Add(row.key, row);
        }

        util.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key = br.ReadUInt32();
        row.icon = br.ReadString();
        row.desc = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility util = new XmlDataUtility();
        XmlDocument doc = util.BeginWriteBinary(strRoot, strFile);

        XmlNode root = doc.SelectSingleNode("RECORDS");
        XmlNodeList nodes = root.ChildNodes;

        util.bw.Write(nodes.Count);
        foreach (XmlElement item in nodes)
        {
            // Ids are parsed as hexadecimal, so "1F" is stored as 31.
            util.bw.Write(System.Convert.ToUInt32(item.GetAttribute("id"), 16));
            util.bw.Write(item.GetAttribute("icon"));
            string desc = Singleton<LocalizationReader>.instance.GetItem(item.GetAttribute("desc"));
            util.bw.Write(desc);
        }

        util.End();
    }
};
