/*
 * Holds per-song rhythm rules, loaded lazily from one binary file per song; each row is RoundCount
 * 64-bit values. GetItem loads a song on first request and caches its rows by song id. m_binPaths
 * keeps which file belongs to which id, so LoadSong(string) can drop a cached song and the next
 * GetItem reads it again. ReadBinary and GetBinPath are empty, so nothing is loaded at
 * construction. WriteBinary converts one XML file into the layout the loader reads.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// 太鼓音乐规则
/// </summary>
public class TaikoMusicReader : Singleton<TaikoMusicReader>, TableInterface
{
    public static readonly int RoundCount = 8;
    public static int s_MaxRank = 9;
    public class TInfo
    {
        public List<ulong> rules = new List<ulong>();
    }

    private Dictionary<int, List<TInfo>> m_Datas = new Dictionary<int, List<TInfo>>();

    private Dictionary<string, int> m_binPaths = new Dictionary<string, int>();
    public TaikoMusicReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    /// <summary>
    /// 取消父类绑定
    /// </summary>
    /// <returns></returns>
    public string GetBinPath()
    {
        return string.Empty;
    }

    public Dictionary<int, List<TInfo>> datas
    {
        get { return m_Datas; }
    }

    // 查找数据
    public List<TInfo> GetItem(int songId)
    {
        if (!m_Datas.ContainsKey(songId))
            LoadSong(songId);

        return m_Datas[songId];
    }

    /// <summary>
    /// 音乐规则 按旋律文件名清除缓存
    /// </summary>
    /// <param name="binPath"></param>
    public void LoadSong(string binPath)
    {
        if (m_binPaths.ContainsKey(binPath))
        {
            m_Datas.Remove(m_binPaths[binPath]);
        }
    }
    /// <summary>
    /// Cached rows for the id are removed before reading, so a reload replaces them. For song 12
    /// the file read is Table/Musics/xml/DJ12.bin.
    /// </summary>
    private void LoadSong(int songId)
    {
        m_Datas.Remove(songId);
        XmlDataUtility table = new XmlDataUtility();
        string path = string.Format("Table/Musics/xml/DJ{0}.bin", songId);
        Util.TryAddValue(m_binPaths, path, songId);
        BinaryReader br = table.BeginReaderBinary(path);
        // When the file cannot be opened, nothing is stored for this id.
        if (br == null)
            return;

        List<TInfo> list = new List<TInfo>();
        int iLinesCount = br.ReadInt32();
        for (int i = 0; i < iLinesCount; ++i)
        {
            TInfo column = new TInfo();
            ReadItem(br, ref column);
            list.Add(column);
        }

        m_Datas.Add(songId, list);
        table.End();
    }


    public void ReadBinary()
    {

    }

    /// <summary>
    /// Reads exactly RoundCount values per row and appends them to rules, so a fresh row ends with
    /// 8 entries.
    /// </summary>
    public void ReadItem(BinaryReader br, ref TInfo row)
    {
        for (int i = 0; i < RoundCount; ++i)
        {
            ulong iValue = br.ReadUInt64();
            row.rules.Add(iValue);
        }
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility table = new XmlDataUtility();
        XmlDocument xmlDoc = table.BeginWriteBinary(strRoot, strFile);

        XmlNode root = xmlDoc.SelectSingleNode("musics/music");
        XmlNodeList itemNodeList = root.ChildNodes;
        table.bw.Write(itemNodeList.Count);
        foreach (XmlElement el in itemNodeList)
        {
            for (int i = 0; i < RoundCount; ++i)
            {
                // With i running from 0, the attributes read are rule1 through rule8. Each is
                // parsed as hexadecimal text, so "FF" becomes 255.
                string sKeyName = string.Format("rule{0:D}", i + 1);
                string sValueName = el.GetAttribute(sKeyName);
                ulong iValue = System.Convert.ToUInt64(sValueName, 16);
                table.bw.Write(iValue);
            }
        }
        table.End();
    }
}
