/*
 * Maps numeric error codes to description text, loaded from a binary table that WriteBinary builds
 * from the errors XML element. The writer parses each code attribute as hexadecimal, keeps the
 * first description per code, logs a warning for repeats and localizes the text through
 * LocalizationReader. ReadBinary loads the pairs and also skips repeated keys. The static
 * GetErrorMessage and HasErrorMessage look codes up through the singleton instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ErrorReader : Singleton<ErrorReader>, TableInterface
{
	public struct TKey
	{
		public uint id;

		public TKey(uint _id)
		{
			this.id = _id;
		}
	}

	public class TInfo
	{
		public ErrorReader.TKey key;

		public string desc;
	}

	private Dictionary<ErrorReader.TKey, ErrorReader.TInfo> m_Datas;

	public Dictionary<ErrorReader.TKey, ErrorReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public ErrorReader() : base()
	{
		this.m_Datas = new Dictionary<ErrorReader.TKey, ErrorReader.TInfo>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/error.bin";
	}

	public ErrorReader.TInfo GetItem(ErrorReader.TKey key)
	{
		ErrorReader.TInfo result;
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

	public static string GetErrorMessage(int errorCode)
	{
		// The int is reinterpreted as a uint, so a negative code such as -1 looks up 0xFFFFFFFF.
		ErrorReader.TKey key = new ErrorReader.TKey((uint)errorCode);
		ErrorReader.TInfo item = Singleton<ErrorReader>.instance.GetItem(key);
		string result;
		if (item == null)
		{
			// A missing code still yields text that shows the code in hex; 255 gives a message
			// ending in 0xFF.
			result = "Not found ErrorCode Desc in error.bin,errorCode:0x" + errorCode.ToString("X");
		}
		else
		{
			result = item.desc;
		}
		return result;
	}

	public static bool HasErrorMessage(int errorCode)
	{
		ErrorReader.TKey key = new ErrorReader.TKey((uint)errorCode);
		ErrorReader.TInfo item = Singleton<ErrorReader>.instance.GetItem(key);
		return item != null;
	}

	public void ReadBinary()
	{
		this.m_Datas.Clear();
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		BinaryReader reader = xmlDataUtility.BeginReaderBinary(this.GetBinPath());
		int num = reader.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			ErrorReader.TInfo item = new ErrorReader.TInfo();
			ErrorReader.ReadItem(reader, ref item);
			// A repeated key keeps the first row instead of throwing as Add would.
			if (!this.m_Datas.ContainsKey(item.key))
			{
				this.m_Datas.Add(item.key, item);
			}
		}
		xmlDataUtility.End();
	}

	public static void ReadItem(BinaryReader br, ref ErrorReader.TInfo row)
	{
		row.key.id = br.ReadUInt32();
		row.desc = br.ReadString();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		XmlDocument xmlDocument = xmlDataUtility.BeginWriteBinary(strRoot, strFile);
		XmlNode xmlNode = xmlDocument.SelectSingleNode("errors");
		XmlNodeList childNodes = xmlNode.ChildNodes;
		Dictionary<uint, string> dictionary = new Dictionary<uint, string>();
		// The as cast turns non-element children, such as comments, into null, and those are
		// skipped.
		foreach (object current in childNodes)
		{
			XmlElement xmlElement = current as XmlElement;
			if (!(xmlElement == null))
			{
				// Codes are read as hexadecimal text, so "1A" becomes 26.
				uint key = Convert.ToUInt32(xmlElement.GetAttribute("code"), 16);
				if (!dictionary.ContainsKey(key))
				{
					string value = xmlElement.GetAttribute("desc");
					value = Singleton<LocalizationReader>.instance.GetItem(value);
					dictionary.Add(key, value);
				}
				else
				{
					UnityEngine.Debug.LogWarning("error.bin: key 重复:" + key);
				}
			}
		}
		// The count is taken from the dictionary, so it covers only unique codes.
		xmlDataUtility.bw.Write(dictionary.Count);
		foreach (KeyValuePair<uint, string> current2 in dictionary)
		{
			xmlDataUtility.bw.Write(current2.Key);
			xmlDataUtility.bw.Write(current2.Value);
		}
		xmlDataUtility.End();
	}
}
