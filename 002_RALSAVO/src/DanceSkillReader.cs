/*
 * Holds the dance skill table, keyed by dance level, with a skill value, five integer parameters
 * and a description per row. WriteBinary turns each record under root/RECORDS into seven 4-byte
 * numbers followed by a localized string. ReadBinary reads the fields back in that order; the
 * constructor calls it before the reader registers with ReaderManger. GetDesc maps a
 * DanceSkillLevel or a plain level number to its description.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class DanceSkillReader : Singleton<DanceSkillReader>, TableInterface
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
		public DanceSkillReader.TKey key;

		public int DanceSkill;

		public int X;

		public int Y;

		public int Z;

		public int W;

		public int K;

		public string Desc;
	}

	private Dictionary<DanceSkillReader.TKey, DanceSkillReader.TInfo> m_Datas;

	public Dictionary<DanceSkillReader.TKey, DanceSkillReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public DanceSkillReader() : base()
	{
		this.m_Datas = new Dictionary<DanceSkillReader.TKey, DanceSkillReader.TInfo>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/danceSkill.bin";
	}

	public DanceSkillReader.TInfo GetItem(DanceSkillReader.TKey key)
	{
		DanceSkillReader.TInfo result;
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

	public string GetDesc(DanceSkillLevel danceLevel)
	{
		// The enum's underlying integer value is used as the table key.
		return this.GetDesc((int)danceLevel);
	}

	/// <summary>
	/// Builds a key from the level and returns that row's Desc; a level with no row gives an empty
	/// string, not null.
	/// </summary>
	public string GetDesc(int danceLevel)
	{
		DanceSkillReader.TKey key = new DanceSkillReader.TKey(danceLevel);
		DanceSkillReader.TInfo item = this.GetItem(key);
		string result;
		if (item != null)
		{
			result = item.Desc;
		}
		else
		{
			result = string.Empty;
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
			DanceSkillReader.TInfo item = new DanceSkillReader.TInfo();
			DanceSkillReader.ReadItem(reader, ref item);
			this.m_Datas.Add(item.key, item);
		}
		xmlDataUtility.End();
	}

	/// <summary>
	/// Field order must match WriteBinary exactly: key, DanceSkill, X, Y, Z, W, K, then a
	/// length-prefixed string.
	/// </summary>
	public static void ReadItem(BinaryReader br, ref DanceSkillReader.TInfo row)
	{
		row.key.id = br.ReadInt32();
		row.DanceSkill = br.ReadInt32();
		row.X = br.ReadInt32();
		row.Y = br.ReadInt32();
		row.Z = br.ReadInt32();
		row.W = br.ReadInt32();
		row.K = br.ReadInt32();
		row.Desc = br.ReadString();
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
			// The DanceLevel attribute becomes the row key; each numeric value is written as a
			// 4-byte uint and read back with ReadInt32, so the stream stays aligned.
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("DanceLevel")));
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("DanceSkill")));
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("X")));
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("Y")));
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("Z")));
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("W")));
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("K")));
			string item = xmlElement.GetAttribute("Desc");
			// The Desc attribute goes through LocalizationReader before writing, so the binary
			// holds the returned value rather than the raw attribute.
			item = Singleton<LocalizationReader>.instance.GetItem(item);
			xmlDataUtility.bw.Write(item);
		}
		xmlDataUtility.End();
	}
}
