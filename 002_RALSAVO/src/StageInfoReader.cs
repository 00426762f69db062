/*
 * Loads stage rows keyed by stage number from a binary table, each with a display name, an open
 * state and a required level, and builds that table from an XML RECORDS list. At write time the
 * name attribute is treated as a localization key and replaced by the text LocalizationReader
 * returns for it, so the binary holds the resolved string. ReadItem must read the four fields in
 * the order WriteBinary writes them: key, name, open state, needed level.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class StageInfoReader : Singleton<StageInfoReader>, TableInterface
{
    public class TInfo
    {
        public int key;
        public string name = string.Empty;
        public int openState;
		public int needLevel;
    }
    private Dictionary<int, TInfo> m_Datas;
    public StageInfoReader()
    {
        m_Datas = new Dictionary<int, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }
    
    public string GetBinPath()
    {
        return "Table/stageinfo.bin";
    }
    public Dictionary<int, TInfo> datas
    {
        get
        {
            return m_Datas;
        }
    }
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
            // A repeated stage number makes Dictionary.Add throw and ends the load.
            m_Datas.Add(row.key, row);
        }
        dt.End();
    }
    static public void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key = br.ReadInt32();
        row.name = br.ReadString();
        row.openState = br.ReadInt32();
		row.needLevel = br.ReadInt32();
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
            // This value becomes the dictionary key at load time, so it must parse as an int and
            // be unique across rows.
            dt.bw.Write(int.Parse(xe.GetAttribute("stage")));
            string strText = xe.GetAttribute("name");
            string strName = Singleton<LocalizationReader>.instance.GetItem(strText);
            dt.bw.Write(strName);
            dt.bw.Write(int.Parse(xe.GetAttribute("open")));
			dt.bw.Write(int.Parse(xe.GetAttribute("needlevel")));
        }
        dt.End();
    }
    #endregion

}
