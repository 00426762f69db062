/*
 * Loads face animation entries keyed by id, using the same record layout as FaceAnimMaleReader:
 * id, name, then a preload flag. WriteBinary copies the element children of RECORDS into a list,
 * so the row count it writes matches the rows that follow. ReadBinary runs from the constructor,
 * which then registers the reader with ReaderManger. Lookups return null for unknown ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class FaceAnimReader : Singleton<FaceAnimReader>, TableInterface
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
		public FaceAnimReader.TKey key;

		public bool preload;

		public string name = string.Empty;
	}

	private Dictionary<FaceAnimReader.TKey, FaceAnimReader.TInfo> m_Datas;

	public Dictionary<FaceAnimReader.TKey, FaceAnimReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public FaceAnimReader() : base()
	{
		this.m_Datas = new Dictionary<FaceAnimReader.TKey, FaceAnimReader.TInfo>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/faceanim.bin";
	}

	public FaceAnimReader.TInfo GetItem(FaceAnimReader.TKey key)
	{
		FaceAnimReader.TInfo result;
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
			FaceAnimReader.TInfo item = new FaceAnimReader.TInfo();
			FaceAnimReader.ReadItem(reader, ref item);
			// A repeated id makes Add throw, which aborts the load.
			this.m_Datas.Add(item.key, item);
		}
		xmlDataUtility.End();
	}

	public static void ReadItem(BinaryReader br, ref FaceAnimReader.TInfo row)
	{
		row.key.id = br.ReadInt32();
		// The order must match WriteBinary: int id, length-prefixed name, then a one-byte boolean.
		row.name = br.ReadString();
		row.preload = br.ReadBoolean();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		XmlDocument xmlDocument = xmlDataUtility.BeginWriteBinary(strRoot, strFile);
		XmlNode xmlNode = xmlDocument.SelectSingleNode("RECORDS");
		XmlNodeList childNodes = xmlNode.ChildNodes;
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
			// The id is written as a 4-byte uint and read with ReadInt32, which keeps the two
			// sides aligned.
			xmlDataUtility.bw.Write(uint.Parse(current2.GetAttribute("id")));
			xmlDataUtility.bw.Write(current2.GetAttribute("name"));
			// True for any non-empty preload value, including "0"; an absent attribute gives an
			// empty string and therefore false.
			xmlDataUtility.bw.Write(string.Empty != current2.GetAttribute("preload"));
		}
		xmlDataUtility.End();
	}
}
