/*
 * Loads NPC basics (name, gender, level and avatar ids) from a binary table keyed by id, and
 * builds that table from an XML RECORDS list. WriteBinary stores the avatar list as its raw
 * comma-separated text, and ReadItem turns it into numbers while loading.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class NPCReader : Singleton<NPCReader>, TableInterface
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
        public uint gender;
        public int level;
        public List<uint> avatars;
    }

    public NPCReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/npc.bin";
    }

    Dictionary<TKey, TInfo> m_Datas;
    public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }

    /// <summary>
    /// Returns null for an unknown id.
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
        // Clearing allows a reload; Add below throws if two rows share an nid.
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
        row.gender = br.ReadUInt32();
        row.level = br.ReadInt32();
        var avatars = br.ReadString();
        var avatarsUint = new List<uint>();
        // Empty pieces are skipped, so "12,,34," gives [12, 34] and an empty string gives an empty
        // list; any other piece must parse as a uint, or loading throws.
        var strs = avatars.Split(new[] { ',' });
        foreach (var s in strs)
        {
            if(s != string.Empty)
            {
                avatarsUint.Add(uint.Parse(s));
            }
        }
        row.avatars = avatarsUint;
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        var bxml = new XmlDataUtility();
        var xdoc = bxml.BeginWriteBinary(strRoot, strFile);
        var root = xdoc.SelectSingleNode("RECORDS");
        var xn = root.ChildNodes;
        bxml.bw.Write(xn.Count);
        foreach (XmlElement xe in xn)
        {
            // The field order here (nid, name, gender, level, avatar) is the order ReadItem reads.
            bxml.bw.Write(int.Parse(xe.GetAttribute("nid")));
            var name = Singleton<LocalizationReader>.instance.GetItem(xe.GetAttribute("name"));
            bxml.bw.Write(name);
            bxml.bw.Write(uint.Parse(xe.GetAttribute("gender")));
            bxml.bw.Write(int.Parse(xe.GetAttribute("level")));
            bxml.bw.Write(xe.GetAttribute("avatar"));
        }
        bxml.End();
    }
}
