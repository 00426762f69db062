/*
 * Loads a table of sound effect rows from a binary file into a dictionary keyed by a string, and
 * builds that binary from an XML RECORDS list. WriteBinary writes a row count followed by key,
 * path and limit count for each row. ReadBinary reads the count and then calls ReadItem once per
 * row, so both sides must keep the same field order. The constructor loads the data before
 * registering with ReaderManger.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class SoundEffectReader : Singleton<SoundEffectReader>, TableInterface
{
    public class TInfo
    {
        public string key;
        public string path;
        public int limitCount;
    }
    private Dictionary<string, TInfo> m_Datas;
    public SoundEffectReader()
    {
        m_Datas = new Dictionary<string, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }
    public string GetBinPath()
    {
        return "Table/soundeffect.bin";
    }
    public Dictionary<string, TInfo> datas { get { return m_Datas; } }
    public TInfo GetItem(string key)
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
            // Dictionary.Add throws on a repeated key, so two rows with the same effect name stop
            // the load.
            m_Datas.Add(row.key, row);
        }
        dt.End();
    }
    static public void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key = br.ReadString();
        row.path = br.ReadString();
        row.limitCount = br.ReadInt32();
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
            dt.bw.Write(xe.GetAttribute("effect"));
            dt.bw.Write(xe.GetAttribute("path"));
            // int.Parse throws on a missing or non-numeric limitcount attribute.
            dt.bw.Write(int.Parse(xe.GetAttribute("limitcount")));
        }
        dt.End();
    }
    #endregion
}
