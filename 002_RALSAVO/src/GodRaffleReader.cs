/*
 * Loads a table that maps a date string to four unsigned item values, each row coming from one XML
 * record. WriteBinary writes a row count followed by each row's date and four items. ReadItem
 * reads them back in that same order, and ReadBinary keys each row by its date.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using RALSAVO;

public class GodInfo
{
    public uint item1;
    public uint item2;
    public uint item3;
    public uint item4;
    public string date;
}

//神抽日期表配置表
public class GodRaffleTable : Singleton<GodRaffleTable>,TableInterface
{
    #region members

    /// <summary>
    /// Keyed by the date text exactly as it appears in the source, so lookups must match it
    /// character for character.
    /// </summary>
    private Dictionary<string, GodInfo> m_Datas;
    #endregion


    #region constructors

    public GodRaffleTable()
    {
        m_Datas = new Dictionary<string, GodInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    #endregion

    public string GetBinPath()
    {
        return "Table/godRaffle.bin";
    }
    #region accessors

    public Dictionary<string, GodInfo> datas
    {
        get
        {
            return m_Datas;
        }
    }

    #endregion


    #region get

    /// <summary>
    /// Returns null when no row has this exact date string.
    /// </summary>
    public GodInfo GetItem(string key)
    {
        if (!m_Datas.ContainsKey(key))
        {
            return null;
        }


        return m_Datas[key];
    }

    #endregion


    #region functions
    public void ReadBinary()
    {
        m_Datas.Clear();

        XmlDataUtility xmlData = new XmlDataUtility();
        BinaryReader br = xmlData.BeginReaderBinary(GetBinPath());
        int iCount = br.ReadInt32();
        for (int i = 0; i < iCount; ++i)
        {
            GodInfo item = new GodInfo();
            ReadItem(br, ref item);

            // Dictionary.Add throws on a repeated date, so each date may appear once in the
            // source.
            m_Datas.Add(item.date, item);
        }

        xmlData.End();
    }

    /// <summary>
    /// The date comes first as a length-prefixed string, followed by four unsigned integers.
    /// </summary>
    public static void ReadItem(BinaryReader br, ref GodInfo row)
    {
        row.date = br.ReadString();
        row.item1 = br.ReadUInt32();
        row.item2 = br.ReadUInt32();
        row.item3 = br.ReadUInt32();
        row.item4 = br.ReadUInt32();
    }


    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility xmlData = new XmlDataUtility();
        XmlDocument doc = xmlData.BeginWriteBinary(strRoot, strFile);

        {
            // A relative path from the document, so RECORDS must be the document element itself.
            XmlNode node = doc.SelectSingleNode("RECORDS");
            XmlNodeList nodeList = node.ChildNodes;
            xmlData.bw.Write(nodeList.Count);
            foreach (XmlElement ele in nodeList)
            {
                xmlData.bw.Write(ele.GetAttribute("Date"));
                // uint.Parse requires all four Item attributes to be present, numeric and
                // non-negative.
                xmlData.bw.Write(uint.Parse(ele.GetAttribute("Item1")));
                xmlData.bw.Write(uint.Parse(ele.GetAttribute("Item2")));
                xmlData.bw.Write(uint.Parse(ele.GetAttribute("Item3")));
                xmlData.bw.Write(uint.Parse(ele.GetAttribute("Item4")));
            }
        }
        xmlData.End();
    }
    #endregion
}
