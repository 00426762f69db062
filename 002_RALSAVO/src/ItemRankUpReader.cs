/*
 * Holds, per item id, the materials needed to leave each rank, plus a fixed chip count per rank,
 * and combines them into a total cost. The constructor reads the binary table, registers with the
 * reader manager and then fills the chip table. GetItemRankUpMaterials takes the item's current
 * rank from ItemAttributeReader and sums this table's material lists and the chip counts for each
 * rank below the target. It then adds the chips under the item's chip id from ItemReader.
 * WriteBinary and ReadItem share a fixed layout of s_MaxRankUp slots per row.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.IO;

public class ItemRankUpReader : Singleton<ItemRankUpReader>, TableInterface
{
    public ItemRankUpReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();
        m_RankChips = new Dictionary<int, int>();

        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);

        // Chips needed to leave each of ranks 1 to 9; GetRankUpChipCount returns 0 for any rank
        // not listed.
        m_RankChips[1] = 0;
        m_RankChips[2] = 0;
        m_RankChips[3] = 0;
        m_RankChips[4] = 10;
        m_RankChips[5] = 10;
        m_RankChips[6] = 10;
        m_RankChips[7] = 20;
        m_RankChips[8] = 20;
        m_RankChips[9] = 30;
    }

    /// <summary>
    /// Every row holds exactly this many slots in the file, because WriteBinary and ReadItem both
    /// loop over it; changing it shifts how existing files are read.
    /// </summary>
    public static int s_MaxRankUp = 9;

    public string GetBinPath()
    {
        return "Table/itemRankUp.bin";
    }

    /// <summary>
    /// Dictionary key compared through default struct equality on id.
    /// </summary>
    public struct TKey
    {
        public uint id;

        public TKey(uint _id)
        {
            id = _id;
        }
    }

    public class UpMaterial
    {
        public uint itemId;
        public int iCount;
    }

    public class TInfo
    {
        public TKey key;
        public List<UpMaterial[]> materials = new List<UpMaterial[]>();
    }

    Dictionary<TKey, TInfo> m_Datas;
    public Dictionary<TKey, TInfo> datas
    { get { return m_Datas; } }

    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key)) return null;
        return m_Datas[key];
    }

    Dictionary<int, int> m_RankChips;
    public int GetRankUpChipCount(int rank)
    {
        if (!m_RankChips.ContainsKey(rank))
            return 0;
        return m_RankChips[rank];
    }

    /// <summary>
    /// Example: current rank 4 and target 7 sum slots 3, 4 and 5 (RankUp4 to RankUp6) and chips
    /// 10+10+10 = 30. The method returns an empty map when the item has no attribute row or no
    /// rank-up row, or when it is already at or above the target.
    /// </summary>
    public static Dictionary<uint, int> GetItemRankUpMaterials(uint itemId, int curRank)
    {
        Dictionary<uint, int> retList = new Dictionary<uint, int>();

        //物品等级属性表
        ItemAttributeReader.TInfo itemMat = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId));
        if (itemMat == null)
        {
            return retList;
        }

        int rank = itemMat.rank;
        if (rank >= curRank)
        {
            return retList;
        }

        //物品合成表
        ItemRankUpReader.TInfo item = Singleton<ItemRankUpReader>.instance.GetItem(new ItemRankUpReader.TKey(itemId));
        if (item == null)
        {
            return retList;
        }

        for (int i = rank; i < curRank; ++i)
        {
            // materials[i-1] holds the list for leaving rank i. Out-of-range ranks are skipped,
            // as are null entries (a zero count in the file).
            if (i - 1 < 0 || i - 1 >= item.materials.Count || item.materials[i - 1] == null)
            {
                continue;
            }

            for (int j = 0; j < item.materials[i - 1].Length; ++j)
            {
                uint id = item.materials[i - 1][j].itemId;
                int iCount = item.materials[i - 1][j].iCount;
                if (!retList.ContainsKey(id))
                {
                    retList.Add(id, 0);
                }

                retList[id] += iCount;
            }
        }

        //碎片
        int chipcount = 0;
        for (int i = rank; i < curRank; ++i)
        {
            chipcount += Singleton<ItemRankUpReader>.instance.GetRankUpChipCount(i);
        }

        uint chipId = Singleton<ItemReader>.instance.GetItemChip(itemId);
        // Merge with any material that shares the chip id; an item without a chip (id 0) gets no entry.
        if (chipId != 0)
        {
            if (!retList.ContainsKey(chipId))
            {
                retList.Add(chipId, 0);
            }

            retList[chipId] += chipcount;
        }

        return retList;
    }

    public void ReadBinary()
    {
        m_Datas.Clear();

        XmlDataUtility util = new XmlDataUtility();
        BinaryReader br = util.BeginReaderBinary(GetBinPath());
        int total = br.ReadInt32();
        for (int n = 0; n < total; ++n)
        {
            TInfo row = new TInfo();
            ReadItem(br, ref row);
            m_Datas.Add(row.key, row);
        }

        util.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.id = br.ReadUInt32();

        for (int j = 0; j < s_MaxRankUp; ++j)
        {
            // Zero marks an empty slot. Storing null keeps materials at exactly s_MaxRankUp
            // entries, so the slot index always equals the rank minus one.
            int chengdu = br.ReadInt32();
            if (chengdu == 0)
            {
                row.materials.Add(null);
                continue;
            }

            UpMaterial[] rankup = new UpMaterial[chengdu];
            for (int i = 0; i < chengdu; ++i)
            {
                rankup[i] = new UpMaterial();
                rankup[i].itemId = br.ReadUInt32();
                rankup[i].iCount = br.ReadInt32();
            }
            row.materials.Add(rankup);
        }
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility util = new XmlDataUtility();
        XmlDocument doc = util.BeginWriteBinary(strRoot, strFile);

        XmlNode root = doc.SelectSingleNode("root/RECORDS");
        XmlNodeList nodes = root.ChildNodes;

        util.bw.Write(nodes.Count);
        foreach (XmlElement item in nodes)
        {
            util.bw.Write(uint.Parse(item.GetAttribute("ItemID")));
            for (int j = 0; j < s_MaxRankUp; ++j)
            {
                // Example: RankUp3="1001-2,1002-5" writes 2, then 1001, 2, 1002, 5, and an empty
                // attribute writes 0. ItemID is parsed as decimal here.
                string str = item.GetAttribute("RankUp" + (j + 1));
                if (str == string.Empty)
                {
                    util.bw.Write(0);
                    continue;
                }

                string[] rans = str.Split(',');
                util.bw.Write(rans.Length);
                for (int i = 0; i < rans.Length; ++i)
                {
                    string[] p = rans[i].Split('-');
                    util.bw.Write(int.Parse(p[0]));
                    util.bw.Write(int.Parse(p[1]));
                }
            }
        }

        util.End();
    }
};
