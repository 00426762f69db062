/*
 * Holds effect definitions keyed by integer id, each with a name and a destroy time stored as a
 * float. WriteBinary reads the records under the RECORDS root and writes a row count, then id,
 * name and destroytime for each record. ReadBinary, called from the constructor before
 * registration with ReaderManger, reads them back in the same order. GetItem accepts either a key
 * or a raw id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class EffectReader : Singleton<EffectReader>, TableInterface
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
		public EffectReader.TKey key;

		/// <summary>
		/// Starts as an empty string instead of null, and ReadItem overwrites it for every loaded
		/// row.
		/// </summary>
		public string name = string.Empty;

		public float destroyTime;
	}

	private Dictionary<EffectReader.TKey, EffectReader.TInfo> m_Datas;

	public Dictionary<EffectReader.TKey, EffectReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public EffectReader() : base()
	{
		this.m_Datas = new Dictionary<EffectReader.TKey, EffectReader.TInfo>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/effects.bin";
	}

	public EffectReader.TInfo GetItem(EffectReader.TKey key)
	{
		EffectReader.TInfo result;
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

	/// <summary>
	/// Wraps the id in a TKey and reuses the keyed lookup, returning null when the id is absent.
	/// </summary>
	public EffectReader.TInfo GetItem(int effectId)
	{
		EffectReader.TKey key = new EffectReader.TKey(effectId);
		return this.GetItem(key);
	}

	public void ReadBinary()
	{
		this.m_Datas.Clear();
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		BinaryReader reader = xmlDataUtility.BeginReaderBinary(this.GetBinPath());
		int num = reader.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			EffectReader.TInfo item = new EffectReader.TInfo();
			EffectReader.ReadItem(reader, ref item);
			this.m_Datas.Add(item.key, item);
		}
		xmlDataUtility.End();
	}

	public static void ReadItem(BinaryReader br, ref EffectReader.TInfo row)
	{
		row.key.id = br.ReadInt32();
		row.name = br.ReadString();
		// ReadSingle matches the 4-byte float that WriteBinary produces with float.Parse.
		row.destroyTime = br.ReadSingle();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		XmlDocument xmlDocument = xmlDataUtility.BeginWriteBinary(strRoot, strFile);
		XmlNode xmlNode = xmlDocument.SelectSingleNode("RECORDS");
		XmlNodeList childNodes = xmlNode.ChildNodes;
		xmlDataUtility.bw.Write(childNodes.Count);
		foreach (XmlElement xmlElement in childNodes)
		{
			// The id is written as a uint and read back with ReadInt32; both take 4 bytes, so the
			// following fields stay aligned.
			xmlDataUtility.bw.Write(uint.Parse(xmlElement.GetAttribute("id")));
			xmlDataUtility.bw.Write(xmlElement.GetAttribute("name"));
			xmlDataUtility.bw.Write(float.Parse(xmlElement.GetAttribute("destroytime")));
		}
		xmlDataUtility.End();
	}
}
