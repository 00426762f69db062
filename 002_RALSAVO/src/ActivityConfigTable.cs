/*
 * Loads activity configuration rows from a binary table into a dictionary keyed by each row's Type
 * key. It also converts the source XML config into that binary form. WriteBinary and ReadItem must
 * agree field for field, because the stream carries no field names: two length-prefixed uint
 * lists, then the scalar and string fields, then a counted list of child activities. The
 * constructor loads the table before registering with ReaderManger, and both GetItem overloads
 * return null for a missing key.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

public class ActivityConfigTable : Singleton<ActivityConfigTable>,TableInterface
{

	/// <summary>
	/// Keyed by row.Type, whose id ReadItem copies from ActNum. The datas property hands out this
	/// same instance, so a later ReadBinary clears and refills what callers already hold.
	/// </summary>
	Dictionary<TKey, ActivityVo> m_Datas;

	public ActivityConfigTable()
	{
		m_Datas = new Dictionary<TKey, ActivityVo>();

		// 读取二进制
		ReadBinary();
		// 注册读表器
		Singleton<ReaderManger>.instance.Register(this);
	}

	/************************** 华丽丽的分割线 - 开始 (′･ω･`) ***************************/

	public string GetBinPath()
	{
		return "Table/activityConfig.bin";
	}

	/// <summary>
	/// 获取数据
	/// </summary>
	public Dictionary<TKey, ActivityVo> datas { get { return m_Datas; } }

	public ActivityVo GetItem(TKey key)
	{
		if (!m_Datas.ContainsKey(key))
		{
			return null;
		}

		return m_Datas[key];
	}

	public ActivityVo GetItem(uint type, uint actNum)
	{
		// The key is built from actNum first and type second, the reverse of this method's
		// parameter order.
		TKey curKey = new TKey(actNum, type);
		if (!m_Datas.ContainsKey(curKey))
		{
			return null;
		}
		return m_Datas[curKey];
	}
	/// <summary>
	/// 读取二进制
	/// </summary>
	public void ReadBinary()
	{
		// Clearing first lets ReadBinary be called again to reload the table in place.
		m_Datas.Clear();

		XmlDataUtility u = new XmlDataUtility();
		BinaryReader br = u.BeginReaderBinary(GetBinPath());

		Int32 length = br.ReadInt32();
		for (int i = 0; i < length; i++)
		{
			ActivityVo row = new ActivityVo();
			ReadItem(br, ref row);

			// Dictionary.Add throws on a repeated key, so each row's Type key must be unique in
			// the file.
			m_Datas.Add(row.Type, row);
		}
		u.End();
	}

	public static void ReadItem(BinaryReader br, ref ActivityVo row)
	{
		UInt32 ItemID_G_Len = br.ReadUInt32();
		// A zero length leaves ItemID_G as ActivityVo initialised it. WriteBinary never writes
		// zero, because an empty attribute splits into one empty string and is stored as a single
		// 0.
		if (ItemID_G_Len > 0)
		{
			row.ItemID_G = new uint[ItemID_G_Len];
			for (int i = 0; i < row.ItemID_G.Length; i++)
			{
				row.ItemID_G[i] = br.ReadUInt32();
			}
			
		}
		
		UInt32 ItemID_B_Len = br.ReadUInt32();
		if (ItemID_B_Len > 0)
		{
			row.ItemID_B = new uint[ItemID_B_Len];
			for (int i = 0; i < row.ItemID_B.Length; i++)
			{
				row.ItemID_B[i] = br.ReadUInt32();
			}
		}
		
		// ActNum has to be read before it is copied into the key's id a few fields below.
		row.ActNum		= br.ReadUInt32();
        row.StartTime 	= br.ReadUInt32();
        row.Type.type     = br.ReadUInt32();
        row.Type.id = row.ActNum;
		// Filled from the XML Module attribute.
		row.mode = br.ReadUInt32();
		row.Rule		= br.ReadString();
		row.desc		= br.ReadString();
		row.ActName		= br.ReadString();
		row.IconUrl		= br.ReadString();
		row.ActBigType	= br.ReadUInt32();
		// Filled from the XML Order attribute.
		row.Sort		= br.ReadUInt32();
		row.m_childActivity 	= new Dictionary<uint, childActivity>();
		// WriteBinary writes this count as an int. A repeated subType within one activity makes
		// Add throw.
		UInt32 childActivity_List_Len = (uint)br.ReadInt32();
		if (childActivity_List_Len >0)
		{
			for (int i = 0; i < childActivity_List_Len; i++)
			{
				childActivity tempVo = new childActivity();
				tempVo.subType = br.ReadUInt32();
				tempVo.desc = br.ReadString();
				tempVo.TimeDesc = br.ReadString();
				row.m_childActivity.Add(tempVo.subType,tempVo);
			}
		}
	}

	/// <summary>
	/// 写入二进制
	/// </summary>
	/// <param name="strRoot"></param>
	/// <param name="strFile"></param>
	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility u = new XmlDataUtility();
		XmlDocument doc = u.BeginWriteBinary(strRoot, strFile);

		// Every child of config must be an element, since the foreach casts each one to
		// XmlElement.
		XmlNode root = doc.SelectSingleNode("config");
		XmlNodeList nodeList = root.ChildNodes;

		u.bw.Write(nodeList.Count);
		foreach (XmlElement element in nodeList)
		{
			// Example: ItemID_G="101,,102" splits into three parts and is written as length 3
			// followed by 101, 0, 102.
			string curdata = element.GetAttribute("ItemID_G");
			string[] ItemID_G_List = curdata.Split(',');
			u.bw.Write(ItemID_G_List.Length);
			for (int i = 0; i < ItemID_G_List.Length; i++)
			{
				string temp = ItemID_G_List[i];
				if (temp == string.Empty)
				{
					temp = "0";
				}
				u.bw.Write(uint.Parse(temp));
			}

			curdata = element.GetAttribute("ItemID_B");
			string[] ItemID_B_List = curdata.Split(',');
			u.bw.Write(ItemID_B_List.Length);
			for (int i = 0; i < ItemID_B_List.Length; i++)
			{
				string temp = ItemID_B_List[i];
				if (temp == string.Empty)
				{
					temp = "0";
				}
				u.bw.Write(uint.Parse(temp));
			}

			curdata = element.GetAttribute("ActNum");
			if (curdata == string.Empty)
			{
				curdata = "0";
			}
			u.bw.Write(uint.Parse(curdata));

			curdata = element.GetAttribute("StartTime");
			if (curdata == string.Empty)
			{
				curdata = "0";
			}
			u.bw.Write(uint.Parse(curdata));
			
			curdata = element.GetAttribute("type");
			if (curdata == string.Empty)
			{
				curdata = "0";
			}
			u.bw.Write(uint.Parse(curdata));
			// Module, ActBigType and Order have no empty-string default, so a missing attribute
			// makes uint.Parse throw.
			u.bw.Write(uint.Parse(element.GetAttribute("Module")));
			u.bw.Write(element.GetAttribute("Rule"));
			u.bw.Write(element.GetAttribute("desc"));
			u.bw.Write(element.GetAttribute("ActName"));
			u.bw.Write(element.GetAttribute("IconUrl"));
			u.bw.Write(uint.Parse(element.GetAttribute("ActBigType")));
			u.bw.Write(uint.Parse(element.GetAttribute("Order")));

			// Each row must have a Cond child; its children are read back into m_childActivity.
			XmlNode cond = element.SelectSingleNode("Cond");
			XmlNodeList condList = cond.ChildNodes;
			u.bw.Write(condList.Count);
			foreach (XmlElement childData in condList)
			{
				curdata = childData.GetAttribute("subType");
				if (curdata == string.Empty)
				{
					curdata = "0";
				}
				u.bw.Write(uint.Parse(curdata));
				u.bw.Write(childData.GetAttribute("desc"));
				u.bw.Write(childData.GetAttribute("TimeDesc"));
			}

		}
		u.End();
	}
}
