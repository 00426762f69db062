/*
 * Exports the loverTask XML to a binary table, then loads it back as LoveTaskVo rows keyed by ID.
 * WriteBinary writes a record count followed by one record per child element. ReadItem must
 * consume the fields in exactly the order WriteBinary writes them. Desc, Name, TypeName and Tip
 * pass through LocalizationReader during export, so the binary file already holds translated text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
//爱心试炼表
public class LoveTaskVo
{
	public string Desc;
	public uint ID;
	public string Name;
	public uint NeedLevel;
	public string Prize;
	public uint Probability;
	public uint Quality;
	public uint SubType;
	public uint Type;
	public string TypeName;
	public uint color;
	public string tip;
	public string MoneyUse;
}

public class LoveTaskTable : Singleton<LoveTaskTable>, TableInterface
{
	private Dictionary<uint, LoveTaskVo> m_Datas;

	public LoveTaskTable()
	{
		m_Datas = new Dictionary<uint, LoveTaskVo>();
		ReadBinary();

		ReaderManger.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/loverTask.bin";
	}

	/// <summary>
	/// Builds a new list on every access, so callers may change it without touching the table.
	/// </summary>
	public List<LoveTaskVo> datas { get { return m_Datas.Values.ToList(); } }

	public LoveTaskVo GetItem(uint key)
	{
		if (!m_Datas.ContainsKey(key)) return null;
		return m_Datas[key];
	}

	public void ReadBinary()
	{
		m_Datas.Clear();
		XmlDataUtility util = new XmlDataUtility();
		BinaryReader br = util.BeginReaderBinary(GetBinPath());
		int count = br.ReadInt32();
		for (int i = 0; i < count; ++i)
		{
			LoveTaskVo row = new LoveTaskVo();
			ReadItem(br, ref row);
			// Dictionary.Add throws if two records share an ID.
			m_Datas.Add(row.ID, row);
		}
		util.End();
	}
  
	public static void ReadItem(System.IO.BinaryReader br, ref LoveTaskVo row)
	{
		row.Desc = br.ReadString();
		row.ID = br.ReadUInt32();
		row.Name = br.ReadString();
		row.NeedLevel = br.ReadUInt32();
		row.Prize = br.ReadString();
		row.Probability = br.ReadUInt32();
		row.Quality = br.ReadUInt32();
		row.SubType = br.ReadUInt32();
		row.Type = br.ReadUInt32();
		row.TypeName = br.ReadString();
		// Tip is read before color to match the write order, not the order of the fields in the
		// class.
		row.tip = br.ReadString();
		row.color = br.ReadUInt32();
		row.MoneyUse = br.ReadString();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility util = new XmlDataUtility();
		System.Xml.XmlDocument doc = util.BeginWriteBinary(strRoot, strFile);
		System.Xml.XmlNode root = doc.SelectSingleNode("loverTask");
		System.Xml.XmlNodeList childNodes = root.ChildNodes;
		util.bw.Write(childNodes.Count);
		foreach (System.Xml.XmlElement item in childNodes)//<Table> 循环遍历每个<table>
		{
			string _Desc = item.GetAttribute("Desc");
			_Desc = LocalizationReader.instance.GetItem(_Desc);
			util.bw.Write(_Desc);
			util.bw.Write(UInt32.Parse(item.GetAttribute("ID")));
			string _Name = item.GetAttribute("Name");
			_Name = LocalizationReader.instance.GetItem(_Name);
			util.bw.Write(_Name);
			util.bw.Write(UInt32.Parse(item.GetAttribute("NeedLevel")));
			util.bw.Write(item.GetAttribute("Prize"));
			util.bw.Write(UInt32.Parse(item.GetAttribute("Probability")));
			util.bw.Write(UInt32.Parse(item.GetAttribute("Quality")));
			util.bw.Write(UInt32.Parse(item.GetAttribute("SubType")));
			util.bw.Write(UInt32.Parse(item.GetAttribute("Type")));
			string _TypeName = item.GetAttribute("TypeName");
			_TypeName = LocalizationReader.instance.GetItem(_TypeName);
			util.bw.Write(_TypeName);
			string Tip = item.GetAttribute("Tip");
			Tip = LocalizationReader.instance.GetItem(Tip);
			util.bw.Write(Tip);
			// Color is parsed as hexadecimal, for example "FF0000" becomes 16711680.
			util.bw.Write(Convert.ToUInt32(item.GetAttribute("Color"), 16));
			util.bw.Write(item.GetAttribute("MoneyUse"));
		}
		util.End();
	}
}
