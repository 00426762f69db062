/*
 * Holds per-level strengthening rows loaded from a binary table keyed by level, and sums them into
 * cumulative totals. WriteBinary turns XML records into a leading count followed by three Int32
 * per record. ReadItem reads those records back in the same layout.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;


public class ItemStrengthReader : Singleton<ItemStrengthReader>, TableInterface
{
    public ItemStrengthReader()
    {
        mDatas = new Dictionary<TKey, TInfo>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/itemStrength.bin";
    }

    private Dictionary<TKey, TInfo> mDatas;

    public Dictionary<TKey, TInfo> datas { get { return mDatas; } }

    /// <summary>
    /// Wrapping the level in a struct gives a dictionary key that is compared by its field value.
    /// </summary>
    public struct TKey
    {
        public TKey(int _level)
        {
            level = _level;
        }
        public int level;
    }

    public class TInfo
    {
        public TKey key;
        public int man;
        public int coin;
    }

    public TInfo GetItem(TKey key)
    {
        if (mDatas.ContainsKey(key) == false)
            return null;
        return mDatas[key];
    }

    /// <summary>
    /// Adds man over levels 0 up to level minus 1 through the singleton, skipping levels that have
    /// no row. With rows for levels 0, 1 and 2 holding man 5, 7 and 9, a level of 3 gives 21. A
    /// level of 0 or less gives 0.
    /// </summary>
    public static int GetItemManTotalUp(int defaultRank, int level)
    {
        int sum = 0;
        for (int i = 0; i < level; ++i)
        {
            var up = Singleton<ItemStrengthReader>.instance.GetItem(new TKey(i));
            if (up == null)
                continue;
            sum += up.man;
        }
        return sum;
    }

    /// <summary>
    /// Same accumulation as GetItemManTotalUp but over coin, so the result is the summed coin of
    /// every row below level.
    /// </summary>
    public static int GetItemLevelUpCost(int level)
    {
        int sum = 0;
        for (int i = 0; i < level; ++i)
        {
            var up = Singleton<ItemStrengthReader>.instance.GetItem(new TKey(i));
            if (up == null)
                continue;
            sum += up.coin;
        }
        return sum;
    }

    public void ReadBinary()
    {
        mDatas.Clear();
        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            ItemStrengthReader.TInfo row = new ItemStrengthReader.TInfo();
            ReadItem(br, ref row);
            // Add throws on a repeated level.
            mDatas.Add(row.key, row);
        }
        utility.End();
    }

    public static void ReadItem(BinaryReader br, ref ItemStrengthReader.TInfo row)
    {
        row.key.level = br.ReadInt32();
        row.man = br.ReadInt32();
        row.coin = br.ReadInt32();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);
        XmlNode node = xmldoc.SelectSingleNode("root/RECORDS");

        XmlNodeList recordsList = node.ChildNodes;
        utility.bw.Write(recordsList.Count);
        foreach (XmlElement xmlElementChild in recordsList)
        {
            // The Gcoin attribute becomes the coin field. The three values are written in the
            // order ReadItem expects, and each attribute must parse.
            utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Level")));
            utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Man")));
            utility.bw.Write(int.Parse(xmlElementChild.GetAttribute("Gcoin")));
        }
        utility.End();
    }
}
