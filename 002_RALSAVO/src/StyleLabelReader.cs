/*
 * Loads a table of integer keys and localized label strings from a binary file, and builds that
 * file from XML in a separate step. WriteBinary keeps only the XML rows that pass a key and Show
 * filter and localizes each Desc. It then writes a count followed by key and label pairs.
 * ReadBinary reads the same layout back into a lookup by key and a list of keys in file order. The
 * constructor loads the data before it registers with ReaderManger.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// 称号
/// </summary>
public class StyleLabelReader : Singleton<StyleLabelReader>, TableInterface
{
    /// <summary>
    /// count 4
    /// col0 Label
    /// col1 Desc
    /// col2 Show
    /// col3 Source
    /// </summary>

    public class TInfo
    {
        public int key;
        public string label;
    }

    private Dictionary<int, TInfo> m_Datas = new Dictionary<int, TInfo>();
    /// <summary>
    /// Keys in the order they appear in the binary, alongside the unordered lookup in m_Datas.
    /// </summary>
    private List<int> m_Labels = new List<int>();

    public StyleLabelReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/stylelabel.bin";
    }
    public Dictionary<int, TInfo> datas
    {
        get { return m_Datas; }
    }
    public List<int> labels
    {
        get
        {
            return m_Labels;
        }
    }

    // 查找数据
    public TInfo GetItem(int key)
    {
        if (!m_Datas.ContainsKey(key))
            return null;

        return m_Datas[key];
    }

    public void ReadBinary()
    {
        // Both collections are cleared first, so a repeated load replaces the data instead of
        // adding to it. A key that appears twice in the file makes Dictionary.Add throw.
        m_Datas.Clear();
        m_Labels.Clear();
        XmlDataUtility table = new XmlDataUtility();
        BinaryReader br = table.BeginReaderBinary(GetBinPath());

        int iLinesCount = br.ReadInt32();
        for (int i = 0; i < iLinesCount; ++i)
        {
		    TInfo row = new TInfo();
            ReadItem(br, ref row);
            m_Datas.Add(row.key, row);
			m_Labels.Add(row.key);
        }
        table.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key = br.ReadInt32();
        row.label = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility table = new XmlDataUtility();
        XmlDocument xmlDoc = table.BeginWriteBinary(strRoot, strFile);
        XmlNode root = xmlDoc.SelectSingleNode("root/RECORDS");
        XmlNodeList itemNodeList = root.ChildNodes;

        List<TInfo> tempList = new List<TInfo>();
        foreach (XmlElement el in itemNodeList)
        {
            int key = int.Parse(el.GetAttribute("Label"));
            int show = int.Parse(el.GetAttribute("Show"));
            // Keys up to 6 are always kept, and higher keys only when Show is 1. So key 3 with
            // Show 0 is written, but key 8 with Show 0 is dropped.
            if (key <= 6 || (key > 6 && show == 1))
            {
                var binData = new TInfo();
                binData.key = key;
                // The label stored is the localized text found with Desc as its key, not the raw
                // attribute.
                string label = Singleton<LocalizationReader>.instance.GetItem(el.GetAttribute("Desc"));
                binData.label = label;
                tempList.Add(binData);
            }
        }
        // The count comes from the filtered list, so it matches the number of rows written after
        // it.
        table.bw.Write(tempList.Count);
        foreach (TInfo t in tempList)
        {
            table.bw.Write(t.key);
            table.bw.Write(t.label);
        }

        table.End();
    }
}
