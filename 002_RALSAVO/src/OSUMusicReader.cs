/*
 * Holds per-song note timing rows, loaded lazily from one binary file per song rather than at
 * construction. GetItem loads a song on its first request and caches the rows. LoadSong(string)
 * drops a cached song by file path, so the next GetItem reloads it, using the path-to-id map that
 * the integer overload fills. WriteBinary builds a song file from an XML keys list.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using UnityEngine;

public class OSUMusicReader : Singleton<OSUMusicReader>, TableInterface
{
    public class TInfo
    {
        public int showFrame;
        public int offsetFrame;
        public int frame;
        public int type;
        public int id;
        public int wayAngle;
        public int bpm4X4;
        public float x;
        public float y;
        public float x1;
        public float y1;
    }

    public OSUMusicReader()
    {
        m_Datas = new Dictionary<int, List<TInfo>>();
        m_binPaths = new Dictionary<string, int>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public static int s_MaxRank = 9;

    /// <summary>
    /// Empty because there is no single table file; ReadBinary is empty for the same reason.
    /// </summary>
    public string GetBinPath()
    {
        return string.Empty;
    }

    /// <summary>
    /// Maps each song file path to its song id, so a path-based reload can find the cached entry.
    /// </summary>
    Dictionary<string, int> m_binPaths;
    Dictionary<int, List<TInfo>> m_Datas;

    /// <summary>
    /// If the song's file cannot be opened, nothing is cached, and the indexer then throws
    /// KeyNotFoundException.
    /// </summary>
    public List<TInfo> GetItem(int songId)
    {
        if (!m_Datas.ContainsKey(songId))
        {
            LoadSong(songId);
        }
        return m_Datas[songId];
    }

    public void LoadSong(string binPath)
    {
        if(m_binPaths.ContainsKey(binPath))
        {
            m_Datas.Remove(m_binPaths[binPath]);
        }
    }

    /// <summary>
    /// The path is built from the id: song 42 reads Table/Musics/xml/DJ42.bin.
    /// </summary>
    void LoadSong(int songId)
    {
        // Removing first keeps the Add below from throwing when a song is reloaded.
        m_Datas.Remove(songId);
        var xmlBinReader = new XmlDataUtility();
        var binPath = string.Format("Table/Musics/xml/DJ{0}.bin", songId);
        // The path is recorded before the file is opened, so it stays mapped even if the file is
        // missing.
        Util.TryAddValue(m_binPaths, binPath, songId);
        var br = xmlBinReader.BeginReaderBinary(binPath);
        if(br == null)
        {
            return;
        }
        var rows = new List<TInfo>();
        var rows1 = br.ReadInt32();
        for (var i = 0; i < rows1; i++)
        {
            TInfo row = new TInfo();
            ReadItem(br, ref row);

            rows.Add(row);
        }
        m_Datas.Add(songId, rows);

        xmlBinReader.End();
    }

    public void ReadBinary()
    {
    }

    public void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.showFrame = br.ReadInt32();
        row.offsetFrame = br.ReadInt32();
        row.frame = br.ReadInt32();
        row.type = br.ReadInt32();
        row.id = br.ReadInt32();
        row.wayAngle = br.ReadInt32();
        row.bpm4X4 = br.ReadInt32();
        row.x = br.ReadSingle();
        row.y = br.ReadSingle();
        row.x1 = br.ReadSingle();
        row.y1 = br.ReadSingle();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        var bxml = new XmlDataUtility();
        var xdoc = bxml.BeginWriteBinary(strRoot, strFile);
        var root = xdoc.SelectSingleNode("keys");
        var xn = root.ChildNodes;
        bxml.bw.Write(xn.Count);
        foreach (XmlElement xe in xn)
        {
            bxml.bw.Write(int.Parse(xe.GetAttribute("showFrame")));
            bxml.bw.Write(int.Parse(xe.GetAttribute("offsetFrame")));
            bxml.bw.Write(int.Parse(xe.GetAttribute("frame")));
            bxml.bw.Write(int.Parse(xe.GetAttribute("type")));
            bxml.bw.Write(int.Parse(xe.GetAttribute("id")));
            bxml.bw.Write(int.Parse(xe.GetAttribute("wayAngle")));
            bxml.bw.Write(int.Parse(xe.GetAttribute("bpm4X4")));
            // Floats are parsed with the invariant culture, so "1.5" reads the same on any machine
            // locale.
            bxml.bw.Write(float.Parse(xe.GetAttribute("x"), CultureInfo.InvariantCulture));
            bxml.bw.Write(float.Parse(xe.GetAttribute("y"), CultureInfo.InvariantCulture));
            bxml.bw.Write(float.Parse(xe.GetAttribute("x1"), CultureInfo.InvariantCulture));
            bxml.bw.Write(float.Parse(xe.GetAttribute("y1"), CultureInfo.InvariantCulture));
        }
        bxml.End();
    }
}
