/*
 * Loads activity configuration rows from a binary table into memory, and builds that binary from
 * an XML source. The constructor calls ReadBinary. ReadBinary reads an Int32 row count and decodes
 * each row through ReadItem. Each row goes into an ID-keyed dictionary used by GetItem and into an
 * ordered list that GetItemList scans. WriteBinary emits fields in exactly the order ReadItem
 * consumes them, so the two must change together. Each row's prize string is split into two item
 * lists at the index given by Option_6.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ActVo
{
    public uint BigType;
    public string BigTypeDesc;
    public uint ActBatch;
    public uint EndTime;
    public uint ID;
    public uint Open;
    public string OptionDesc;
    public uint Option_1;
    public uint Option_2;
    public uint Option_3;
    public uint Option_4;
    public uint Option_5;
    public uint Option_6;
    public uint Option_7;
    public uint Option_8;
    public uint PreTime;
    /// <summary>
    /// Holds the leading prize entries: the first Option_6 of them, or every entry when Option_6 is
    /// 0.
    /// </summary>
    public List<RALSAVO.ItemBase> PrizeList;
    /// <summary>
    /// Holds the prize entries from index Option_6 onward; it is always empty when Option_6 is 0.
    /// </summary>
    public List<RALSAVO.ItemBase> UsePrizeList;
    public uint PrizeTime;
    public uint ProgressType;
    public uint StartTime;
    public uint StdValue_1;
    public uint StdValue_2;
    public uint StdValue_3;
    public uint SubType;
    public string SubTypeDesc;
    public uint Type;
    public string TypeDesc;

    /// <summary>
    /// Filled from the localized MainTitle, SubTitle and Title XML attributes respectively.
    /// </summary>
    public string Mainttl;
    public string Subttl;
    public string Title;
    public uint Mode;
}

public class ActConfigTable : Singleton<ActConfigTable>, TableInterface
{
    /// <summary>
    /// Maps row ID to row for GetItem; m_DataLists keeps every row in file order for filtered
    /// scans.
    /// </summary>
    private Dictionary<uint, ActVo> m_Datas;
    private List<ActVo> m_DataLists;

    public ActConfigTable()
    {
        // Both collections must exist before ReadBinary clears and fills them, and registration
        // with ReaderManger happens only after the table has loaded.
        this.m_Datas = new Dictionary<uint, ActVo>();
        m_DataLists = new List<ActVo>();
        this.ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }
    public string GetBinPath()
    {
        return "Table/" + "ActConfig" + ".bin";
    }

    /// <summary>
    /// Returns null rather than throwing when no row has the given ID.
    /// </summary>
    public ActVo GetItem(uint id)
    {
        if (!this.m_Datas.ContainsKey(id))
        {
            return null;
        }
        return this.m_Datas[id];
    }

    /// <summary>
    /// Scans every row in file order and returns a new, possibly empty list on each call, so
    /// callers may change it without touching the table.
    /// </summary>
    public List<ActVo> GetItemList(uint bigType, uint type)
    {
        List<ActVo> vList = new List<ActVo>();
        foreach (ActVo vo in m_DataLists)
        {
            if (bigType == vo.BigType && vo.Type == type)
            {
                vList.Add(vo);
            }
        }
        return vList;
    }

    public void ReadBinary()
    {
        // Clearing both collections first lets ReadBinary be called again to reload without
        // keeping stale rows.
        this.m_Datas.Clear();
        m_DataLists.Clear();
        XmlDataUtility cache = new XmlDataUtility();
        BinaryReader br = cache.BeginReaderBinary(GetBinPath());
        // The file begins with the Int32 row count written by WriteBinary; the rows follow back to
        // back with no separators.
        int num = br.ReadInt32();
        for (int i = 0; i < num; i++)
        {
            ActVo row = new ActVo();
            ReadItem(br, ref row);
            Util.TryAddValue<uint, ActVo>(this.m_Datas, row.ID, row);
            // The list receives every row unconditionally, so it can hold rows whose ID already
            // sits in the dictionary.
            m_DataLists.Add(row);
        }
        cache.End();
    }
    /// <summary>
    /// Returns the prize entries at index num and beyond. With "101-2|102-5|103-1" and num 2 the
    /// result is [103×1]. With num 0 nothing is taken, because the inner check skips every segment.
    /// A malformed segment logs the whole string and stops the loop, keeping the entries parsed
    /// before it.
    /// </summary>
    static List<RALSAVO.ItemBase> GetUseItemListTry(string val, uint num)
    {
        List<RALSAVO.ItemBase> vList = new List<RALSAVO.ItemBase>();
        string[] arrayStr = val.Split('|');
        for (int i = 0; i < arrayStr.Length; i++)
        {
            if (i >= num)
            {
                if (num != 0)
                {
                    string s = arrayStr[i];
                    string[] prizes = s.Split('-');
                    if (prizes.Length < 2)
                    {
                        Debug.LogError(val);
                        break;
                    }
                    RALSAVO.ItemBase item = new RALSAVO.ItemBase();
                    item.nItemID = System.Convert.ToInt32(prizes[0]);
                    item.nQuantity = System.Convert.ToUInt32(prizes[1]);
                    vList.Add(item);
                }
            }
        }
        return vList;
    }
    /// <summary>
    /// Returns the first num prize entries, or all of them when num is 0. Each '|'-separated
    /// segment must read "itemId-quantity"; with "101-2|102-5|103-1" and num 2 the result is
    /// [101×2, 102×5]. An empty string splits into one empty segment, which logs an error and
    /// yields an empty list.
    /// </summary>
    static List<RALSAVO.ItemBase> GetItemListTry(string val, uint num)
    {
        List<RALSAVO.ItemBase> vList = new List<RALSAVO.ItemBase>();
        string[] arrayStr = val.Split('|');
        for (int i = 0; i < arrayStr.Length; i++)
        {
            if (i < num || num == 0)
            {
                string s = arrayStr[i];
                string[] prizes = s.Split('-');
                // Parts after the second '-' are ignored; Convert throws FormatException on parts
                // that are not numeric.
                if (prizes.Length < 2)
                {
                    Debug.LogError(val);
                    break;
                }
                RALSAVO.ItemBase item = new RALSAVO.ItemBase();
                item.nItemID = System.Convert.ToInt32(prizes[0]);
                item.nQuantity = System.Convert.ToUInt32(prizes[1]);
                vList.Add(item);
            }
        }
        return vList;
    }
    /// <summary>
    /// Reads fields in exactly the order WriteBinary writes them; reordering or adding a field on
    /// only one side misaligns every later read. Strings use BinaryReader's length-prefixed format,
    /// which matches BinaryWriter.Write(string).
    /// </summary>
    public static void ReadItem(BinaryReader br, ref ActVo row)
    {
        row.BigType = br.ReadUInt32();
        row.BigTypeDesc = br.ReadString();
        row.ActBatch = br.ReadUInt32();
        row.EndTime = br.ReadUInt32();
        row.ID = br.ReadUInt32();
        row.Open = br.ReadUInt32();
        row.OptionDesc = br.ReadString();
        row.Option_1 = br.ReadUInt32();
        row.Option_2 = br.ReadUInt32();
        row.Option_3 = br.ReadUInt32();
        row.Option_4 = br.ReadUInt32();
        row.Option_5 = br.ReadUInt32();
        row.Option_6 = br.ReadUInt32();
        row.Option_7 = br.ReadUInt32();
        row.Option_8 = br.ReadUInt32();
        row.PreTime = br.ReadUInt32();
        // The prize text is stored raw and parsed here at load time, after Option_6 has been read,
        // because both lists depend on it.
        string str = br.ReadString();
        row.PrizeList = GetItemListTry(str, row.Option_6);
        row.UsePrizeList = GetUseItemListTry(str, row.Option_6);
        row.PrizeTime = br.ReadUInt32();
        row.ProgressType = br.ReadUInt32();
        row.StartTime = br.ReadUInt32();
        row.StdValue_1 = br.ReadUInt32();
        row.StdValue_2 = br.ReadUInt32();
        row.StdValue_3 = br.ReadUInt32();
        row.SubType = br.ReadUInt32();
        row.SubTypeDesc = br.ReadString();
        row.Type = br.ReadUInt32();
        row.TypeDesc = br.ReadString();

        row.Mainttl = br.ReadString();
        row.Subttl = br.ReadString();
        row.Title = br.ReadString();
        row.Mode = br.ReadUInt32();
    }

    /// <summary>
    /// Builds the binary from the XML element "signPrizeConfig": it writes the child count, then
    /// each child's attributes as uint or string in ReadItem's order. Description and title
    /// attributes are replaced by what LocalizationActivityReader.GetItem returns for them, while
    /// PrizeList is written as raw text.
    /// </summary>
    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility cache = new XmlDataUtility();
        XmlDocument xmlDoc = cache.BeginWriteBinary(strRoot, strFile);
        XmlNode res1002Node = xmlDoc.SelectSingleNode("signPrizeConfig");
        XmlNodeList xmlList = res1002Node.ChildNodes;
        cache.bw.Write(xmlList.Count);
        foreach (XmlElement element in xmlList)
        {
            // GetAttribute returns an empty string for a missing attribute, and uint.Parse throws
            // on it, so every numeric attribute must be present on each element.
            cache.bw.Write(uint.Parse(element.GetAttribute("BigType")));
            string strBigTypeDesc = element.GetAttribute("BigTypeDesc");
            strBigTypeDesc = Singleton<LocalizationActivityReader>.instance.GetItem(strBigTypeDesc);
            cache.bw.Write(strBigTypeDesc);
            cache.bw.Write(uint.Parse(element.GetAttribute("ActBatch")));
            cache.bw.Write(uint.Parse(element.GetAttribute("EndTime")));
            cache.bw.Write(uint.Parse(element.GetAttribute("ID")));
            cache.bw.Write(uint.Parse(element.GetAttribute("Open")));
            string strOptionDesc = element.GetAttribute("OptionDesc");
            strOptionDesc = Singleton<LocalizationActivityReader>.instance.GetItem(strOptionDesc);
            cache.bw.Write(strOptionDesc);
            cache.bw.Write(uint.Parse(element.GetAttribute("Option_1")));
            cache.bw.Write(uint.Parse(element.GetAttribute("Option_2")));
            cache.bw.Write(uint.Parse(element.GetAttribute("Option_3")));
            cache.bw.Write(uint.Parse(element.GetAttribute("Option_4")));
            cache.bw.Write(uint.Parse(element.GetAttribute("Option_5")));
            cache.bw.Write(uint.Parse(element.GetAttribute("Option_6")));
            cache.bw.Write(uint.Parse(element.GetAttribute("Option_7")));
            cache.bw.Write(uint.Parse(element.GetAttribute("Option_8")));
            cache.bw.Write(uint.Parse(element.GetAttribute("PreTime")));
            cache.bw.Write(element.GetAttribute("PrizeList"));
            cache.bw.Write(uint.Parse(element.GetAttribute("PrizeTime")));
            cache.bw.Write(uint.Parse(element.GetAttribute("ProgressType")));
            cache.bw.Write(uint.Parse(element.GetAttribute("StartTime")));
            cache.bw.Write(uint.Parse(element.GetAttribute("StdValue_1")));
            cache.bw.Write(uint.Parse(element.GetAttribute("StdValue_2")));
            cache.bw.Write(uint.Parse(element.GetAttribute("StdValue_3")));
            cache.bw.Write(uint.Parse(element.GetAttribute("SubType")));
            string strSubTypeDesc = element.GetAttribute("SubTypeDesc");
            strSubTypeDesc = Singleton<LocalizationActivityReader>.instance.GetItem(strSubTypeDesc);
            cache.bw.Write(strSubTypeDesc);
            cache.bw.Write(uint.Parse(element.GetAttribute("Type")));
            string strTypeDesc = element.GetAttribute("TypeDesc");
            strTypeDesc = Singleton<LocalizationActivityReader>.instance.GetItem(strTypeDesc);
            cache.bw.Write(strTypeDesc);

            string mainTtl = element.GetAttribute("MainTitle");
            mainTtl = Singleton<LocalizationActivityReader>.instance.GetItem(mainTtl);
            cache.bw.Write(mainTtl);

            string subTtl = element.GetAttribute("SubTitle");
            subTtl = Singleton<LocalizationActivityReader>.instance.GetItem(subTtl);
            cache.bw.Write(subTtl);

            string ttl = element.GetAttribute("Title");
            ttl = Singleton<LocalizationActivityReader>.instance.GetItem(ttl);
            cache.bw.Write(ttl);

            // Mode is written last, matching the last read in ReadItem.
            cache.bw.Write(uint.Parse(element.GetAttribute("Mode")));
        }
        cache.End();
    }
}
