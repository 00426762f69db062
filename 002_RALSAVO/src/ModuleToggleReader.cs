/*
 * Keeps a table of per-platform feature switches read from a binary file, and builds that file in
 * WriteBinary from spreadsheet-style rows. The constructor loads through ReadBinary, which reads a
 * count and calls ReadItem once per row, keying each row by platform and feature name together.
 * GetItem always queries the Android platform.
 */
using System.Collections.Generic;
using System.IO;

public class ModuleToggleReader : Singleton<ModuleToggleReader>, TableInterface
{
    /// <summary>
    /// Compared by value, so two keys with equal platform and key strings find the same entry.
    /// </summary>
    public struct TKey
    {
        public string platform;
        public string key;
        public TKey(string _platform, string _key)
        {
            platform = _platform;
            key = _key;
        }
    }

    public class TInfo
    {
        public TKey key;
        public bool toggle;
    }

    public ModuleToggleReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/ModuleToggle.bin";
    }

    Dictionary<TKey, TInfo> m_Datas;
    public Dictionary<TKey, TInfo> datas
    {
        get
        {
            return m_Datas;
        }
    }

    /// <summary>
    /// Missing entries count as enabled: an unknown key returns true, and so does every key when
    /// the file could not be opened.
    /// </summary>
    public bool GetItem(string key)
    {
        var tkey = new TKey("Android", key);
        if(!m_Datas.ContainsKey(tkey))
        {
            return true;
        }
        return m_Datas[tkey].toggle;
    }

    public void ReadBinary()
    {
        m_Datas.Clear();
        var xmlBinReader = new XmlDataUtility();
        var br = xmlBinReader.BeginReaderBinary(GetBinPath());
        // A missing file leaves the table empty instead of throwing.
        if(br == null)
        {
            return;
        }
        var rows = br.ReadInt32();
        for (var i = 0; i < rows; i++)
        {
            TInfo row = new TInfo();
            ReadItem(br, ref row);
            Util.TryAddValue(m_Datas, row.key, row);
        }
        xmlBinReader.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.platform = br.ReadString();
        row.key.key = br.ReadString();
        row.toggle = br.ReadBoolean();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        var bxml = new XmlDataUtility();
        var xdoc = bxml.BeginWriteBinary(strRoot, strFile);
        List<Dictionary<string, string>> rows = XmlDataUtility.GetMSORowsEx(xdoc, "common");
        bxml.bw.Write(rows.Count);
        for (int rowId = 0; rowId < rows.Count; rowId++)
        {
            Dictionary<string, string> dic = rows[rowId];
            // The three columns map to platform, key and toggle, in the order ReadItem reads them;
            // toggle is true only when the cell is exactly 开.
            bxml.bw.Write(dic["平台"]);
            bxml.bw.Write(dic["功能"]);
            bxml.bw.Write(dic["开关"] == "开");
        }
        bxml.End();
    }
}
