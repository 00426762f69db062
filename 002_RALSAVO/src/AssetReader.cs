/*
 * Loads purchase rows from binary, each keyed by an (id, count) pair and carrying a Cost and a req
 * level. It also builds that binary from root/RECORDS XML. GetLoverCount and GetLargest search the
 * same dictionary that GetItem reads.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;





public class AssetReader : Singleton<AssetReader>,TableInterface
{
	public struct TKey
	{
		public int id;
		public int count;
		public TKey(int _id, int _count)
		{
			id = _id;
			count = _count;
		}
	}

	public class TInfo
	{
		public TKey key;						// KEY

		public int Cost;						// 需要G币
		public int req;							// 需要情人等级
	}
	
	/// <summary>
	/// Struct keys compare by both fields, so (id 5, count 2) and (id 5, count 3) are separate
	/// rows.
	/// </summary>
	Dictionary<TKey, TInfo> m_Datas;

	/// <summary>
	/// 构造从文件中读取数据
	/// </summary>
	public AssetReader()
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
		return "Table/buyAsset.bin";
	}

	/// <summary>
	/// 获取数据
	/// </summary>
	public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }

	/// <summary>
	/// Scans every row with id 3516 and keeps the largest count whose req is at most level; returns
	/// 0 when none qualify. Example: counts 1, 2, 3 with req 1, 5, 10 at level 6 give 2.
	/// </summary>
	public int GetLoverCount(int level)
	{
		int count = 0;
		foreach (KeyValuePair<TKey, TInfo> item in m_Datas)
		{
			TKey key = item.Key;
			if (key.id == 3516)
			{
				if (item.Value.req <= level)
				{
					if (count < item.Key.count)
					{
						count = item.Key.count;
					}
				}
			}
		}
		return count;
	}

	public TInfo GetItem(TKey key)
	{
		if (!m_Datas.ContainsKey(key))
		{
			return null;
		}

		return m_Datas[key];
	}

	/// <summary>
	/// Probes counts 1, 2, 3 and so on for this id and returns the row before the first missing
	/// count, or null if count 1 is missing. A gap ends the search, so counts 1, 2, 4 return the
	/// count-2 row. At most 999 counts are checked.
	/// </summary>
	public TInfo GetLargest(int id)
	{
		TInfo item = null;
		for (int i = 1; i < 1000;i ++)
		{
			TInfo _item = GetItem(new TKey(id, i));
			if (_item == null)
			{
				break;
			}

			item = _item;
		}

		return item;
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
		row.key.id = br.ReadInt32();
		row.key.count = br.ReadInt32();
		row.Cost = br.ReadInt32();
		row.req = br.ReadInt32();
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
			// AssetType becomes key.id and BuyCount becomes key.count.
			u.bw.Write(Int32.Parse(element.GetAttribute("AssetType")));
			u.bw.Write(Int32.Parse(element.GetAttribute("BuyCount")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Cost")));
			u.bw.Write(Int32.Parse(element.GetAttribute("Req")));
		}
		u.End();
	}
}
