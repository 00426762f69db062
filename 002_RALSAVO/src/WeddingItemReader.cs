/*
 * Loads wedding items and their prices from one binary file with two sections, and builds that
 * file from XML. The first section holds items keyed by kind, step and type, each with an item id
 * and a name; step 2 ids are also gathered into weddingAvatars. The second section holds configs
 * keyed by item id, with a coin price and a pair of values. Lookups go by full key, by item id
 * through a linear scan, or by kind and step with results sorted by type.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class WeddingItemReader : Singleton<WeddingItemReader>, TableInterface
{
    /// <summary>
    /// version=2.3.2864.2
    /// count 6
    /// col0 Kind
    /// col1 Step
    /// col2 Type
    /// col3 ItemID
    /// col4 Desc
    /// col5 InternalDesc
    /// </summary>

    public struct TKey
    {
        /// <summary>
        /// The constructor takes kind, step, type in the same order the binary stores them, and
        /// equality compares all three fields.
        /// </summary>
        public WeddingKind kind;
        public int type;
        public int step;
        public TKey(WeddingKind _kind, int _step, int _type)
        {
            kind = _kind;
            step = _step;
            type = _type;
        }
    }

    public class TInfo
    {
        public TKey key;
        public uint itemId;
        /// <summary>
        /// Filled from the Desc attribute of the XML item row.
        /// </summary>
        public string assetName;
    }

    private Dictionary<TKey, TInfo> m_Datas = new Dictionary<TKey, TInfo>();
    /// <summary>
    /// Item ids of rows with step 2, in file order.
    /// </summary>
    private List<uint> m_WeddingAvatars = new List<uint>();

    /// <summary>
    /// version=2.3.2893.16
    /// count 5
    /// col0 WedItemID
    /// col1 GCoin
    /// col2 RenewCoin
    /// col3 Desc
    /// col4 InternalDesc
    /// </summary>

    public class TConfigInfo
    {
        public uint key;
        public uint GCoin;
        public uint assetType;
        public uint assetValue;
    }

    private Dictionary<uint, TConfigInfo> m_ConfigDatas = new Dictionary<uint, TConfigInfo>();

    public WeddingItemReader()
    {
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/wedding.bin";
    }
    public Dictionary<TKey, TInfo> datas
    {
        get { return m_Datas; }
    }

    public List<uint> weddingAvatars
    {
        get { return m_WeddingAvatars; }
    }

    // 查找数据
    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key))
            return null;

        return m_Datas[key];
    }

    public TConfigInfo GetConfigItem(uint key)
    {
        if (!m_ConfigDatas.ContainsKey(key))
            return null;

        return m_ConfigDatas[key];
    }

    public TInfo GetItem(WeddingKind _kind, int _step, int _type)
    {
        return GetItem(new TKey(_kind, _step, _type));
    }

    public string GetStagePath(uint itemId)
    {
        // Only items with step 1 give a path, built from their type: type 3 gives
        // Icon/wedding/scene3. Any other item, or an unknown id, gives an empty string.
        TInfo info = GetItem(itemId);
        if (info != null && (info.key.step == 1))
        {
            return string.Format("Icon/wedding/scene{0}", info.key.type);
        }
        return string.Empty;
    }

    public TInfo GetItem(uint itemId)
    {
        // A linear scan over all rows. If several rows share an item id, whichever the dictionary
        // enumerates first is returned.
        foreach (var kvp in m_Datas)
        {
            if (kvp.Value.itemId == itemId)
            {
                return kvp.Value;
            }
        }
        return null;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_kind">1 岛屿</param>
    /// <param name="_step">0:场景,1:物品,2:礼服,3:旋转物品 4:礼物</param>
    /// <returns></returns>
    public TInfo[] GetItems(WeddingKind _kind, int _step)
    {
        List<TInfo> infos = new List<TInfo>();
        foreach (KeyValuePair<TKey, TInfo> kvp in m_Datas)
        {
            TKey key = kvp.Key;
            if (key.kind == _kind)
            {
                if (kvp.Key.step == _step)
                {
                    infos.Add(kvp.Value);
                }
            }
        }
        // Sorted by type in ascending order, since dictionary enumeration has no set order.
        infos.Sort((TInfo t1, TInfo t2) =>
        {
            return t1.key.type.CompareTo(t2.key.type);
        });
        return infos.ToArray();
    }

    public void ReadBinary()
    {
        m_Datas.Clear();
        m_WeddingAvatars.Clear();
        XmlDataUtility table = new XmlDataUtility();
        BinaryReader br = table.BeginReaderBinary(GetBinPath());

        int iLinesCount = br.ReadInt32();
        for (int i = 0; i < iLinesCount; ++i)
        {
            TInfo column = new TInfo();
            ReadItem(br, ref column);
            // Step 2 items are also collected into weddingAvatars.
            if (column.key.step == 2)
            {
                m_WeddingAvatars.Add(column.itemId);
            }
            m_Datas.Add(column.key, column);
        }

        m_ConfigDatas.Clear();
        // The config section starts right after the last item row. Both loops must read exactly
        // what WriteBinary wrote, in the same order.
        iLinesCount = br.ReadInt32();
        for (int i = 0; i < iLinesCount; ++i)
        {
            TConfigInfo column = new TConfigInfo();
            ReadConfigItem(br, ref column);
            m_ConfigDatas.Add(column.key, column);
        }

        table.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.kind = (WeddingKind)br.ReadInt32();
        row.key.step = br.ReadInt32();
        row.key.type = br.ReadInt32();
        row.itemId = br.ReadUInt32();
        row.assetName = br.ReadString();
    }

    public static void ReadConfigItem(BinaryReader br, ref TConfigInfo row)
    {
        row.key = br.ReadUInt32();
        row.GCoin = br.ReadUInt32();
        row.assetType = br.ReadUInt32();
        row.assetValue = br.ReadUInt32();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility table = new XmlDataUtility();
        XmlDocument xmlDoc = table.BeginWriteBinary(strRoot, strFile);
        {
            XmlNode root = xmlDoc.SelectSingleNode("root/items");
            XmlNodeList itemNodeList = root.ChildNodes;
            table.bw.Write(itemNodeList.Count);
            foreach (XmlElement el in itemNodeList)
            {
                table.bw.Write(int.Parse(el.GetAttribute("Kind")));
                table.bw.Write(int.Parse(el.GetAttribute("Step")));
                table.bw.Write(int.Parse(el.GetAttribute("Type")));
                table.bw.Write(uint.Parse(el.GetAttribute("ItemID")));
                // Desc is written as the item's text and read back into assetName.
                string desc = el.GetAttribute("Desc");
                table.bw.Write(desc);
            }
        }

        {
            XmlNode root = xmlDoc.SelectSingleNode("root/configs");
            XmlNodeList itemNodeList = root.ChildNodes;
            table.bw.Write(itemNodeList.Count);
            foreach (XmlElement el in itemNodeList)
            {
                table.bw.Write(uint.Parse(el.GetAttribute("WedItemID")));
                table.bw.Write(uint.Parse(el.GetAttribute("GCoin")));
                // Renew must be two unsigned numbers separated by a colon. "2:500" writes 2 and
                // then 500, which are read back as assetType and assetValue. Text with no colon
                // makes the index throw.
                string renew = el.GetAttribute("Renew");
                string[] renews = renew.Split(':');
                table.bw.Write(uint.Parse(renews[0]));
                table.bw.Write(uint.Parse(renews[1]));
            }
        }
        table.End();
    }

    #region        
    public enum LevelType
    {
        /// <summary>
        /// Low, Mid and High take 1, 2 and 3.
        /// </summary>
        Low = 1,
        Mid,
        High,
    }

    public enum WeddingKind
    {
        Island = 1,
        // The only kind the table has (see GetItems): the ordinary wedding is held on the island.
        WEDDING_KIND_NORMAL = Island,
    }
    #endregion
}
