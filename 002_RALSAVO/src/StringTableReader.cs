/*
 * Holds a flat string-to-string text table loaded from a binary file, with lookup helpers that
 * fall back to the key and accept format arguments. WriteBinary merges several sources into one
 * dictionary in a fixed order: spreadsheet rows from the main workbook and two more workbooks,
 * then commonStr.xml, then string_unity_auto.xml. It writes the merged count followed by the
 * key/value pairs through the first writer. Spreadsheet and auto-file values are resolved through
 * LocalizationReader, while commonStr values are stored as written.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class StringTableReader : Singleton<StringTableReader>, TableInterface
{
	private Dictionary<string, string> m_Datas;
	public StringTableReader()
	{
		m_Datas = new Dictionary<string, string>();
		ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}
	public string GetBinPath()
	{
		return "Table/strings.bin";
	}
	public Dictionary<string, string> datas { get { return m_Datas; } }
    public string GetItem(string key)
    {
        if (m_Datas.ContainsKey(key))
        {
            return m_Datas[key];
        }
        else 
        {
            // A missing key yields the key itself while Application.isPlaying is true, and an
            // empty string otherwise.
            return Application.isPlaying?key:string.Empty;
        }
    }
	public bool HasItem(string key)
	{
		return m_Datas.ContainsKey(key);
	}
    /// <summary>
    /// Scans every key with an ordinal substring test and returns matching keys, not values; the
    /// list is empty when nothing matches.
    /// </summary>
    public List<string> GetContain(string key)
    {
        List<string> result = new List<string>();
        foreach (var item in m_Datas)
        {
            if (item.Key.Contains(key))
                result.Add(item.Key);
        }
        return result;
    }
    /// <summary>
    /// Looks up the template, then applies string.Format. If formatting throws, for example a
    /// template containing {2} given only two arguments, the raw key is returned instead.
    /// </summary>
    public string GetItem(string key,params object[] strs)
    {
        string str;
        try
        {
            str = GetItem(key);
            str = string.Format(str, strs);
        }
        catch (Exception e)
        {
            str = key;
            return str;
        }
        return str;
    }

    public void ReadBinary()
    {
        m_Datas.Clear();
        XmlDataUtility dt = new XmlDataUtility();
        System.IO.BinaryReader br = dt.BeginReaderBinary(GetBinPath());
        // A null reader leaves the table empty instead of throwing.
        if (br == null)
        {
            return;
        }
        int len = br.ReadInt32();
        for (int ii = 0; ii < len; ii++)
        {
            string Key = br.ReadString();
            string value = br.ReadString();
            // A duplicate key in the binary keeps its first value rather than throwing.
            if (!m_Datas.ContainsKey(Key))
            {
                m_Datas.Add(Key, value);
            }
        }
        dt.End();
    }

    static public void WriteBinary(string strRoot, string strFile)
    {
        Dictionary<string, string> stringDic = new Dictionary<string, string>();
        XmlDataUtility dt0 = new XmlDataUtility();
        XmlDocument doc0 = dt0.BeginWriteBinary(strRoot, strFile);
        XmlNodeList rows0 = XmlDataUtility.GetMSORows(doc0, "common");
        WriteXmlns(rows0, ref stringDic);
        XmlDataUtility dt1 = new XmlDataUtility();
        XmlDocument doc1 = dt1.BeginWriteBinary(strRoot, "/ResXML/string_lua");
        XmlNodeList rows1 = XmlDataUtility.GetMSORows(doc1, "common");
        WriteXmlns(rows1, ref stringDic);
        XmlDataUtility dt2 = new XmlDataUtility();
        XmlDocument doc2 = dt1.BeginWriteBinary(strRoot, "/ResXML/string_timeout");
        XmlNodeList rows2 = XmlDataUtility.GetMSORows(doc2, "common");
        WriteXmlns(rows2, ref stringDic);

        XmlDocument doc02 = new XmlDocument();
        doc02.XmlResolver = null;
        doc02.Load(Application.dataPath + "/ResXML/commonStr.xml");
        XmlNode xnlist2 = doc02.SelectSingleNode("root/RECORDS");
        XmlNodeList xeList2 = xnlist2.ChildNodes;
        foreach (XmlElement xe in xeList2)
        {
            string StrID = xe.GetAttribute("StrID");
            // A commonStr key already taken from the spreadsheets is logged and skipped, so the
            // spreadsheet text is kept.
            if (stringDic.ContainsKey(StrID))
            {
                Debug.LogError("commonStr唯一性测试失败============请马上修正==========：" + StrID);
                continue;
            }
            string String = xe.GetAttribute("String");
            string strName = String;
            Util.TryAddValue(stringDic, StrID, strName);
        }

        XmlDocument doc4 = new XmlDocument();
        doc4.XmlResolver = null;
        doc4.Load(Application.dataPath + "/ResXML/string_unity_auto.xml");
        XmlElement root = doc4.DocumentElement;
        foreach (XmlNode row in root.ChildNodes)
        {
            XmlElement data = (row as XmlElement);
            if (data == null) continue;
            string name = data.GetAttribute("key");
            string title = data.GetAttribute("value");
            // Unlike commonStr, values in the auto file are treated as localization keys and
            // resolved before they are stored.
            string strName = Singleton<LocalizationReader>.instance.GetItem(title);
            Util.TryAddValue(stringDic, name, strName);
        }
        // All output goes through dt0's writer; dt1 and dt2 are ended only after it finishes.
        dt0.bw.Write(stringDic.Count);
        foreach (var item in stringDic)
        {
            dt0.bw.Write(item.Key);
            dt0.bw.Write(item.Value);
        }
        dt0.End();
        dt1.End();
        dt2.End();
    }

    /// <summary>
    /// Uses the first Cell of each row as the key and the second Cell's text as a localization key
    /// for the value. Blank keys are skipped, and a repeated key is logged while its first value is
    /// kept. A row with no second cell stores an empty string.
    /// </summary>
    private static void WriteXmlns(XmlNodeList rows, ref Dictionary<string, string> stringDic)
    {
        if (rows.Count > 0)
        {
            // 从第二行开始 第一行是索引//
            for (int ii = 1; ii < rows.Count; ii++)
            {
                XmlNode irows = rows.Item(ii);
                XmlNodeList cstrs = (irows as XmlElement).GetElementsByTagName("Cell");
                XmlElement cstr0 = cstrs.Item(0) as XmlElement;
                string Key = cstr0.InnerText.Trim();
                if (string.IsNullOrEmpty(Key))
                {
                    continue;
                }

                if (stringDic.ContainsKey(Key))
                {
                    Debug.LogError("strings唯一性测试失败============请马上修正==========：" + Key);
                    continue;
                }
                else
                {
                    var Empty = cstrs.Item(1) as XmlElement;
                    var str = string.Empty;
                    if (Empty != null && Empty.InnerText != null)
                    {
                        str = Singleton<LocalizationReader>.instance.GetItem(Empty.InnerText);
                    }
                    else
                    {
                        str = string.Empty;
                    }
                    Util.TryAddValue(stringDic, Key, str);
                }
            }
        }
    }
}
