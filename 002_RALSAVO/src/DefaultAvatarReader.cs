/*
 * Loads default avatar rows keyed by a pair of type and item id, each with a quantity and a
 * description, and collects every item id into a set for membership checks. ReadBinary clears both
 * collections, then fills them row by row from the binary that WriteBinary builds from
 * root/RECORDS. The constructor creates both collections before calling ReadBinary, then registers
 * with ReaderManger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class DefaultAvatarReader : Singleton<DefaultAvatarReader>, TableInterface
{
	/// <summary>
	/// Two-part key: a lookup must supply both the Type value and the item id.
	/// </summary>
	public struct TKey
	{
		public uint id;

		public uint itemId;

		public TKey(uint _id, uint _itemId)
		{
			this.id = _id;
			this.itemId = _itemId;
		}
	}

	public class TInfo
	{
		public DefaultAvatarReader.TKey key;

		public uint quantity;

		public string desc;
	}

	private Dictionary<DefaultAvatarReader.TKey, DefaultAvatarReader.TInfo> m_Datas;

	/// <summary>
	/// Holds the item ids from all rows without repeats, so an item listed under two types appears
	/// once.
	/// </summary>
	private HashSet<uint> m_DefaultAvatarIds;

	public Dictionary<DefaultAvatarReader.TKey, DefaultAvatarReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public HashSet<uint> defaultAvatarIds
	{
		get
		{
			return this.m_DefaultAvatarIds;
		}
	}

	public DefaultAvatarReader() : base()
	{
		this.m_Datas = new Dictionary<DefaultAvatarReader.TKey, DefaultAvatarReader.TInfo>();
		this.m_DefaultAvatarIds = new HashSet<uint>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/defaultAvatar.bin";
	}

	public DefaultAvatarReader.TInfo GetItem(DefaultAvatarReader.TKey key)
	{
		DefaultAvatarReader.TInfo result;
		if (!this.m_Datas.ContainsKey(key))
		{
			result = null;
		}
		else
		{
			result = this.m_Datas[key];
		}
		return result;
	}

	public void ReadBinary()
	{
		this.m_Datas.Clear();
		this.m_DefaultAvatarIds.Clear();
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		BinaryReader reader = xmlDataUtility.BeginReaderBinary(this.GetBinPath());
		int num = reader.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			DefaultAvatarReader.TInfo item = new DefaultAvatarReader.TInfo();
			DefaultAvatarReader.ReadItem(reader, ref item);
			this.m_Datas.Add(item.key, item);
			// HashSet.Add ignores an id that is already present, so two rows that share an item id
			// under different types leave a single entry here.
			this.m_DefaultAvatarIds.Add(item.key.itemId);
		}
		xmlDataUtility.End();
	}

	public static void ReadItem(BinaryReader br, ref DefaultAvatarReader.TInfo row)
	{
		row.key.id = br.ReadUInt32();
		row.key.itemId = br.ReadUInt32();
		row.quantity = br.ReadUInt32();
		row.desc = br.ReadString();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		XmlDocument xmlDocument = xmlDataUtility.BeginWriteBinary(strRoot, strFile);
		XmlNode xmlNode = xmlDocument.SelectSingleNode("root/RECORDS");
		XmlNodeList childNodes = xmlNode.ChildNodes;
		xmlDataUtility.bw.Write(childNodes.Count);
		foreach (XmlElement xmlElement in childNodes)
		{
			// The Type attribute becomes key.id and ItemID becomes key.itemId, matching the order
			// in which ReadItem reads them.
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("Type")));
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("ItemID")));
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("Quantity")));
			xmlDataUtility.bw.Write(xmlElement.GetAttribute("Desc"));
		}
		xmlDataUtility.End();
	}
}
