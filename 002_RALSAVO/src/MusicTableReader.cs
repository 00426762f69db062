/*
 * Loads song metadata (file, title, singer, timing and difficulty values) from a binary table
 * keyed by id, and builds that table from an XML musics list. ReadBinary reads a count, then calls
 * ReadItem once per row and adds each row through Util.TryAddValue. The byte layout follows
 * WriteBinary's write order, not TInfo's field order: in the stream, level comes before
 * firstaccent and roundCount.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class MusicTableReader : Singleton<MusicTableReader>, TableInterface
{
    public struct TKey
    {
        public int id;
        public TKey(int _id)
        {
            id = _id;
        }
    }

    public class TInfo
    {
        public TKey key;
        public string fileName;
        public string songName;
        public string singer;
        public string language;
        public int duration;
        public float bpm;
        public int type;
        public int firstaccent;
        public int roundCount;
        public int level;
        public bool close;
    }


    public MusicTableReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }
    
    public string GetBinPath()
    {
        return "Table/Musics/music.bin";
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
    /// Returns null for an unknown id.
    /// </summary>
    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key))
        {
            return null;
        }
        return m_Datas[key];
    }

    public void ReadBinary()
    {
        // Clearing first lets a repeated call reload rather than merge.
        m_Datas.Clear();
        var xmlBinReader = new XmlDataUtility();
        var br = xmlBinReader.BeginReaderBinary(GetBinPath());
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
        row.key.id = br.ReadInt32();
        row.fileName = br.ReadString();
        row.songName = br.ReadString();
        row.singer = br.ReadString();
        row.language = br.ReadString();
        row.duration = br.ReadInt32();
        row.bpm = br.ReadSingle();
        row.type = br.ReadInt32();
        // The stream order is level, then firstaccent, then roundCount, matching WriteBinary's
        // level, firsttime and round.
        row.level = br.ReadInt32();
        row.firstaccent = br.ReadInt32();
        row.roundCount = br.ReadInt32();
        // close is stored as an int, and only 1 means closed, so 0 and 2 both read as false.
        row.close = br.ReadInt32() == 1;
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        var bxml = new XmlDataUtility();
        var xdoc = bxml.BeginWriteBinary(strRoot, strFile);
        var root = xdoc.SelectSingleNode("musics");
        var xn = root.ChildNodes;
        bxml.bw.Write(xn.Count);
        foreach (XmlElement xe in xn)
        {
            // Convert.ToInt32 and Convert.ToSingle parse using the current culture's number
            // format.
            bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("id")));
            bxml.bw.Write(xe.GetAttribute("filename"));
            bxml.bw.Write(xe.GetAttribute("songname"));

            bxml.bw.Write(xe.GetAttribute("singer"));
            bxml.bw.Write(xe.GetAttribute("language"));
            bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("duration")));
            bxml.bw.Write(System.Convert.ToSingle(xe.GetAttribute("bpm")));
            bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("type")));
            bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("level")));
            // The three optional attributes default to 0 when absent, so every row has the same
            // layout for ReadItem.
            if (xe.HasAttribute("firsttime"))
            {
                bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("firsttime")));
            }
            else
            {
                bxml.bw.Write(0);
            }
            if (xe.HasAttribute("round"))
            {
                bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("round")));
            }
            else
            {
                bxml.bw.Write(0);
            }
            if (xe.HasAttribute("close"))
            {
                bxml.bw.Write(System.Convert.ToInt32(xe.GetAttribute("close")));
            }
            else
            {
                bxml.bw.Write(0);
            }
        }
        bxml.End();
    }
}
