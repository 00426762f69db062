/*
 * Loads lover-value levels from a binary table, keyed by level and also kept in a list sorted by
 * LoverValue ascending. GetLoverInfo scans that sorted list for the next threshold above a given
 * value. GetLoverLevel and GetLoverValueProgress derive the level and the fraction of progress
 * toward it from that entry.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Collections.Generic;

public class LoverValueReader : Singleton<LoverValueReader>, TableInterface
{
	public struct TKey
	{
		public int id;
		public TKey(int _id)
		{
			id = _id;
		}
	}
	
	public class TInfo
	{
		public TKey key;
		public int LoverValueLevel;
		public string Title;
		public int LoverValue;
		public int KeepsakeLevel;
	}

	private Dictionary<TKey, TInfo> m_Datas;
	private List<TInfo> AllInfos;

	public LoverValueReader()
	{
		m_Datas = new Dictionary<TKey, TInfo>();
		AllInfos = new List<TInfo>();
		ReadBinary();

		ReaderManger.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/loverValueConfig.bin";
	}

	public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }

	public TInfo GetItem(TKey key)
	{
		if (!m_Datas.ContainsKey(key)) return null;
		return m_Datas[key];
	}

	public TInfo GetItem(int level) {
		return GetItem(new TKey(level));
	}

	public void ReadBinary()
	{
		m_Datas.Clear();
		AllInfos.Clear();

		XmlDataUtility util = new XmlDataUtility();
		BinaryReader br = util.BeginReaderBinary(GetBinPath());
		int count = br.ReadInt32();
		for (int i = 0; i < count; ++i)
		{
			TInfo row = new TInfo();
			ReadItem(br, ref row);
			m_Datas.Add(row.key, row);
			AllInfos.Add(row);
		}
		// The scan in GetLoverInfo depends on this ascending order.
		AllInfos.Sort((TInfo t1, TInfo t2) =>
		{
			return t1.LoverValue.CompareTo(t2.LoverValue);
		});
		util.End();
	}

	//通过 LoverValue 得到当前
	public TInfo GetLoverInfo(int loverValue)
	{
		if (AllInfos.Count <= 0)
		{
			return null;
		}
		foreach (TInfo info in AllInfos)
		{
			if (info.LoverValue > loverValue)
			{
				return info;
			}
		}

		return AllInfos[AllInfos.Count - 1];
	}

	public int GetLoverLevel(int loverValue)
	{
		TInfo info = GetLoverInfo(loverValue);
		if (info == null)
		{
			return 0;
		}
		return info.LoverValueLevel;
	}

	/// <summary>
	/// 获取当前情侣值等级进度
	/// </summary>
	public float GetLoverValueProgress(int loverValue)
	{
		TInfo info = GetLoverInfo(loverValue);
		float start = 0f;
		float end = 0f;
		// The start threshold is looked up by level minus one, so levels must run consecutively.
		// Level 1 starts from 0.
		if(info.LoverValueLevel > 1)
		{
			start = GetItem(info.LoverValueLevel - 1).LoverValue;
		}
		end = info.LoverValue;
		// With 150 and levels 100 and 300, this is (150-100)/(300-100), which gives 0.25. A value
		// past the top threshold, such as 700 against 300 and 600, gives 1.33, which is clamped to
		// 1.
		float value = (float)(loverValue - start) / (float)(end - start) ;
		if(value < 0f)
		{
			value = 0f;
		}
		if(value > 1f)
		{
			value = 1f;
		}
		return value;
	}

	public static void ReadItem(System.IO.BinaryReader br, ref TInfo row)
	{
		row.key.id = br.ReadInt32();
		// The file stores the level once; it serves as both the key and LoverValueLevel.
		row.LoverValueLevel = row.key.id;
		row.Title = br.ReadString();
		row.LoverValue = br.ReadInt32();
		row.KeepsakeLevel = br.ReadInt32();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility util = new XmlDataUtility();
		System.Xml.XmlDocument doc = util.BeginWriteBinary(strRoot, strFile);
		System.Xml.XmlNode root = doc.SelectSingleNode("RECORDS");
		System.Xml.XmlNodeList childNodes = root.ChildNodes;
		util.bw.Write(childNodes.Count);
		foreach (System.Xml.XmlElement item in childNodes)//<Table> 循环遍历每个<table>
		{
			util.bw.Write(int.Parse(item.GetAttribute("LoverValueLevel")));
			string str1 = item.GetAttribute("Title");
			str1 = LocalizationReader.instance.GetItem(str1);
			util.bw.Write(str1);
			util.bw.Write(int.Parse(item.GetAttribute("LoverValue")));
			util.bw.Write(int.Parse(item.GetAttribute("KeepsakeLevel")));
		}
		util.End();
	}
}
