/*
 * Maps unsigned item ids to a GCoin price, Wealth points and a Level, loaded from
 * Table/clothMate.bin, and writes that binary from root/RECORDS XML. Unlike the plain Add used
 * elsewhere, ReadBinary skips any row whose id is already present instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class ClothMateReader : Singleton<ClothMateReader> , TableInterface
{
	public class TInfo
	{
		public uint key;
		public Int32 GCoin;			// G币价格
		public Int32 Wealth;		// 财富点
		public Int32 Level;			// 玩家等级
	}

	private Dictionary<uint, TInfo> m_Datas;


	public ClothMateReader()
	{
		m_Datas = new Dictionary<uint, TInfo>();

		// 读取二进制
		ReadBinary();
		// 注册读表器
		Singleton<ReaderManger>.instance.Register(this);
	}

	/************************** 华丽丽的分割线 - 开始 (′･ω･`) ***************************/

	public string GetBinPath()
	{
		return "Table/clothMate.bin";
	}

	public Dictionary<uint, TInfo> datas { get { return m_Datas; } }

	public TInfo GetItem(uint key)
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
			// The first occurrence wins. A later row with the same key is still read, so the
			// stream stays aligned, and is then dropped.
			if(!m_Datas.ContainsKey(row.key))
			{
				m_Datas.Add(row.key, row);
			}
		}
		u.End();
	}

	static public void ReadItem(BinaryReader br, ref TInfo row)
	{
		row.key = br.ReadUInt32();
		row.GCoin = br.ReadInt32();
		row.Wealth = br.ReadInt32();
		row.Level = br.ReadInt32();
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

		XmlNode root = doc.SelectSingleNode("root/RECORDS");
		XmlNodeList nodeList = root.ChildNodes;

		u.bw.Write(nodeList.Count);
		foreach (XmlElement element in nodeList)
		{
			// ItemID becomes the key; it is written as UInt32 and read back with ReadUInt32.
			u.bw.Write(UInt32.Parse(element.GetAttribute("ItemID")));
			
			u.bw.Write(Int32.Parse(element.GetAttribute("GCoin")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Wealth")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Level")));
			
		}
		u.End();
	}
}
