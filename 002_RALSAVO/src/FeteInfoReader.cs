/*
 * Loads two keyed tables from one binary file: award rows keyed by grade, each holding two lists
 * of item-quantity pairs and a title, then grade rows that map a grade to a point value. The
 * static WriteBinary turns an XML source into that binary, and ReadBinary, run by the constructor,
 * reads it back. The binary carries no field tags, so both sides must agree field for field. Every
 * count, integer and string is read in exactly the order it was written, awards section first and
 * grades second.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;

public class FeteInfoReader : Singleton<FeteInfoReader>,TableInterface
{

    /// <summary>
    /// One grade row, built from a GRADES child: key comes from its Grade attribute and point from
    /// its Point attribute.
    /// </summary>
    public class TGradeInfo
    {
        public int key; 
        public int point;
    }

    /// <summary>
    /// One award row, keyed by the Grade attribute. The lists start empty and ReadItemAward only
    /// appends to them, so each row needs a fresh instance.
    /// </summary>
    public class TAwardInfo
    {
        public int key;
        public List<Award> onceAward = new List<Award>();
        public List<Award> seasonAward = new List<Award>();
        public string title;
    }

    public static int s_MaxRank = 9;


    #region members

    private Dictionary<int, TGradeInfo> m_GradeDatas;
    private Dictionary<int, TAwardInfo> m_AwardDatas;
    #endregion


    #region constructors

    /// <summary>
    /// Both tables exist and are filled before Register runs, so the reader is already loaded when
    /// it is registered.
    /// </summary>
    public FeteInfoReader()
    {
        m_GradeDatas = new Dictionary<int, TGradeInfo>();
        m_AwardDatas = new Dictionary<int, TAwardInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    #endregion

    public string GetBinPath()
    {
        return "Table/fete.bin";
    }
    #region accessors

    public Dictionary<int, TGradeInfo> gradeDatas
    {
        get
        {
            return m_GradeDatas;
        }
    }

    public Dictionary<int, TAwardInfo> awardDatas
    {
        get
        {
            return m_AwardDatas;
        }
    }
    #endregion


    #region get


    /// <summary>
    /// Returns null instead of throwing for an unknown grade, so callers must check the result.
    /// </summary>
    public TGradeInfo GetGradeItem(int key)
    {
        if (!m_GradeDatas.ContainsKey(key))
        {
            return null;
        }

        return m_GradeDatas[key];
    }

    public TAwardInfo GetAwardItem(int key)
    {
        if (!m_AwardDatas.ContainsKey(key))
        {
            return null;
        }

        return m_AwardDatas[key];
    }

    #endregion

    #region functions

    public void ReadBinary()
    {
        // Each table is cleared just before its own section is read. Calling ReadBinary again
        // therefore replaces the rows rather than merging them.
        m_AwardDatas.Clear();

        XmlDataUtility xmlData = new XmlDataUtility();
        BinaryReader br = xmlData.BeginReaderBinary(GetBinPath());
        // The first integer is the award row count, because WriteBinary emits the AWARDS section
        // before GRADES.
        int iCount = br.ReadInt32();
        for (int i = 0; i < iCount; ++i)
        {
            TAwardInfo item = new TAwardInfo();
            ReadItemAward(br, ref item);

            // Dictionary.Add throws on a duplicate key, so a Grade value must not repeat within
            // AWARDS.
            m_AwardDatas.Add(item.key, item);
        }

        m_GradeDatas.Clear();
        // The grade count follows directly after the last award row's title string.
        iCount = br.ReadInt32();
        for (int i = 0; i < iCount; ++i)
        {
            TGradeInfo item = new TGradeInfo();
            ReadItemGrade(br, ref item);

            m_GradeDatas.Add(item.key, item);
        }

        xmlData.End();
    }

    public static void ReadItemGrade(BinaryReader br, ref TGradeInfo row)
    {
        row.key = br.ReadInt32();
        row.point = br.ReadInt32();
    }

    /// <summary>
    /// Per-row layout: key, then the once-award count followed by that many (itemId, quantity)
    /// pairs, then the season-award count and its pairs, then a length-prefixed title.
    /// </summary>
    public void ReadItemAward(BinaryReader br, ref TAwardInfo row)
    {
        row.key = br.ReadInt32();

        for (int iCycle = br.ReadInt32(), i = 0; i < iCycle; i++)
        {
            Award award = new Award();

            award.itemId = br.ReadInt32();
            award.quantity = br.ReadInt32();

            row.onceAward.Add(award);
        }

        for (int iCycle = br.ReadInt32(), i = 0; i < iCycle; i++)
        {
            Award award = new Award();

            award.itemId = br.ReadInt32();
            award.quantity = br.ReadInt32();

            row.seasonAward.Add(award);
        }

        row.title = br.ReadString();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility xmlData = new XmlDataUtility();
        XmlDocument doc = xmlData.BeginWriteBinary(strRoot, strFile);

        {
            // Each AWARDS child becomes one row. The count written first is the number of child
            // nodes.
            XmlNode node = doc.SelectSingleNode("root/AWARDS");
            XmlNodeList nodeList = node.ChildNodes;
            xmlData.bw.Write(nodeList.Count);
            foreach (XmlElement ele in nodeList)
            {
                // Int32.Parse throws on a missing or non-numeric Grade, since GetAttribute returns
                // an empty string for an absent attribute. This aborts the conversion.
                xmlData.bw.Write(System.Int32.Parse(ele.GetAttribute("Grade")));

                List<Award> onceAwardList = new List<Award>();
                string strOnceAward = ele.GetAttribute("OnceAward");
                // The attribute holds pipe-separated "item-quantity" pairs. Line breaks are
                // stripped first so pairs wrapped across lines still join. For example,
                // "101-2|102-5" yields (101,2) and (102,5), while a piece like "103" or "1-2-3"
                // does not split into exactly two parts and is dropped.
                strOnceAward = strOnceAward.Replace("\r\n", string.Empty);
                if (strOnceAward != string.Empty)
                {
                    string[] items = strOnceAward.Split('|');
                    foreach (string str in items)
                    {
                        string[] itemCount = str.Split('-');
                        if (itemCount.Length != 2)
                        {
                            continue;
                        }

                        Award award = new Award();
                        award.itemId = System.Int32.Parse(itemCount[0]);
                        award.quantity = System.Int32.Parse(itemCount[1]);
                        onceAwardList.Add(award);
                    }
                }
                // The count written is the number of pairs that survived parsing, not the number
                // of pipe pieces, so the reader's loop matches exactly the pairs that follow.
                xmlData.bw.Write(onceAwardList.Count);
                foreach (Award item in onceAwardList)
                {
                    xmlData.bw.Write(item.itemId);
                    xmlData.bw.Write(item.quantity);
                }

                List<Award> seasonAwardList = new List<Award>();
                string strSeasonAward = ele.GetAttribute("SeasonAward");
                strSeasonAward = strSeasonAward.Replace("\r\n", string.Empty);
                if (strSeasonAward != string.Empty)
                {
                    string[] items = strSeasonAward.Split('|');
                    foreach (string str in items)
                    {
                        string[] itemCount = str.Split('-');
                        if (itemCount.Length != 2)
                        {
                            continue;
                        }

                        Award award = new Award();
                        award.itemId = System.Int32.Parse(itemCount[0]);
                        award.quantity = System.Int32.Parse(itemCount[1]);
                        seasonAwardList.Add(award);
                    }
                }
                xmlData.bw.Write(seasonAwardList.Count);
                foreach (Award item in seasonAwardList)
                {
                    xmlData.bw.Write(item.itemId);
                    xmlData.bw.Write(item.quantity);
                }

                // Written as a length-prefixed string, which ReadItemAward reads back with
                // ReadString. A missing attribute becomes an empty title.
                xmlData.bw.Write(ele.GetAttribute("SeasonTitle"));

            }
        }

        {
            // The grades section is written second. Each child contributes exactly two integers,
            // and both attributes are required by Int32.Parse.
            XmlNode node = doc.SelectSingleNode("root/GRADES");
            XmlNodeList nodeList = node.ChildNodes;
            xmlData.bw.Write(nodeList.Count);
            foreach (XmlElement ele in nodeList)
            {
                xmlData.bw.Write(System.Int32.Parse(ele.GetAttribute("Grade")));
                xmlData.bw.Write(System.Int32.Parse(ele.GetAttribute("Point")));
            }
        }


        xmlData.End();
    }
    #endregion
}
