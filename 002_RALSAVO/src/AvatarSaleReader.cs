/*
 * Maps each (Rarity, Rank) pair to a GCoin sale amount loaded from Table/saleAvatar.bin, and
 * writes that binary from a RECORDS XML document. Each record is three Int32 values, Rarity, Rank
 * and GCoin, in the same order on both sides.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

public class AvatarSaleReader : Singleton<AvatarSaleReader>,TableInterface
{
		public struct TKey
	{
		public int Rarity;
		public int Rank;
		public TKey(int _rarity, int _rank)
		{
			Rarity = _rarity;
			Rank = _rank;
		}
	}

	public class TInfo
	{
		public TKey key;						// KEY

		public int GCoin;						// 出售的G币数

	}
	
	/// <summary>
	/// Struct keys compare field by field, so GetItem(new TKey(2, 3)) finds the row written with
	/// Rarity 2 and Rank 3.
	/// </summary>
	Dictionary<TKey, TInfo> m_Datas;

	/// <summary>
	/// 构造从文件中读取数据
	/// </summary>
	public AvatarSaleReader()
	{
		m_Datas = new Dictionary<TKey, TInfo>();

		// 读取二进制
		ReadBinary();
		// 注册读表器
		Singleton<ReaderManger>.instance.Register(this);
	}

	/// <summary>
	/// 根据表格类型,返回相应找的路径
	/// </summary>
	/// <returns>The bin path.</returns>

	public string GetBinPath()
	{
		return "Table/saleAvatar.bin";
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

		Int32 length = br.ReadInt32();
		for (int i = 0; i < length; i++)
		{
			TInfo row = new TInfo();
			ReadItem(br, ref row);

			// A Rarity and Rank pair repeated in the file makes Add throw.
			m_Datas.Add(row.key, row);
		}
		u.End();
	}

	static public void ReadItem(BinaryReader br,ref TInfo row)
	{
		row.key.Rarity = br.ReadInt32();
		row.key.Rank = br.ReadInt32();
		row.GCoin = br.ReadInt32();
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
			// A missing or non-numeric attribute makes Int32.Parse throw.
			u.bw.Write(Int32.Parse(element.GetAttribute("Rarity")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Rank")));
			u.bw.Write(Int32.Parse(element.GetAttribute("GCoin")));
		}
		u.End();
	}
}
