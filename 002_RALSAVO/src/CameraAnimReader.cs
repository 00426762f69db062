/*
 * Maps camera animation names to field-of-view values loaded from Table/cameraanim.bin, and writes
 * that binary from a cameras XML document. GetFov falls back to DEFAULT_FOV for names not in the
 * table, so callers get a number even for unknown animations.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

public class CameraAnimReader : Singleton<CameraAnimReader>,TableInterface
{
	/// <summary>
	/// 默认为 25
	/// </summary>
	public static int DEFAULT_FOV = 25;

	public class TInfo
	{
		public string name = string.Empty;							// 动画名称
		/// <summary>
		/// This default is read when each TInfo is created, and ReadItem then overwrites it with
		/// the value from the file.
		/// </summary>
		public int fov = DEFAULT_FOV;									// 模型现实视角
	}


	/// <summary>
	/// Keyed by name with the default string comparer, so lookups are case-sensitive.
	/// </summary>
	Dictionary<string, TInfo> m_Datas;

	/// <summary>
	/// 构造从文件中读取数据
	/// </summary>
	public CameraAnimReader()
	{
		m_Datas = new Dictionary<string, TInfo>();

		// 读取二进制
		ReadBinary();
		// 注册读表器
		Singleton<ReaderManger>.instance.Register(this);
	}

	/************************** 华丽丽的分割线 - 开始 (′･ω･`) ***************************/

	public string GetBinPath()
	{
		return "Table/cameraanim.bin";
	}

	/// <summary>
	/// 获取数据
	/// </summary>
	public Dictionary<string, TInfo> datas { get { return m_Datas; } }

	public TInfo GetItem(string name)
	{
		if (!m_Datas.ContainsKey(name))
		{
			return null;
		}

		return m_Datas[name];
	}

	public int GetFov(string name)
	{
		TInfo item = GetItem(name);
		if (item == null)
		{
			return DEFAULT_FOV;
		}

		return item.fov;
	}
	
	/// <summary>
	/// 读取二进制
	/// </summary>
	public void ReadBinary()
	{
		m_Datas.Clear();

		XmlDataUtility u = new XmlDataUtility();
		BinaryReader br = u.BeginReaderBinary(GetBinPath());

		Int32 length = br.ReadInt32();
		for (int i = 0; i < length; i++)
		{
			TInfo row = new TInfo();
			ReadItem(br, ref row);

			// Two entries with the same name make Add throw.
			m_Datas.Add(row.name, row);
		}
		u.End();
	}

	static public void ReadItem(BinaryReader br,ref TInfo row)
	{
		row.name = br.ReadString();
		row.fov = br.ReadInt32();
	}

	/// <summary>
	/// 写入二进制
	/// </summary>
	/// <param name="strRoot"></param>
	/// <param name="strFile"></param>
	static public void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility u = new XmlDataUtility();
		XmlDocument doc = u.BeginWriteBinary(strRoot, strFile);

		XmlNode root = doc.SelectSingleNode("cameras");
		XmlNodeList nodeList = root.ChildNodes;

		u.bw.Write(nodeList.Count);
		foreach (XmlElement element in nodeList)
		{
			u.bw.Write(element.GetAttribute("name"));
			// fov must be present and numeric, since the write side gives it no default.
			u.bw.Write(Int32.Parse(element.GetAttribute("fov")));
		}
		u.End();
	}
}
