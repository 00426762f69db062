/*
 * Loads the zone table from Table/zone.bin into a dictionary keyed by zone id when the Singleton
 * first creates it, then registers itself with ReaderManger. WriteBinary builds that file from the
 * children of an XML RECORDS element, and ReadItem reads the fields back in the same order: id,
 * ip, port, name as desc, and the show flag stored as an Int32.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Xml;

public class ZoneReader : Singleton<ZoneReader>, TableInterface
{
    public static int s_MaxRank = 9;

    /// <summary>
    /// A struct with a single field, so it compares by value when used as a dictionary key.
    /// </summary>
    public struct TKey
    {
        public uint id;
        public TKey(uint _id)
        {
            id = _id;
        }
    }

    public class TInfo
    {
        public TKey key;
        public string ip;
        public int port;
        public string desc;
        public bool show;
    }

    public string GetBinPath()
    {
        return "Table/zone.bin";
    }

    private Dictionary<TKey, TInfo> m_Datas;
    public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }

    public ZoneReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key))
        {
            return null;
        }

        return m_Datas[key];
    }

    /// <summary>
    /// Clears first so a reload replaces every row; a repeated id throws from Dictionary.Add.
    /// </summary>
    public void ReadBinary()
    {
        m_Datas.Clear();
        XmlDataUtility util = new XmlDataUtility();
        BinaryReader br = util.BeginReaderBinary(GetBinPath());
        int iAllRow = br.ReadInt32();
        for (int i = 0; i < iAllRow; i++)
        {
            TInfo row = new TInfo();
            ReadItem(br, ref row);
            m_Datas.Add(row.key, row);
        }
        util.End();
    }

    #region Binary IO
    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.id = br.ReadUInt32();
        row.ip = br.ReadString();
        row.port = br.ReadInt32();
        row.desc = br.ReadString();
        // Any nonzero value reads as shown.
        row.show = br.ReadInt32() == 0 ? false : true;
    }

    /// <summary>
    /// Writes the element count first, then each record's attributes; a missing or non-numeric
    /// zoneid, port or show makes the parse throw and stops the write.
    /// </summary>
    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility util = new XmlDataUtility();
        XmlDocument doc = util.BeginWriteBinary(strRoot, strFile);
        XmlNode root = doc.SelectSingleNode("RECORDS");
        XmlNodeList xmlNodeList = root.ChildNodes;
        util.bw.Write(xmlNodeList.Count);

        foreach (XmlElement addr in xmlNodeList)
        {
            util.bw.Write(uint.Parse(addr.GetAttribute("zoneid"))); // zoneID
            util.bw.Write(addr.GetAttribute("ip")); // ip
            util.bw.Write(int.Parse(addr.GetAttribute("port"))); // port
            util.bw.Write(addr.GetAttribute("name")); // name
            util.bw.Write(int.Parse(addr.GetAttribute("show"))); // show
        }

        util.End();
    }
    #endregion
}
