/*
 * Loads the item table from a binary file into an id dictionary and several category lists, and
 * can rebuild that binary from an XML export. The constructor creates every container before
 * calling ReadBinary. ReadBinary empties the containers and refills them row by row, so the lookup
 * methods reflect the last load. WriteBinary emits a record count and then twelve values per
 * record. ReadItem consumes those values in the same order, so the two must agree field for field.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using RALSAVO;

public class ItemReader : Singleton<ItemReader>, TableInterface
{
    public ItemReader()
    {
        m_Datas = new Dictionary<uint, ItemData>();


        // 某个类型类型列表
        m_TypeMaskDatas = new Dictionary<ItemType, List<ItemData>>();

		m_ItemToChip = new Dictionary<uint, uint>();
		m_ChipToItem = new Dictionary<uint, uint>();
		m_ActionCards = new List<ItemData>();
		m_GiftItems = new List<ItemData>();
		m_EffectCards = new List<ItemData>();
		m_GameCards = new List<ItemData>();
		m_AttributeHearts = new List<ItemData>();

		// Only this type gets a list. ReadBinary fills lists for keys that already exist but never
		// adds keys, so GetTypeItem returns null for any other ItemType.
		m_TypeMaskDatas[ItemType.enmItemPropsType_Bill] = new List<ItemData>();

		// Loading runs before registration with the manager, so an exception from ReadBinary
		// leaves the constructor before Register is reached.
		ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/item.bin";
    }

    private Dictionary<uint, ItemData> m_Datas;

    // 按类型列表
    private Dictionary<ItemType, List<ItemData>> m_TypeMaskDatas;


	private Dictionary<uint, uint> m_ItemToChip;
	private Dictionary<uint, uint> m_ChipToItem;


    private List<ItemData> m_ActionCards;

    private List<ItemData> m_GiftItems;

    private List<ItemData> m_EffectCards;

    private List<ItemData> m_GameCards;

    private List<ItemData> m_AttributeHearts;

    public Dictionary<uint, ItemData> datas { get { return m_Datas; } }

    public List<ItemData> actionCards { get { return m_ActionCards; } }
    public List<ItemData> giftItems { get { return m_GiftItems; } }
    public List<ItemData> effectCards { get { return m_EffectCards; } }
    public List<ItemData> gameCards { get { return m_GameCards; } }
    public List<ItemData> AttributeHearts { get { return m_AttributeHearts; } }

    /// <summary>
    /// Returns null instead of throwing when the id is absent.
    /// </summary>
    public ItemData GetItem(uint key)
    {
        if (m_Datas.ContainsKey(key) == false)
            return null;

        return m_Datas[key];
    }

    public List<ItemData> GetTypeItem(RALSAVO.ItemType eType)
    {
        if (!m_TypeMaskDatas.ContainsKey(eType))
            return null;
        return m_TypeMaskDatas[eType];
    }

	/// <summary>
	/// Maps an item id to the chip id built in ReadBinary. A result of 0 means no mapping, so a
	/// real id of 0 cannot be told apart from a miss.
	/// </summary>
	public uint GetItemChip(uint itemId)
	{
		if (!m_ItemToChip.ContainsKey(itemId))
			return 0;
		return m_ItemToChip[itemId];
	}

	/// <summary>
	/// Looks up m_ChipToItem, which ReadBinary keys by the chip row's own Id, and returns 0 when
	/// the key is absent.
	/// </summary>
	public uint GetChipToItem(uint itemId)
	{
		if (!m_ChipToItem.ContainsKey(itemId))
			return 0;
		return m_ChipToItem[itemId];
	}

    public void ReadBinary()
    {
        // Every container is cleared first so that a repeated call replaces the previous load
        // instead of appending to it. The m_TypeMaskDatas keys are kept and only their lists are
        // emptied.
        m_Datas.Clear();

        foreach (var data in m_TypeMaskDatas)
        {
            data.Value.Clear();
        }

		m_ItemToChip.Clear();
		m_ChipToItem.Clear();
		m_ActionCards.Clear();
		m_GiftItems.Clear();
		m_EffectCards.Clear();
		m_GameCards.Clear();
		m_AttributeHearts.Clear();

        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        // The leading Int32 is the record count that WriteBinary writes first; ReadItem then reads
        // each record that follows.
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            ItemData row = new ItemData();
            
            ReadItem(br, ref row);
            
            // Add throws on a repeated Id, so duplicate ids in the binary abort the load part-way.
            m_Datas.Add(row.Id, row);
            // Each flag is tested independently, so one row can land in several category lists at
            // once.
            if (row.isActionCard)
            {
                m_ActionCards.Add(row);
            }
            if (row.isGift)
            {
                m_GiftItems.Add(row);
            }
            if (row.isEffectCard)
            {
                m_EffectCards.Add(row);
            }
            if (row.isGameCard)
            {
                m_GameCards.Add(row);
            }
            if (row.isAttributeHeart)
            {
                m_AttributeHearts.Add(row);
            }

            foreach (var data in m_TypeMaskDatas)
            {
                if (row.isType((uint)data.Key))
                {
                    data.Value.Add(row);
                }
            }

            // A chip row whose Option holds exactly one value links to that value. m_ItemToChip
            // maps the value to the chip's Id, and m_ChipToItem maps the chip's Id back to the
            // value. For each value, the first chip seen is the one kept in m_ItemToChip.
            if(row.isChip && row.Option.Length == 1)
            {
                uint v = row.Option[0];
                if (!m_ItemToChip.ContainsKey(v))
                {
                    Util.TryAddValue(m_ItemToChip, v, row.Id);
                }

				if (!m_ChipToItem.ContainsKey(v))
				{
					Util.TryAddValue(m_ChipToItem, row.Id, v);
				}
            }
        }
        utility.End();
    }

    /// <summary>
    /// Reads one record in the order WriteBinary writes it: two UInt32, four strings, three UInt32,
    /// a string, then a UInt32 and an Int32. Any change to one side must be mirrored in the other.
    /// </summary>
    public static void ReadItem(BinaryReader br, ref ItemData row)
    {
        row.Id = br.ReadUInt32();
        row.Type = br.ReadUInt32();
        row.Name = br.ReadString();
        row.Icon = br.ReadString();
        row.Desc = br.ReadString();
        row.OptionStr = br.ReadString();
        row.useMeans = br.ReadUInt32();
        row.SuitID = br.ReadUInt32();
        row.Click = br.ReadUInt32();
        row.SpParm = br.ReadString();
        row.LevLimit = br.ReadUInt32();
        row.kind = br.ReadInt32();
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
            utility.bw.Write(uint.Parse(xmlElementChild.GetAttribute("ItemID")));
            // 类型
            utility.bw.Write(Convert.ToUInt32(xmlElementChild.GetAttribute("Type"), 16));

            // Name and Desc pass through LocalizationItemReader first, so the binary holds its
            // result and not the raw attribute text.
            string value = xmlElementChild.GetAttribute("Name");
            value = Singleton<LocalizationItemReader>.instance.GetItem(value);
            utility.bw.Write(value);

            utility.bw.Write(xmlElementChild.GetAttribute("Icon"));

            value = xmlElementChild.GetAttribute("Desc");
            value = Singleton<LocalizationItemReader>.instance.GetItem(value);
            utility.bw.Write(value);

            utility.bw.Write(xmlElementChild.GetAttribute("Opt"));
            utility.bw.Write(uint.Parse(xmlElementChild.GetAttribute("Use")));

            // An empty SuitID is written as an Int32 0, which takes the same four bytes that
            // ReadItem reads as a UInt32.
            value = xmlElementChild.GetAttribute("SuitID");
            if (value == string.Empty)
            {
                utility.bw.Write(0);
            }
            else
            {
                utility.bw.Write(Convert.ToUInt32(xmlElementChild.GetAttribute("SuitID")));
            }
            utility.bw.Write(uint.Parse(xmlElementChild.GetAttribute("Click")));
            utility.bw.Write(xmlElementChild.GetAttribute("SpParam"));

            // Empty UseReq and Kind fall back to "0". The other numeric attributes have no
            // fallback, and int.Parse or uint.Parse throws on empty text.
            value = xmlElementChild.GetAttribute("UseReq");
            
            utility.bw.Write(int.Parse(value == string.Empty ? "0" : value));

            value = xmlElementChild.GetAttribute("Kind");
            utility.bw.Write(int.Parse(value == string.Empty ? "0" : value));

        }
        utility.End();
    }
}
