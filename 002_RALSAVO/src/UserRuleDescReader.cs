/*
 * Turns a spreadsheet of rule description lines, grouped under names, into a binary of styled text
 * rows, and loads that binary into a list of groups. WriteBinary walks the spreadsheet rows and
 * starts a new group whenever the first column holds a name. It gathers each later row's text
 * cells into the current group. It then writes the group count and, for each group, its name, its
 * row count and its rows, with font size, colour, alignment and spacing as integers. ReadBinary
 * reads the same layout, keeps groups by position and drops their names.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System.IO;

public class UserRuleDescReader : Singleton<UserRuleDescReader>, TableInterface
{
    /// <summary>
    /// col0 Desc
    /// col1 FontSize
    /// col2 FontColor
    /// col3 Align
    /// col4 SpaceY
    /// </summary>

    public class TInfo
    {
        /// <summary>
        /// One styled line as loaded: color is built from a packed integer, and align is cast from
        /// the stored integer.
        /// </summary>
        public string desc;
        public int    iFontSize;
        public Color  color;
        public UIWidget.Pivot  align;
        public int    iSpaceY;
    }

    /// <summary>
    /// The same row as raw cell text, held until the whole sheet is grouped; it is converted only
    /// while writing.
    /// </summary>
    public class TempInfo
    {
        public string desc;
        public string iFontSize;
        public string color;
        public string align;
        public string iSpaceY;
    }

    /// <summary>
    /// The outer index is the group's position in the file, and the inner index is the line's
    /// position within that group.
    /// </summary>
    private List<List<TInfo>> m_Datas = new List<List<TInfo>>();

    public UserRuleDescReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }
   
    public string GetBinPath()
    {
        return "Table/UserRuleDesc.bin";
    }
    public List<List<TInfo>> datas
    {
        get { return m_Datas; }
    }
    public void ReadBinary()
    {
        m_Datas.Clear();
        XmlDataUtility table = new XmlDataUtility();

        BinaryReader br = table.BeginReaderBinary(GetBinPath());
        if (br == null)
            return;

        int groupCount = br.ReadInt32();
        for (int i = 0; i < groupCount; ++i)
        {
            // The group name is read only to move past it; lookups go by group position.
            string groupName = br.ReadString();
            List<TInfo> subTitleList = new List<TInfo>();
            m_Datas.Add(subTitleList);

            int iLinesCount = br.ReadInt32();
            for (int j = 0; j < iLinesCount; ++j)
            {
                TInfo column = new TInfo();
                column.desc = br.ReadString();
                column.iFontSize = br.ReadInt32();
                // The colour was written as a signed int parsed from hex, and the cast to uint
                // restores the same bits. So "FFFFFFFF", stored as -1, comes back as 4294967295.
                column.color = GameUtils.IntToColor((uint)br.ReadInt32());
                column.align = (UIWidget.Pivot)br.ReadInt32();
                column.iSpaceY = br.ReadInt32();
                subTitleList.Add(column);
            }
        }
        table.End();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility table = new XmlDataUtility();
        XmlDocument xmlDoc = table.BeginWriteBinary(strRoot, strFile);
        XmlNodeList rows = XmlDataUtility.GetMSORows(xmlDoc, "common");

        Dictionary<string, List<TempInfo>> tempDatas = new Dictionary<string, List<TempInfo>>();
        string curSubListName = string.Empty;
        List<TempInfo> curTempValueList = null;
        if (rows.Count > 0)
        {
            // Row 0 is skipped, as it is taken as the header row.
            for (int i = 1; i < rows.Count; ++i)
            {
                XmlNode row = rows.Item(i);
                XmlNodeList cellList = ((XmlElement)row).GetElementsByTagName("Cell");
                int index = 0;
                XmlElement el = (XmlElement)cellList.Item(index);
                // A cell with ss:Index sits at that column after skipped empty cells. With no
                // ss:Index, the first cell is the name column and the text cells start at the
                // second cell. With an ss:Index other than "1", the name column was empty and the
                // first cell is already Desc.
                string strIndex = el.GetAttribute("ss:Index");
                if (strIndex == string.Empty)
                {
                    index++;
                }
                if (strIndex == string.Empty || strIndex == "1")
                {
                    if (!string.IsNullOrEmpty(el.InnerText))
                    {
                        // A group name seen before is logged and its row skipped. Later rows with
                        // no name keep going into the group that was current before it.
                        if (tempDatas.ContainsKey(el.InnerText))
                        {
                            Debug.LogError("RuleDesc唯一性测试失败============请马上修正==========：" + el.InnerText);
                            continue;
                        }
                        curSubListName = el.InnerText;
                        if (!tempDatas.ContainsKey(curSubListName))
                        {
                            curTempValueList = new List<TempInfo>();
                            tempDatas.Add(curSubListName, curTempValueList);
                        }
                    }
                }

                // Rows before the first group name are ignored.
                if (curTempValueList == null)
                    continue;

                XmlElement elDesc = (XmlElement)cellList.Item(index++);
                // A row with an empty Desc is dropped without reading its other cells.
                if(string.IsNullOrEmpty(elDesc.InnerText))
                    continue;
                TempInfo curValueInfo = new TempInfo();
                curValueInfo.desc = elDesc.InnerText;

                XmlElement elFontSize = (XmlElement)cellList.Item(index++);
                curValueInfo.iFontSize = elFontSize.InnerText;

                XmlElement elColor = (XmlElement)cellList.Item(index++);
                curValueInfo.color = elColor.InnerText;

                XmlElement elAlign = (XmlElement)cellList.Item(index++);
                curValueInfo.align = elAlign.InnerText;

                XmlElement elSpaceY = (XmlElement)cellList.Item(index++);
                curValueInfo.iSpaceY = elSpaceY.InnerText;

                curTempValueList.Add(curValueInfo);

            }
        }

        table.bw.Write((int)tempDatas.Count);
        foreach (KeyValuePair<string, List<TempInfo>> kvp in tempDatas)
        {
            table.bw.Write(kvp.Key);
            table.bw.Write((int)kvp.Value.Count);
            for (int i = 0; i < kvp.Value.Count; ++i)
            {
                TempInfo valueInfo = kvp.Value[i];
                table.bw.Write(valueInfo.desc);
                // Font size and spacing are parsed as decimal and colour as hexadecimal. A
                // malformed cell therefore throws here, after all rows were gathered.
                table.bw.Write(int.Parse(valueInfo.iFontSize));
                table.bw.Write(System.Convert.ToInt32(valueInfo.color, 16));
                // Alignment text becomes the integer that the reader casts to UIWidget.Pivot: left
                // is 0, center is 4 and right is 2.
                if (valueInfo.align == "left")
                {
                    table.bw.Write((int)0);
                }
                else if (valueInfo.align == "center")
                {
                    table.bw.Write((int)4);
                }
                else if (valueInfo.align == "right")
                {
                    table.bw.Write((int)2);
                }
                else
                {
                    // An unknown align value is logged and written as left so later fields stay
                    // in place.
                    Debug.LogError("align error");
                    table.bw.Write((int)0);
                }
                table.bw.Write(int.Parse(valueInfo.iSpaceY));
            }
        }

        table.End();
    }
}
