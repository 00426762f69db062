/*
 * Loads VIP settings keyed by VIP level and setting type, each with a value kept as text, and
 * offers static queries that search the levels for one type. ReadBinary also records the highest
 * level it sees. The queries scan levels 0 to 32 in different directions and parse values as
 * integers, treating unparsable text as 0. WriteBinary converts XML records, with Desc localized,
 * into the count-prefixed layout that ReadItem reads.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class VIPReader : Singleton<VIPReader>, TableInterface
{
	/// <summary>
	/// version=2.3.2951.8
	/// count 4
	/// col0 VipLevel
	/// col1 ConfigType
	/// col2 ConfigValue
	/// col3 Desc
	/// </summary>

    public struct TKey
    {
        public int level;
        public int type;

        public TKey(int _level, int _type)
        {
            level = _level;
            type = _type;
        }
    }

    public class TInfo
    {
        public TKey key;
        public string ConfigValue;
        public string Desc;
    }

    /// <summary>
    /// The largest level among loaded rows; it starts at 0 and only grows.
    /// </summary>
    private int maxVipLevel;
    private Dictionary<TKey, TInfo> m_Datas = new Dictionary<TKey, TInfo>();

    public VIPReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/vipConfig.bin";
    }

    public int MaxVipLevel
    {
        get { return maxVipLevel; }
    }

    public Dictionary<TKey, TInfo> datas
    {
        get { return m_Datas; }
    }

    public static int GetVipValue(RALSAVO.VIPConfigType vipType, int vipLevel)
    {
        // Walks down from the given level, so a level without this type falls back to the nearest
        // lower level that has it. If only level 3 holds "20", asking for level 5 yields 20. A
        // negative level or no match gives 0.
        for (; vipLevel >= 0; --vipLevel)
        {
            TInfo tInfo = VIPReader.instance.GetItem(new VIPReader.TKey(vipLevel, (int)vipType));
            if (tInfo != null)
            {
                int value = 0;
                int.TryParse(tInfo.ConfigValue, out value);
                return value;
            }
        }
        return 0;
    }

    public static VIPReader.TInfo GetVipLowestTable(RALSAVO.VIPConfigType vipType)
    {
        // Scans upward and skips the values "0" and empty, so it returns the lowest level whose
        // setting is non-zero text.
        for (int i = 0; i <= 32; ++i)
        {
            TInfo tInfo = VIPReader.instance.GetItem(new VIPReader.TKey(i, (int)vipType));
            if (tInfo != null && tInfo.ConfigValue != "0" && tInfo.ConfigValue != string.Empty)
            {
                return tInfo;
            }
        }
        return null;
    }

    public static VIPReader.TInfo GetVipLowestTable(RALSAVO.VIPConfigType vipType, int configValue)
    {
        for (int i = 0; i <= 32; ++i)
        {
            TInfo tInfo = VIPReader.instance.GetItem(new VIPReader.TKey(i, (int)vipType));
            if (tInfo != null)
            {
                int value = 0;
                int.TryParse(tInfo.ConfigValue, out value);
                // Non-numeric values count as 0, so a configValue of 0 or less matches the first
                // row found.
                if (value >= configValue)
                {
                    return tInfo;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// 获取VIP最大值
    /// </summary>
    /// <param name="vipType"></param>
    /// <returns></returns>
    public static int VipMaxValue(RALSAVO.VIPConfigType vipType)
    {
        // Scans downward from 32, so the value comes from the highest level that has this type,
        // even if that value is 0.
        for (int i = 32; i >= 0; --i)
        {
            TInfo tInfo = VIPReader.instance.GetItem(new VIPReader.TKey(i, (int)vipType));
            if (tInfo != null)
            {
                int value = 0;
                int.TryParse(tInfo.ConfigValue, out value);
                return value;
            }
        }
        return 0;
    }
    // 查找数据
    public TInfo GetItem(TKey key)
    {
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
            TInfo column = new TInfo();
            ReadItem(br, ref column);
            if (maxVipLevel < column.key.level)
                maxVipLevel = column.key.level;
            m_Datas.Add(column.key, column);
        }
        table.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.level = br.ReadInt32();
        row.key.type = br.ReadInt32();
        row.ConfigValue = br.ReadString();
        row.Desc = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility table = new XmlDataUtility();
        XmlDocument xmlDoc = table.BeginWriteBinary(strRoot, strFile);

        XmlNode root = xmlDoc.SelectSingleNode("root/RECORDS");
        XmlNodeList itemNodeList = root.ChildNodes;
        table.bw.Write(itemNodeList.Count);
        foreach (XmlElement el in itemNodeList)
        {
			table.bw.Write(int.Parse(el.GetAttribute("VipLevel")));
			table.bw.Write(int.Parse(el.GetAttribute("ConfigType")));
			table.bw.Write(el.GetAttribute("ConfigValue"));
			// Desc is stored already localized, found with the Desc attribute as its key.
			string desc = Singleton<LocalizationReader>.instance.GetItem(el.GetAttribute("Desc"));
			table.bw.Write(desc);
        }
        table.End();
    }
}
