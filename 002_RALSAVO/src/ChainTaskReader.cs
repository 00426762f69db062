/*
 * Loads chain task rows from Table/chainTask.bin: each row has an id, a task type, a subtype, an
 * instant-complete price, five option values and three text fields. It also writes that binary
 * from root/chainTask XML. The text fields are passed through LocalizationReader when the binary
 * is written, so reading needs no lookup. Both sides must keep the same field order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;




public class ChainTaskReader : Singleton<ChainTaskReader>,TableInterface
{
	public class TInfo
	{
		public int key;
		public int typex;			// 母任务类型
		public int subTypex;		// 子任务类型
		public int completePrice;	// 立即完成需要的G币数
		/// <summary>
		/// ReadItem fills this with exactly five entries; the list starts empty for each new TInfo.
		/// </summary>
		public List<int> options = new List<int>();
		
		public string SubTypeName = string.Empty;	// 子任务类型描述
		public string CondDesc = string.Empty;		// 任务完成条件描述
		public string TaskDesc = string.Empty;		// 情人任务描述
	}
	
	Dictionary<int, TInfo> m_Datas;

	/// <summary>
	/// 构造从文件中读取数据
	/// </summary>
	public ChainTaskReader()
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
		return "Table/chainTask.bin";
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

			m_Datas.Add(row.key, row);
		}
		u.End();
	}

	static public void ReadItem(BinaryReader br,ref TInfo row)
	{
		row.key = br.ReadInt32();
		row.typex = br.ReadInt32();
		row.subTypex = br.ReadInt32(); 
		row.completePrice = br.ReadInt32();
		// Five options are read with no count prefix, matching the five Optional attributes
		// WriteBinary writes. ReadItem appends, so a reused row would gain five more entries on
		// each call.
		for (int i = 0; i < 5; i++)
		{
			int option = br.ReadInt32();
			row.options.Add(option);
		}
		row.SubTypeName = br.ReadString();
		row.CondDesc = br.ReadString();
		row.TaskDesc = br.ReadString();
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

		XmlNode root = doc.SelectSingleNode("root/chainTask");
		XmlNodeList nodeList = root.ChildNodes;

		u.bw.Write(nodeList.Count);
		foreach (XmlElement element in nodeList)
		{
			// ID, Type, SubType and MoneyUse map to key, typex, subTypex and completePrice.
			u.bw.Write(Int32.Parse(element.GetAttribute("ID")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Type")));
			u.bw.Write(Int32.Parse(element.GetAttribute("SubType")));
			u.bw.Write(Int32.Parse(element.GetAttribute("MoneyUse")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Optional_1")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Optional_2")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Optional_3")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Optional_4")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Optional_5")));
			
			string SubTypeName = element.GetAttribute("SubTypeName");
			// The binary stores whatever LocalizationReader returns for the attribute text, not
			// the attribute itself; the same applies to CondDesc and TaskDesc below.
			SubTypeName = Singleton<LocalizationReader>.instance.GetItem(SubTypeName);
			u.bw.Write(SubTypeName);
			
			string CondDesc = element.GetAttribute("CondDesc");
			CondDesc = Singleton<LocalizationReader>.instance.GetItem(CondDesc);
			u.bw.Write(CondDesc);
			
			string TaskDesc = element.GetAttribute("TaskDesc");
			TaskDesc = Singleton<LocalizationReader>.instance.GetItem(TaskDesc);
			u.bw.Write(TaskDesc);
		}
		u.End();
	}
}
