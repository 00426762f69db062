/*
 * Loads a table of action-card items, keyed by item ID, from a binary file, and builds that file
 * from XML. Construction reads the binary once and then registers the reader with ReaderManger.
 * Lookups by item ID go through GetItem, and GetItemEffectId turns a missing item into InvalidId.
 * WriteBinary writes a row count and then four 4-byte values per record, the same layout ReadItem
 * reads back.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class ActionCardReader : Singleton<ActionCardReader>, TableInterface
{
    /// <summary>
    /// Wraps the item ID so the dictionary key is a value type compared field by field.
    /// </summary>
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
        public TKey key;                    // 物品id
        public int effectId;                // 动作id
        public int userGender;              // 0：任意 1：男 2:女
        public int targetGender;            // 0：任意 1：男 2:女
    }

    private Dictionary<TKey, TInfo> m_Datas;
    public static readonly int InvalidId = -1;

    public ActionCardReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();

        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/actionCard.bin";
    }

    /// <summary>
    /// Exposes the live dictionary, so changes made through it affect every later lookup.
    /// </summary>
    public Dictionary<TKey, TInfo> datas{ get{ return m_Datas;} }

    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key))
        {
            return null;
        }

        return m_Datas[key];
    }

    public TInfo GetItem(int itemid)
    {
        return GetItem(new TKey(itemid));
    }

    /// <summary>
    /// Returns InvalidId (-1) when no row has the item ID, so callers must check for it before
    /// using the result as an effect ID.
    /// </summary>
    public int GetItemEffectId(int itemid)
    {
        TInfo info = GetItem(itemid);
        if (info != null)
        {
            return info.effectId;
        }

        return InvalidId;
    }

    public void ReadBinary()
    {
        m_Datas.Clear();

        XmlDataUtility cache = new XmlDataUtility();
        BinaryReader br = cache.BeginReaderBinary(GetBinPath());
        // A null reader leaves the table empty instead of failing, and cache.End still runs.
        if (br != null)
        {
            int num = br.ReadInt32();
            for (int i = 0; i < num; i++)
            {
                TInfo row = new TInfo();
                ReadItem(br, ref row);
                // Dictionary.Add throws ArgumentException if two rows share an item ID.
                m_Datas.Add(row.key, row);
            }
        }
        cache.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        if (br != null)
        {
            row.key.id          = br.ReadInt32();
            row.effectId        = br.ReadInt32();
            row.userGender      = br.ReadInt32();
            row.targetGender    = br.ReadInt32();
        }
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility cache = new XmlDataUtility();
        XmlDocument xmlDoc = cache.BeginWriteBinary(strRoot, strFile);
        XmlNode res1002Node = xmlDoc.SelectSingleNode("RECORDS");
        XmlNodeList xmlList = res1002Node.ChildNodes;
        cache.bw.Write(xmlList.Count);
        foreach (XmlElement element in xmlList)
        {
            // Values are written as uint and read back by ReadItem as Int32; both take four bytes,
            // so the layout lines up.
            cache.bw.Write(uint.Parse(element.GetAttribute("itemId")));
            cache.bw.Write(uint.Parse(element.GetAttribute("effectId")));
            cache.bw.Write(uint.Parse(element.GetAttribute("userGender")));
            cache.bw.Write(uint.Parse(element.GetAttribute("targetGender")));
        }
        cache.End();
    }
}
