/*
 * Loads face animation entries keyed by id, each with a name and a preload flag. WriteBinary
 * collects only the element children of RECORDS, writes their count, then writes id, name and a
 * flag for each. The flag is true whenever the preload attribute is non-empty. ReadItem reads the
 * same three fields in that order. The constructor loads the table, then registers with
 * ReaderManger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class FaceAnimMaleReader : Singleton<FaceAnimMaleReader>, TableInterface
{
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
		public FaceAnimMaleReader.TKey key;

		public bool preload;

		public string name = string.Empty;
	}

	private Dictionary<FaceAnimMaleReader.TKey, FaceAnimMaleReader.TInfo> m_Datas;

	public Dictionary<FaceAnimMaleReader.TKey, FaceAnimMaleReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public FaceAnimMaleReader() : base()
	{
		this.m_Datas = new Dictionary<FaceAnimMaleReader.TKey, FaceAnimMaleReader.TInfo>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/faceanim_b.bin";
	}

	public FaceAnimMaleReader.TInfo GetItem(FaceAnimMaleReader.TKey key)
	{
		FaceAnimMaleReader.TInfo result;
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
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		BinaryReader reader = xmlDataUtility.BeginReaderBinary(this.GetBinPath());
		int num = reader.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			FaceAnimMaleReader.TInfo item = new FaceAnimMaleReader.TInfo();
			FaceAnimMaleReader.ReadItem(reader, ref item);
			this.m_Datas.Add(item.key, item);
		}
		xmlDataUtility.End();
	}

	public static void ReadItem(BinaryReader br, ref FaceAnimMaleReader.TInfo row)
	{
		row.key.id = br.ReadInt32();
		row.name = br.ReadString();
		// The name comes before preload in the stream, even though TInfo declares the fields the
		// other way round.
		row.preload = br.ReadBoolean();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		XmlDocument xmlDocument = xmlDataUtility.BeginWriteBinary(strRoot, strFile);
		XmlNode xmlNode = xmlDocument.SelectSingleNode("RECORDS");
		XmlNodeList childNodes = xmlNode.ChildNodes;
		// Elements are collected first so that the written count excludes comments and text nodes.
		List<XmlElement> list = new List<XmlElement>();
		foreach (object current in childNodes)
		{
			XmlElement xmlElement = current as XmlElement;
			if (!(xmlElement == null))
			{
				list.Add(xmlElement);
			}
		}
		xmlDataUtility.bw.Write(list.Count);
		foreach (XmlElement current2 in list)
		{
			xmlDataUtility.bw.Write(uint.Parse(current2.GetAttribute("id")));
			xmlDataUtility.bw.Write(current2.GetAttribute("name"));
			// Any non-empty value counts as true, so preload="0" or "false" still sets the flag; a
			// missing attribute reads as empty and gives false.
			xmlDataUtility.bw.Write(string.Empty != current2.GetAttribute("preload"));
		}
		xmlDataUtility.End();
	}
}
