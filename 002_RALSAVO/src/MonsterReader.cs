/*
 * Loads monster display data (name, model and face settings) from a binary table keyed by id, and
 * builds that table from an XML RECORDS list. ReadBinary reads a row count and then calls ReadItem
 * once per row. WriteBinary writes the same six fields in the same order, localizing only the
 * name.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class MonsterReader : Singleton<MonsterReader>, TableInterface
{
    public struct TKey
    {
        public int id;
        public TKey(int _id)
        {
            id = _id;
        }
    }

    public class TInfo
    {
        public TKey key;
        public string name;
        public string model;
        public string faceType;
        public string face;
        public string faceIdle;
    }

    public MonsterReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/monster.bin";
    }

    Dictionary<TKey, TInfo> m_Datas;
    public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }

    /// <summary>
    /// Returns null for an unknown id instead of throwing.
    /// </summary>
    public TInfo GetItem(TKey key)
    {
        if(!m_Datas.ContainsKey(key))
        {
            return null;
        }
        return m_Datas[key];
    }

    public void ReadBinary()
    {
        // Clearing allows a reload; Add below throws if the file holds the same id twice.
        m_Datas.Clear();
        var xmlBinReader = new XmlDataUtility();
        var br = xmlBinReader.BeginReaderBinary(GetBinPath());
        var rows = br.ReadInt32();
        for (var i = 0; i < rows; i++)
        {
            TInfo row = new TInfo();
            ReadItem(br, ref row);
            m_Datas.Add(row.key, row);
        }
        xmlBinReader.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.id = br.ReadInt32();
        row.name = br.ReadString();
        row.model = br.ReadString();
        row.faceType = br.ReadString();
        row.face = br.ReadString();
        row.faceIdle = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        var bxml = new XmlDataUtility();
        var xdoc = bxml.BeginWriteBinary(strRoot, strFile);
        var root = xdoc.SelectSingleNode("RECORDS");
        var xn = root.ChildNodes;
        bxml.bw.Write(xn.Count);
        // Every child of RECORDS must be an element, because foreach casts each node.
        foreach (XmlElement xe in xn)
        {
            bxml.bw.Write(int.Parse(xe.GetAttribute("id")));
            var name = Singleton<LocalizationReader>.instance.GetItem(xe.GetAttribute("name"));
            bxml.bw.Write(name);
            bxml.bw.Write(xe.GetAttribute("model"));
            // A missing or empty facetype is stored as "1", so rows written here always carry a
            // non-empty faceType.
            var facetype = xe.GetAttribute("facetype");
            if(string.IsNullOrEmpty(facetype))
            {
                facetype = "1";
            }
            bxml.bw.Write(facetype);
            bxml.bw.Write(xe.GetAttribute("face"));
            bxml.bw.Write(xe.GetAttribute("faceidle"));
        }
        bxml.End();
    }
}
