/*
 * Holds sprite animation rows keyed by an integer id, loaded from a binary table that WriteBinary
 * produces from an XML RECORDS list. Each row stores a sprite name, three animation names and a
 * variable-length list of special idle names, written as a count followed by that many strings.
 * ReadBinary reads the row count, fills each TInfo through ReadItem and adds it by key. The
 * constructor then registers the reader with ReaderManger.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class SpriteHandyReader : Singleton<SpriteHandyReader>,TableInterface
{
	public class TInfo
	{
		public int key;
		public string spriteName;
		public string run;
		public string idle;
		public string dance;
		public List<string> specidle = new List<string>();
	}
	private Dictionary<int, TInfo> m_Datas;
	public SpriteHandyReader()
	{
		m_Datas = new Dictionary<int, TInfo>();
		ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}
	public string GetBinPath()
	{
		return "Table/spriteHandy.bin";
	}
	public Dictionary<int, TInfo> datas { get { return m_Datas; } }
	public TInfo GetItem(int key)
	{
		return m_Datas.ContainsKey(key) ? m_Datas[key] : null;
	}
	public void ReadBinary()
	{
		m_Datas.Clear();
		XmlDataUtility dt = new XmlDataUtility();
		System.IO.BinaryReader br = dt.BeginReaderBinary(GetBinPath());
		int len = br.ReadInt32();
		for (int ii = 0; ii < len; ii++)
		{
			TInfo row = new TInfo();
			ReadItem(br, ref row);
			m_Datas.Add(row.key, row);
		}
		dt.End();
	}
	static public void ReadItem(BinaryReader br, ref TInfo row)
	{
		// WriteBinary stores the id as a uint; ReadInt32 reads the same four bytes back, so an id
		// of 4294967295 arrives as -1.
		row.key = br.ReadInt32();
		row.spriteName = br.ReadString();
		row.run = br.ReadString();
		row.idle = br.ReadString();
		row.dance = br.ReadString();
		int num = br.ReadInt32();
		for(int i=0;i<num;i++)
		{
			string str = br.ReadString();
			row.specidle.Add(str);
		}
	}
	#region static function
	static public void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility dt = new XmlDataUtility();
		XmlDocument root = dt.BeginWriteBinary(strRoot, strFile);
		XmlNode xnlist = root.SelectSingleNode("RECORDS");
		XmlNodeList xeList = xnlist.ChildNodes;
		dt.bw.Write(xeList.Count);
		foreach (XmlElement xe in xeList)
		{
			dt.bw.Write(uint.Parse(xe.GetAttribute("id")));
			dt.bw.Write(xe.GetAttribute("sprite"));
			dt.bw.Write(xe.GetAttribute("run"));
			dt.bw.Write(xe.GetAttribute("idle"));
			dt.bw.Write(xe.GetAttribute("dance"));
			string str = xe.GetAttribute("specidle");
			// Split returns at least one element, so an empty or missing specidle attribute writes
			// a count of 1 and one empty string, while "a,b" writes 2 followed by "a" and "b".
			string[] strs = str.Split(',');
			dt.bw.Write(strs.Length);
			for(int i=0;i<strs.Length;i++)
			{
				dt.bw.Write(strs[i]);
			}
		}
		dt.End();
	}
	#endregion
}
