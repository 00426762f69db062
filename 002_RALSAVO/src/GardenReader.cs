/*
 * Loads three tables from one binary file: flower rows with three timing values and a list of
 * item-quantity pairs, pot rows with a vip level and a cost list, and speed-up card rows with a
 * time value. WriteBinary converts the XML sections flowers, pots and speedupcards in that order.
 * ReadBinary consumes the sections in the same order, calling the ReadItem overload picked by the
 * type of the ref row. Each section begins with its own row count.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using RALSAVO;



/// <summary>
/// An item-quantity pair parsed from a flower row's show attribute.
/// </summary>
public class FLowerShowItem
{
	public int item;
	public int quantity;
}


/// <summary>
/// An item-quantity pair parsed from a pot row's cost attribute.
/// </summary>
public class CostItem
{
	public int item;
	public int quantity;
}

//花园换花时间
public class GardenReader : Singleton<GardenReader>,TableInterface
{
	public uint id;
	public uint cardid;
	//成长相关
    public struct TKey
    {
        /// <summary>
        /// Single-field key for the flower table. Struct equality compares the id, so a freshly
        /// built TKey finds an existing row.
        /// </summary>
        public uint id;
        public TKey(uint _id)
        {
            id = _id;
        }
    }
    public class TInfo
    {
        public TKey key;
		public int grow_time1;
		public int grow_time2;
		public int water_time;
       
        /// <summary>
        /// Starts empty and is filled only by appends in ReadItem, so each row needs a fresh
        /// instance.
        /// </summary>
        public List<FLowerShowItem> flower = new List<FLowerShowItem>();
    }
	//转移花相关
	public class PotCost
	{
		public uint id;
		public int viplevel;
		public List<CostItem> cost = new List<CostItem>();
	}
    public class Card
    {
        public uint cardid;
        public int time;
    }
    #region members

    private Dictionary<TKey, TInfo> m_Datas;
	/// <summary>
	/// Pot cost rows keyed by their id attribute. GetPotVipLevel reads this table with an offset of
	/// one.
	/// </summary>
	private Dictionary<uint, PotCost> m_Costs;
    /// <summary>
    /// Speed-up card rows keyed by card id.
    /// </summary>
    private Dictionary<uint, Card> m_Cards;
    #endregion


    #region constructors

    public GardenReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();
		m_Costs = new Dictionary<uint, PotCost>();
        m_Cards = new Dictionary<uint, Card>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    #endregion

    public static int s_MaxRank = 9;

    public string GetBinPath()
    {
        return "Table/garden.bin";
    }
    #region accessors

    public Dictionary<TKey, TInfo> datas
    {
        get
        {
            return m_Datas;
        }
    }

	public Dictionary<uint, PotCost> costs
	{
		get
		{
			return m_Costs;
		}
	}

    public Dictionary<uint, Card> cards
    {
        get
        {
            return m_Cards;
        }
    }

    #endregion


    #region get

    /// <summary>
    /// Flower lookup by key. Returns null when the key is absent.
    /// </summary>
    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key))
        {
            return null;
        }


        return m_Datas[key];
    }
	/// <summary>
	/// Overload for pot cost rows. A bare uint argument picks this overload rather than the TKey
	/// one.
	/// </summary>
	public PotCost GetItem(uint id)
	{
		if (!m_Costs.ContainsKey(id))
		{
			return null;
		}
		
		return m_Costs[id];
	}

    /// <summary>
    /// Card lookup. Returns null for an unknown card id.
    /// </summary>
    public Card GetCard(uint id)
    {
        if (!m_Cards.ContainsKey(id))
        {
            return null;
        }

        return m_Cards[id];
    }
	//获得花盆解锁等级
	public int GetPotVipLevel(int potId)
	{
		// Pot ids are shifted by one before lookup: potId 0 reads cost row 1. A missing row gives
		// -1.
		if (costs.ContainsKey((uint)(potId + 1)))
		{
			return costs[(uint)(potId + 1)].viplevel;
		}
		return -1;
	}
	#endregion


	#region functions

    public void ReadBinary()
    {
        // All three tables are cleared up front, so a repeated read replaces them.
        m_Datas.Clear();
		m_Costs.Clear();
        m_Cards.Clear();

        XmlDataUtility xmlData = new XmlDataUtility();
        BinaryReader br = xmlData.BeginReaderBinary(GetBinPath());
        int iCount = br.ReadInt32();
        for (int i = 0; i < iCount; ++i)
        {
            TInfo item = new TInfo();
            ReadItem(br, ref item);

            m_Datas.Add(item.key, item);
        }
		// The pot section count follows directly after the last flower row's pair list.
		iCount = br.ReadInt32();
		for (int i = 0; i < iCount; ++i)
		{
			PotCost item = new PotCost();
			ReadItem(br, ref item);
			
			m_Costs.Add(item.id, item);
		}

        // The card section count comes last, matching the third block written by WriteBinary.
        iCount = br.ReadInt32();
        for (int i = 0; i < iCount; ++i)
        {
            Card item = new Card();
            ReadItem(br, ref item);

            m_Cards.Add(item.cardid, item);
        }

        xmlData.End();
    }

    /// <summary>
    /// Flower row layout: id, three timing integers, then a pair count and that many (item,
    /// quantity) pairs.
    /// </summary>
    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        row.key.id = br.ReadUInt32();
		row.grow_time1 = br.ReadInt32();
		row.grow_time2 = br.ReadInt32();
		row.water_time = br.ReadInt32();

		for (int iCycle = br.ReadInt32(), i = 0; i < iCycle; i++)
		{
			FLowerShowItem award = new FLowerShowItem();
			
			award.item = br.ReadInt32();
			award.quantity = br.ReadInt32();
			
			row.flower.Add(award);
		}
    }
	/// <summary>
	/// Pot row layout: id, vip level, then a pair count and the cost pairs.
	/// </summary>
	public static void ReadItem(BinaryReader br, ref PotCost row)
	{
		row.id = br.ReadUInt32();
		row.viplevel = br.ReadInt32();
		
		for (int iCycle = br.ReadInt32(), i = 0; i < iCycle; i++)
		{
			CostItem award = new CostItem();
			
			award.item = br.ReadInt32();
			award.quantity = br.ReadInt32();
			
			row.cost.Add(award);
		}
	}

    public static void ReadItem(BinaryReader br, ref Card row)
    {
        row.cardid = br.ReadUInt32();
        row.time = br.ReadInt32();
    }


    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility xmlData = new XmlDataUtility();
        XmlDocument doc = xmlData.BeginWriteBinary(strRoot, strFile);

        {
            // The leading slash makes this an absolute path, so the document element must be named
            // root.
            XmlNode node = doc.SelectSingleNode("/root/flowers");
            XmlNodeList nodeList = node.ChildNodes;
            xmlData.bw.Write(nodeList.Count);
            foreach (XmlElement ele in nodeList)
            {
                xmlData.bw.Write(uint.Parse(ele.GetAttribute("id")));
				xmlData.bw.Write(int.Parse(ele.GetAttribute("grow_time1")));
				xmlData.bw.Write(int.Parse(ele.GetAttribute("grow_time2")));
				xmlData.bw.Write(int.Parse(ele.GetAttribute("water_time")));
				
				List<FLowerShowItem> awards = new List<FLowerShowItem>();
				// Pipe-separated "item-quantity" pairs with line breaks removed. For example,
				// "3-1|4-2" gives (3,1) and (4,2), and any piece that does not split into exactly
				// two parts is skipped.
				string musks = ele.GetAttribute("show");
				musks = musks.Replace("\r\n", string.Empty);
				if (musks != string.Empty)
				{
					string[] items = musks.Split('|');
					foreach (string str in items)
					{
						string[] itemCount = str.Split('-');
						if (itemCount.Length != 2)
						{
							continue;
						}
						
						FLowerShowItem award = new FLowerShowItem();
						award.item = int.Parse(itemCount[0]);
						award.quantity = int.Parse(itemCount[1]);
						awards.Add(award);
					}
				}
				// The count written is the number of parsed pairs, so the reader's loop length
				// matches the pairs that follow.
				xmlData.bw.Write(awards.Count);
				foreach (FLowerShowItem item in awards)
				{
					xmlData.bw.Write(item.item);
					xmlData.bw.Write(item.quantity);
				}
            }
        }
		
		{
			XmlNode node = doc.SelectSingleNode("/root/pots");
			XmlNodeList nodeList = node.ChildNodes;
			xmlData.bw.Write(nodeList.Count);
			foreach (XmlElement ele in nodeList)
			{
				xmlData.bw.Write(uint.Parse(ele.GetAttribute("id")));
				// Parsed with int.Parse, so viplevel is required and must be numeric.
				xmlData.bw.Write(int.Parse(ele.GetAttribute("viplevel")));
				List<CostItem> awards = new List<CostItem>();
				string musks = ele.GetAttribute("cost");
				musks = musks.Replace("\r\n", string.Empty);
				if (musks != string.Empty)
				{
					string[] items = musks.Split('|');
					foreach (string str in items)
					{
						string[] itemCount = str.Split('-');
						if (itemCount.Length != 2)
						{
							continue;
						}
						
						CostItem award = new CostItem();
						award.item = int.Parse(itemCount[0]);
						award.quantity = int.Parse(itemCount[1]);
						awards.Add(award);
					}
				}
				xmlData.bw.Write(awards.Count);
				foreach (CostItem item in awards)
				{
					xmlData.bw.Write(item.item);
					xmlData.bw.Write(item.quantity);
				}			}
		}

        {
            XmlNode node = doc.SelectSingleNode("/root/speedupcards");
            XmlNodeList nodeList = node.ChildNodes;
            xmlData.bw.Write(nodeList.Count);
            foreach (XmlElement ele in nodeList)
            {
                xmlData.bw.Write(uint.Parse(ele.GetAttribute("id")));
                // Each card contributes exactly two values: an unsigned id and a signed time.
                xmlData.bw.Write(int.Parse(ele.GetAttribute("time")));
            }
        }
        
        xmlData.End();
    }
    #endregion
}
