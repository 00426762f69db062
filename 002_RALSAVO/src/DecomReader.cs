/*
 * Maps a rank to two costs, avatarCost and wingCost, loaded from a binary table with three
 * integers per row. WriteBinary reads each record under root/RECORDS and writes a row count, then
 * Rank, Cost1 and Cost2 in that order. ReadItem reads them back into key, avatarCost and wingCost.
 * The constructor loads the table, then registers with ReaderManger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class DecomReader : Singleton<DecomReader>, TableInterface
{
	public struct TKey
	{
		public int Rank;

		public TKey(int _rank)
		{
			this.Rank = _rank;
		}
	}

	public class TInfo
	{
		public DecomReader.TKey key;

		public int avatarCost;

		public int wingCost;
	}

	private Dictionary<DecomReader.TKey, DecomReader.TInfo> m_Datas;

	public Dictionary<DecomReader.TKey, DecomReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public DecomReader() : base()
	{
		this.m_Datas = new Dictionary<DecomReader.TKey, DecomReader.TInfo>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/decom.bin";
	}

	/// <summary>
	/// Returns null for a rank with no row, so callers must check the result before reading the
	/// costs.
	/// </summary>
	public DecomReader.TInfo GetItem(DecomReader.TKey key)
	{
		DecomReader.TInfo result;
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
			DecomReader.TInfo item = new DecomReader.TInfo();
			DecomReader.ReadItem(reader, ref item);
			// A repeated rank makes Add throw, which stops the load partway through the file.
			this.m_Datas.Add(item.key, item);
		}
		xmlDataUtility.End();
	}

	public static void ReadItem(BinaryReader br, ref DecomReader.TInfo row)
	{
		row.key.Rank = br.ReadInt32();
		row.avatarCost = br.ReadInt32();
		row.wingCost = br.ReadInt32();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		XmlDocument xmlDocument = xmlDataUtility.BeginWriteBinary(strRoot, strFile);
		XmlNode xmlNode = xmlDocument.SelectSingleNode("root/RECORDS");
		XmlNodeList childNodes = xmlNode.ChildNodes;
		// The count covers every child node, so each child must be an element with these
		// attributes for the foreach cast and int.Parse to succeed.
		xmlDataUtility.bw.Write(childNodes.Count);
		foreach (XmlElement xmlElement in childNodes)
		{
			xmlDataUtility.bw.Write(int.Parse(xmlElement.GetAttribute("Rank")));
			xmlDataUtility.bw.Write(int.Parse(xmlElement.GetAttribute("Cost1")));
			xmlDataUtility.bw.Write(int.Parse(xmlElement.GetAttribute("Cost2")));
		}
		xmlDataUtility.End();
	}
}
