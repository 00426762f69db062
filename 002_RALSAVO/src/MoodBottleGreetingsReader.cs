/*
 * Loads two ordered lists of greeting texts, headers and contents, from one binary file, and
 * builds that file from XML. WriteBinary writes the headers section and then the contents section.
 * Each section is a count followed by pairs of id and localized text. ReadBinary reads both
 * sections back from the same stream in the same order, so swapping either pair of calls would mix
 * up the two lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

public class MoodBottleGreetingsReader : Singleton<MoodBottleGreetingsReader>, TableInterface
{
    public struct TKey
    {
        public int id;
        public TKey(int _id)
        {
            id = _id;
        }
    }

    /// <summary>
    /// A struct, so ReadItem fills it by ref and Add stores a copy.
    /// </summary>
    public struct Content
    {
        public TKey key;
        public string txt;
    }

    public MoodBottleGreetingsReader()
    {
        _mHeaders = new List<Content>();
        _mContents = new List<Content>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/MoodBottleGreetings.bin";
    }

    List<Content> _mHeaders;
    public List<Content> Headers { get { return _mHeaders; } }

    List<Content> _mContents;
    public List<Content> Contents { get { return _mContents; } }

    /// <summary>
    /// Reads one section, a count and then that many rows, replacing whatever the list held before.
    /// </summary>
    private void ReadBinary(ref List<Content> gender, BinaryReader br)
    {
        gender.Clear();

        int rows = br.ReadInt32();

        for (int i = 0; i < rows; i++)
        {
            Content row = new Content();
            ReadItem(br, ref row);
            gender.Add(row);
        }
    }

    public void ReadBinary()
    {
        var xmlBinReader = new XmlDataUtility();
        using (var br = xmlBinReader.BeginReaderBinary(GetBinPath()))
        {
            ReadBinary(ref _mHeaders, br);
            ReadBinary(ref _mContents, br);
        }
        xmlBinReader.End();
    }

    private static void ReadItem(BinaryReader br, ref Content row)
    {
        row.key.id = br.ReadInt32();
        row.txt = br.ReadString();
    }

    /// <summary>
    /// Writes the count first, then checks the ids before writing any row.
    /// </summary>
    private static void WriteItem(XmlNodeList xmlNodeList, BinaryWriter bw)
    {
        bw.Write(xmlNodeList.Count);

        // ids must be strictly ascending and, because oldv starts at 0, above 0. For example, 1,
        // 2, 5 passes, while 0 or 3, 3 fails. On failure it logs and returns without writing any
        // rows.
        uint oldv = 0;
        foreach (XmlElement xe in xmlNodeList)
        {
            var id = uint.Parse(xe.GetAttribute("id"));
            if (oldv >= id)
            {
                UnityEngine.Debug.LogError("数据的id字段在xml表里面就要排序好!");
                return;
            }
            oldv = id;
        }

        foreach (XmlElement xe in xmlNodeList)
        {
            // id is written as a uint and read back by ReadInt32; both take four bytes.
            bw.Write(uint.Parse(xe.GetAttribute("id")));
            var txtKey = xe.GetAttribute("txt");
            txtKey = Singleton<LocalizationReader>.instance.GetItem(txtKey);
            bw.Write(txtKey);
        }
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        var bxml = new XmlDataUtility();
        var xdoc = bxml.BeginWriteBinary(strRoot, strFile);
        var root = xdoc.SelectSingleNode("greetings");
        var headersRoot = root.SelectSingleNode("headers");
        var xn = headersRoot.ChildNodes;
        WriteItem(xn, bxml.bw);

        var contentsRoot = root.SelectSingleNode("contents");
        xn = contentsRoot.ChildNodes;
        WriteItem(xn, bxml.bw);

        bxml.End();
    }
}
