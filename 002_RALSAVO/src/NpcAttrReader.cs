/*
 * Loads per-NPC attribute and skill lists from a binary table keyed by NPC id, and builds that
 * table from an XML root/RECORDS list. Each row is an id, a localized name, a counted list of
 * attribute ints and a counted list of skill pairs. ReadItem consumes these in the order
 * WriteBinary writes them.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class NpcAttrReader : Singleton<NpcAttrReader>, TableInterface
{
    public class TInfo
    {
        public int key;
        public string namex;
        /// <summary>
        /// These lists start empty and ReadItem appends to them, so each row needs a fresh TInfo.
        /// </summary>
        public List<int> attrs = new List<int>();
        /// <summary>
        /// skills and skillRaritys stay index-aligned: entry i of each comes from the same skill
        /// pair.
        /// </summary>
        public List<int> skills = new List<int>();
        public List<int> skillRaritys = new List<int>();
    }

    public NpcAttrReader()
    {
        m_Datas = new Dictionary<int, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/npcAttr.bin";
    }

    Dictionary<int, TInfo> m_Datas;
    public Dictionary<int, TInfo> datas { get { return m_Datas; } }

    public TInfo GetItem(int key)
    {
        if(!m_Datas.ContainsKey(key))
        {
            return null;
        }
        return m_Datas[key];
    }

    public void ReadBinary()
    {
        // Clearing allows a reload; Add below throws if two rows share an NPCID.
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
        row.key = br.ReadInt32();
        row.namex = br.ReadString();
        
        var attrNum = br.ReadInt32();
        for(var i = 0;i < attrNum; i++)
        {
            row.attrs.Add(br.ReadInt32());
        }

        var skillNum = br.ReadInt32();
        for (var i = 0; i < skillNum; i++)
        {
            row.skills.Add(br.ReadInt32());
            row.skillRaritys.Add(br.ReadInt32());
        }
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        var bxml = new XmlDataUtility();
        var xdoc = bxml.BeginWriteBinary(strRoot, strFile);
        var root = xdoc.SelectSingleNode("root/RECORDS");
        var xn = root.ChildNodes;
        bxml.bw.Write(xn.Count);
        foreach (XmlElement xe in xn)
        {
            bxml.bw.Write(int.Parse(xe.GetAttribute("NPCID")));
            var name = Singleton<LocalizationReader>.instance.GetItem(xe.GetAttribute("Name"));
            bxml.bw.Write(name);
            var Attr = xe.GetAttribute("Attr");
            // Attr is a list of '-'-separated decimals: "3-5-7" writes a count of 3, then 3, 5 and
            // 7; an empty Attr writes a count of 0.
            if(!string.IsNullOrEmpty(Attr))
            {
                var attrs = Attr.Split(new[] { '-' });
                bxml.bw.Write(attrs.Length);
                for (var i = 0; i < attrs.Length; i++)
                {
                    bxml.bw.Write(int.Parse(attrs[i]));
                }
            }
            else
            {
                bxml.bw.Write(0);
            }

            var Skill = xe.GetAttribute("Skill");
            if (!string.IsNullOrEmpty(Skill))
            {
                // Skill entries are separated by '|' and each is split on '-'. The first field is
                // parsed as hex and the fourth as decimal; the two middle fields are not written.
                // "1A-0-0-2" writes 26 then 2, so each entry needs at least four fields.
                var skills = Skill.Split(new[] { '|' });
                bxml.bw.Write(skills.Length);
                for (var i = 0; i < skills.Length; i++)
                {
                    var ss = skills[i].Split(new[] { '-' });
                    bxml.bw.Write(System.Convert.ToInt32(ss[0], 16));
                    bxml.bw.Write(int.Parse(ss[3]));
                }
            }
            else
            {
                bxml.bw.Write(0);
            }
        }
        bxml.End();
    }
}
