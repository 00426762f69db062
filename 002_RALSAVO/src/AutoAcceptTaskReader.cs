/*
 * Loads a table of integer id to call value pairs from Table/auto_accept_task.bin into a
 * dictionary. It also writes that binary from the id and call attributes of a RECORDS XML
 * document. The constructor reads the table before registering with ReaderManger, and GetItem
 * returns null for an unknown id.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;




public class AutoAcceptTaskReader : Singleton<AutoAcceptTaskReader>,TableInterface
{
	public class TInfo
	{
		public int key;
		public int call;
	}
	
	Dictionary<int, TInfo> m_Datas;

	/// <summary>
	/// 构造从文件中读取数据
	/// </summary>
	public AutoAcceptTaskReader()
	{
		m_Datas = new Dictionary<int, TInfo>();

		// 读取二进制
		ReadBinary();
		// 注册读表器
		Singleton<ReaderManger>.instance.Register(this);
	}

	/************************** 华丽丽的分割线 - 开始 (′･ω･`) ***************************/

	public string GetBinPath()
	{
		return "Table/auto_accept_task.bin";
	}


	/// <summary>
	/// 获取数据
	/// </summary>
	public Dictionary<int, TInfo> datas { get { return m_Datas; } }

	public TInfo GetItem(int key)
	{
		if (!m_Datas.ContainsKey(key))
		{
			return null;
		}

		return m_Datas[key];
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

			// A repeated id in the file makes Add throw.
			m_Datas.Add(row.key, row);
		}
		u.End();
	}

	static public void ReadItem(BinaryReader br,ref TInfo row)
	{
		row.key = br.ReadInt32();
		row.call = br.ReadInt32();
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

		XmlNode root = doc.SelectSingleNode("RECORDS");
		XmlNodeList nodeList = root.ChildNodes;

		u.bw.Write(nodeList.Count);
		// Every child of RECORDS must be an element with integer id and call attributes; otherwise
		// the cast or Int32.Parse throws.
		foreach (XmlElement element in nodeList)
		{
			u.bw.Write(Int32.Parse(element.GetAttribute("id")));
			u.bw.Write(Int32.Parse(element.GetAttribute("call")));
		}
		u.End();
	}
}
