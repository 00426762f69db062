/*
 * Loads two sections from one binary table. The first holds labels with an id, minType, sex and
 * name; the second holds content entries with an id, type and text. Labels are indexed both by id
 * and by minType then id. Content entries are grouped into lists by type so that one can be picked
 * at random. WriteBinary writes the labels section and then the labelInfos section, each preceded
 * by its count, and ReadBinary must read them in that order.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class LabelTable : Singleton<LabelTable>, TableInterface
{
    public LabelTable()
    {
        m_Datas = new Dictionary<int, TInfo>();
        type_Datas = new Dictionary<int, Dictionary<int, TInfo>>();
        infoDic = new Dictionary<int, List<TContentInfo>>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/labelTable.bin";
    }

    private Dictionary<int, TInfo> m_Datas;
    /// <summary>
    /// The outer key is minType and the inner key is label id; ReadBinary builds both levels.
    /// </summary>
    private Dictionary<int, Dictionary<int, TInfo>> type_Datas;
    private Dictionary<int, List<TContentInfo>> infoDic;

    public Dictionary<int, TInfo> datas { get { return m_Datas; } }

    /// <summary>
    /// Returns the live inner dictionary, or null when no label has that minType.
    /// </summary>
    public Dictionary<int, TInfo> getInfoByMinType(int minType)
    {
        Dictionary<int, TInfo> inf = null;
        type_Datas.TryGetValue(minType, out inf);
        return inf;
    }

    /// <summary>
    /// The uint id is cast to int to match the key type of m_Datas.
    /// </summary>
    public TInfo getDataById(uint _id)
    {
        TInfo inf = null;
        m_Datas.TryGetValue((int)_id, out inf);
        return inf;
    }

    /// <summary>
    /// Picks uniformly from the list for the type. Next excludes its upper bound, so with 4 entries
    /// ran falls between 0 and 3. Returns null when the type is absent or its list is empty.
    /// </summary>
    public TContentInfo getRandomInfoByType(int type)
    {
        List<TContentInfo> listInfo = null;
        TContentInfo cInfo = null;
        infoDic.TryGetValue(type, out listInfo);
        if (listInfo != null && listInfo.Count > 0)
        {
            Random rd = new Random();
            int ran = rd.Next(0, listInfo.Count);
            cInfo = listInfo[ran];
        }
        return cInfo;
    }

    public class TInfo
    {
        public int id;
        public int minType  = 1;
        public int sex;
        public string name  = string.Empty;
    }

    public class TContentInfo
    {
        public int id;
        public int type     = 1;
        public string info  = string.Empty;
    }

    /// <summary>
    /// Clearing all three containers first lets a repeated call replace the previous contents.
    /// </summary>
    public void ReadBinary()
    {
        m_Datas.Clear();
        type_Datas.Clear();
        infoDic.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            TInfo row = new TInfo();
            ReadToken(br, ref row);
            // Add throws on a repeated label id, both here and in the per-minType dictionary.
            m_Datas.Add(row.id, row);

            Dictionary<int, TInfo> tType = null;
            // The per-minType dictionary is created the first time that minType is seen.
            if (!type_Datas.TryGetValue(row.minType, out tType))
            {
                tType = new Dictionary<int, TInfo>();
                type_Datas.Add(row.minType, tType);
            }

            tType.Add(row.id, row);
        }

        // The second count starts the content section, which follows directly after the last label
        // record.
        int _count = br.ReadInt32();
        for (int i = 0; i < _count; i++)
        {
            TContentInfo row = new TContentInfo();
            ReadTokenInfo(br, ref row);

            List<TContentInfo> listInfo = null;
            if (!infoDic.TryGetValue(row.type, out listInfo))
            {
                listInfo = new List<TContentInfo>();
                infoDic.Add(row.type, listInfo);
            }

            listInfo.Add(row);
        }

        utility.End();
    }

    /// <summary>
    /// Field order must match the first section written by WriteBinary: three Int32 and then a
    /// string.
    /// </summary>
    public static void ReadToken(BinaryReader br, ref TInfo row)
    {
        row.id = br.ReadInt32();
        row.minType = br.ReadInt32();
        row.sex = br.ReadInt32();
        row.name = br.ReadString();
    }

    public static void ReadTokenInfo(BinaryReader br, ref TContentInfo row)
    {
        row.id = br.ReadInt32();
        row.type = br.ReadInt32();
        row.info = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);
        // The absolute paths /root/labels and /root/labelInfos select the two sections; the extra
        // braces only scope the local names.
        XmlNode node = xmldoc.SelectSingleNode("/root/labels");
        {
            XmlNodeList recordsList = node.ChildNodes;
            utility.bw.Write(recordsList.Count);

            foreach (XmlElement xmlElementChild in recordsList)
            {
                // 编号
                int id = int.Parse(xmlElementChild.GetAttribute("id"));
                utility.bw.Write(id);
                // 类型
                int tType = int.Parse(xmlElementChild.GetAttribute("minType"));
                utility.bw.Write(tType);
                //性别属性
                int sex = int.Parse(xmlElementChild.GetAttribute("sex"));
                utility.bw.Write(sex);
                // name and info pass through LocalizationReader before being written, so the
                // binary holds its result.
                string value = xmlElementChild.GetAttribute("name");
                value = Singleton<LocalizationReader>.instance.GetItem(value);
                utility.bw.Write(value);
            }
        }
        {
            XmlNode node2 = xmldoc.SelectSingleNode("/root/labelInfos");
            {
                XmlNodeList recordsList = node2.ChildNodes;
                utility.bw.Write(recordsList.Count);
                foreach (XmlElement xmlElementChild in recordsList)
                {
                    // 编号
                    int id = int.Parse(xmlElementChild.GetAttribute("id"));
                    utility.bw.Write(id);
                    // 类型
                    int tType = int.Parse(xmlElementChild.GetAttribute("type"));
                    utility.bw.Write(tType);
                    string value = xmlElementChild.GetAttribute("info");
                    value = Singleton<LocalizationReader>.instance.GetItem(value);
                    utility.bw.Write(value);
                }
            }
        }
        utility.End();
    }
}
