using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Rule texts by rule key (e.g. "roleproperty_desc"): the first line of a group is the title, the
/// others are labels with font size, colour, alignment and spacing. The file has the layout that
/// UserRuleDescReader writes (group name, row count, rows); here the groups are kept by name.
/// </summary>
public class RuleDescReader : Singleton<RuleDescReader>, TableInterface
{
    public class TInfo
    {
        public string desc;
        public int iFontSize;
        public Color color;
        public UIWidget.Pivot align;
        public int iSpaceY;
    }

    private Dictionary<string, List<TInfo>> m_Datas = new Dictionary<string, List<TInfo>>();

    public RuleDescReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/RuleDesc.bin";
    }

    public List<TInfo> GetItem(string key)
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
        int groupCount = br.ReadInt32();
        for (int i = 0; i < groupCount; ++i)
        {
            string groupName = br.ReadString();
            List<TInfo> lines = new List<TInfo>();
            int linesCount = br.ReadInt32();
            for (int j = 0; j < linesCount; ++j)
            {
                TInfo column = new TInfo();
                column.desc = br.ReadString();
                column.iFontSize = br.ReadInt32();
                column.color = GameUtils.IntToColor((uint)br.ReadInt32());
                column.align = (UIWidget.Pivot)br.ReadInt32();
                column.iSpaceY = br.ReadInt32();
                lines.Add(column);
            }
            Util.TryAddValue(m_Datas, groupName, lines);
        }
        table.End();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        UserRuleDescReader.WriteBinary(strRoot, strFile);
    }
}
