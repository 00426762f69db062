/*
 * Loads actor animation entries (integer id, animation name, preload flag) from
 * Table/actoranim.bin into a dictionary keyed by id. It also writes that file from a RECORDS XML
 * document. Reading and writing must keep the same order of id, name and preload, since the binary
 * carries no field names. The table is read in the constructor, before registration with
 * ReaderManger.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;




public class ActorAnimReader : Singleton<ActorAnimReader>,TableInterface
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
		public TKey key;											// ID
		public string name = string.Empty;							// 动画名称
		public bool preload;										// 是否预加载

		public TInfo()
		{

		}
	}

	Dictionary<TKey, TInfo> m_Datas;

	/// <summary>
	/// 构造从文件中读取数据
	/// </summary>
	public ActorAnimReader()
	{
		m_Datas = new Dictionary<TKey, TInfo>();

		// 读取二进制
		ReadBinary();
		// 注册读表器
		Singleton<ReaderManger>.instance.Register(this);
	}

	/************************** 华丽丽的分割线 - 开始 (′･ω･`) ***************************/

	public string GetBinPath()
	{
		return "Table/actoranim.bin";
	}

	/// <summary>
	/// 获取数据
	/// </summary>
	public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }

	public TInfo GetItem(TKey key)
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

		// Without a reader the table stays empty after the Clear above.
		if(br != null)
		{
			Int32 length = br.ReadInt32();
			for (int i = 0; i < length; i++)
			{
				TInfo row = new TInfo();
				ReadItem(br, ref row);

				m_Datas.Add(row.key, row);
			}
		}
		u.End();
	}

	static public void ReadItem(BinaryReader br,ref TInfo row)
	{
		// With a null reader the row keeps its defaults: id 0, an empty name and preload false.
		if(br != null)
		{
			row.key.id = br.ReadInt32();
			row.name = br.ReadString();
			row.preload = br.ReadBoolean();
		}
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
		foreach (XmlElement element in nodeList)
		{
			// Parsed as UInt32 but read back with ReadInt32; both use the same four-byte layout.
			u.bw.Write(UInt32.Parse(element.GetAttribute("id")));
			u.bw.Write(element.GetAttribute("name"));
			// Any non-empty preload text, including "0", becomes true.
			u.bw.Write(string.Empty != element.GetAttribute("preload"));
		}
		u.End();
	}
}
