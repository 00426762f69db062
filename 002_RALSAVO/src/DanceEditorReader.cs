/*
 * Loads the editor table from a binary file into a dictionary keyed by integer id, and builds that
 * binary from an XML source. WriteBinary keeps only entries whose type attribute is "0", then
 * writes a count followed by id and name pairs. ReadBinary reads those pairs back in the same
 * order through ReadItem; the constructor runs it before registering with ReaderManger. Lookups
 * return null when an id is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class DanceEditorReader : Singleton<DanceEditorReader>, TableInterface
{
	/// <summary>
	/// Wraps the id so it can serve as the dictionary key; as a struct, its default equality
	/// compares the id value.
	/// </summary>
	public struct TKey
	{
		public int id;

		public TKey(int _id)
		{
			this.id = _id;
		}
	}

	public class TInfo
	{
		public DanceEditorReader.TKey key;

		public string name;
	}

	private Dictionary<DanceEditorReader.TKey, DanceEditorReader.TInfo> m_Datas;

	public Dictionary<DanceEditorReader.TKey, DanceEditorReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public DanceEditorReader() : base()
	{
		this.m_Datas = new Dictionary<DanceEditorReader.TKey, DanceEditorReader.TInfo>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/Musics/editor.bin";
	}

	public DanceEditorReader.TInfo GetItem(DanceEditorReader.TKey key)
	{
		DanceEditorReader.TInfo result;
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

	public DanceEditorReader.TInfo GetItem(int itemid)
	{
		DanceEditorReader.TKey key = new DanceEditorReader.TKey(itemid);
		return this.GetItem(key);
	}

	/// <summary>
	/// Returns the stored name for the id, or null when no row has it, such as an id whose editor
	/// element had a type other than "0".
	/// </summary>
	public string GetAnimationName(int id)
	{
		DanceEditorReader.TInfo item = this.GetItem(id);
		string result;
		if (item != null)
		{
			result = item.name;
		}
		else
		{
			result = null;
		}
		return result;
	}

	public void ReadBinary()
	{
		this.m_Datas.Clear();
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		BinaryReader reader = xmlDataUtility.BeginReaderBinary(this.GetBinPath());
		int num = reader.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			DanceEditorReader.TInfo item = new DanceEditorReader.TInfo();
			DanceEditorReader.ReadItem(reader, ref item);
			// Dictionary.Add throws on a repeated id, so the binary must hold unique ids.
			this.m_Datas.Add(item.key, item);
		}
		xmlDataUtility.End();
	}

	public static void ReadItem(BinaryReader br, ref DanceEditorReader.TInfo row)
	{
		row.key.id = br.ReadInt32();
		row.name = br.ReadString();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		XmlDocument xmlDocument = xmlDataUtility.BeginWriteBinary(strRoot, strFile);
		XmlNode xmlNode = xmlDocument.SelectSingleNode("editors");
		XmlNodeList childNodes = xmlNode.ChildNodes;
		List<DanceEditorReader.TInfo> list = new List<DanceEditorReader.TInfo>();
		foreach (XmlElement xmlElement in childNodes)
		{
			// Only type "0" passes; an element without a type attribute yields an empty string and
			// is dropped.
			if (!(xmlElement.GetAttribute("type") != "0"))
			{
				DanceEditorReader.TInfo item = new DanceEditorReader.TInfo();
				item.key.id = int.Parse(xmlElement.GetAttribute("id"));
				item.name = xmlElement.GetAttribute("exp");
				list.Add(item);
			}
		}
		// The count is written after filtering, so it matches the rows that follow.
		xmlDataUtility.bw.Write(list.Count);
		foreach (DanceEditorReader.TInfo current in list)
		{
			xmlDataUtility.bw.Write(current.key.id);
			xmlDataUtility.bw.Write(current.name);
		}
		xmlDataUtility.End();
	}
}
