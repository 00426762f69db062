/*
 * Loads per-level stat rows from a binary table into a dictionary keyed by level. Each record is
 * twelve Int32 values, written from XML by WriteBinary after a leading count. ReadItem reads them
 * in the same order, so adding a stat means changing both methods. GetItem accepts either the key
 * struct or a plain level number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class LevelReader : Singleton<LevelReader>, TableInterface
{
    public LevelReader()
    {
		m_Datas = new Dictionary<TKey, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/level.bin";
    }

    private Dictionary<TKey, TInfo> m_Datas;

    public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }

	public struct TKey
	{
		public TKey(int _id)
		{
		    id = _id;
		}
		public int id;
	}

    public class TInfo
    {
		public TKey key;
		public int Level;
		public int Exp;
		public int MaxSta;
		public int Man;
		public int Int;
		public int Dex;
		public int Per;
		public int Cha;
		public int Fee;
		public int Inside;
		public int OutSide;
		public int MaxAttent;
    }

	public TInfo GetItem(TKey key)
	{
		if (m_Datas.ContainsKey(key) == false)
			return null;
		return m_Datas[key];
	}

	/// <summary>
	/// Convenience overload that returns null for a level with no row.
	/// </summary>
	public TInfo GetItem(int level)
	{
		return GetItem(new TKey(level));
	}

    public void ReadBinary()
    {
        m_Datas.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            TInfo row = new TInfo();
            ReadItem(br, ref row);
            // Add throws on a repeated level value.
            m_Datas.Add(row.key, row);
        }
        utility.End();
    }

    /// <summary>
    /// 二进制数据读取中效
    /// </summary>
	public static void ReadItem(BinaryReader br, ref TInfo row)
    {
		row.key.id = br.ReadInt32();
		// Level is not stored separately in the binary; it is copied from the key read just
		// before.
		row.Level = row.key.id;
		row.Exp = br.ReadInt32();
		row.MaxSta = br.ReadInt32();
		row.Man = br.ReadInt32();
		row.Int = br.ReadInt32();
		row.Dex = br.ReadInt32();
		row.Per = br.ReadInt32();
		row.Cha = br.ReadInt32();
		row.Fee = br.ReadInt32();
		row.Inside = br.ReadInt32();
		row.OutSide = br.ReadInt32();
		row.MaxAttent = br.ReadInt32();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);
        XmlNode node = xmldoc.SelectSingleNode("root/RECORDS");

        XmlNodeList recordsList = node.ChildNodes;
        utility.bw.Write(recordsList.Count);
        foreach (XmlElement xmlElementChild in recordsList)
        {
			// Every attribute must be present and numeric, since int.Parse throws otherwise. The
			// Outside attribute feeds the OutSide field.
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Level")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Exp")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("MaxSta")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Man")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Int")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Dex")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Per")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Cha")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Fee")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Inside")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Outside")));
			utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("MaxAttent")));
        }
        utility.End();
    }
}
