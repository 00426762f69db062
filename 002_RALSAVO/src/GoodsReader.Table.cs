/*
 * Loads the goods table from a binary file into a dictionary keyed by goods ID, and can also build
 * that file from XML. WriteBinary writes a record count and then seventeen unsigned integers per
 * XML record. ReadBinary reads the count and hands each record to ReadItem, which must consume the
 * fields in exactly that order. The constructor loads the data before registering with
 * ReaderManger. Each row is linked to the ItemReader entry with the same ID, so the item table
 * must be loadable when this one loads.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class GoodsReader : Singleton<GoodsReader>, TableInterface
{
    private Dictionary<uint, GoodsData> m_Datas;

    public GoodsReader()
    {
        m_Datas = new Dictionary<uint, GoodsData>();

        ReadBinary();

        Singleton<ReaderManger>.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/goods.bin";
    }

    public Dictionary<uint, GoodsData> datas
    {
        get { return m_Datas; }
    }

    public GoodsData GetItem(uint key)
    {
        if (!m_Datas.ContainsKey(key)) {return null;}

        return m_Datas[key];
    }

    public void ReadBinary()
    {
        // Clearing first lets ReadBinary run again as a reload without Add failing on keys that
        // are already present.
        m_Datas.Clear();

        XmlDataUtility v = new XmlDataUtility();
        System.IO.BinaryReader v_br = v.BeginReaderBinary(GetBinPath());
        int recordCount = v_br.ReadInt32();
        int iRecord;
 
        for (iRecord = 0; iRecord < recordCount; ++iRecord)
        {
            GoodsData v_row = new GoodsData();
            ReadItem(v_br, ref v_row);

            // A row whose ID finds no item is dropped, but its bytes were already consumed, so
            // later records stay aligned.
            if (v_row.item == null) {continue;}

            m_Datas.Add(v_row.ID, v_row);
        }
        v.End();
    }

    public static void ReadItem(System.IO.BinaryReader br, ref GoodsData row)
    {
        row.ID = br.ReadUInt32();
		row.OnSaleTime = br.ReadUInt32(); 
		row.Sort = br.ReadUInt32(); 
		// Only the value 1 reads as true; 0, 2 or any other value reads as false.
		row.isOutOfSale = (br.ReadUInt32()==1); 
		row.isNew = (br.ReadUInt32()==1); 
		row.isHot = (br.ReadUInt32()==1); 
		row.isDiscount = (br.ReadUInt32()==1); 
		row.isExp = (br.ReadUInt32()==1); 
		row.isTimeLimited = (br.ReadUInt32()==1); 
		row.isSaleLimited = (br.ReadUInt32()==1); 
		row.isBuyLimited = (br.ReadUInt32()==1); 
		row.isNoShowBuy = (br.ReadUInt32()==1); 
		row.eBuyCategory = (RALSAVO.GoodsBuyCategory)br.ReadUInt32(); 
        // The writer emits four price values (One, Day7, Day30, Forever), so the stream stays
        // aligned only while prices has four entries.
        for (int i = 0; i < row.prices.Length; ++i)
        {
            row.prices[i] = br.ReadUInt32();
        }
		row.item = Singleton<ItemReader>.instance.GetItem(row.ID);
		row.parsePrice();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility v = new XmlDataUtility();
        XmlDocument xmlDoc = v.BeginWriteBinary(strRoot, strFile);

        // get records
        XmlNode node = xmlDoc.SelectSingleNode("root/RECORDS");
        XmlNodeList nodeList = node.ChildNodes;

        v.bw.Write(nodeList.Count);

        foreach (XmlElement node_record in nodeList)
        {

			// A missing attribute yields an empty string, which uint.Parse rejects, so every
			// record needs all seventeen attributes.
			v.bw.Write(uint.Parse(node_record.GetAttribute("ItemID")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("OnSaleTime")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Sort")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("OutOfSale")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("New")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Hot")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Discount")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Exp")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("TimeLi")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("SaleLi")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("BuyLi")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("NoShowBuy")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Buy")));
 			v.bw.Write(uint.Parse(node_record.GetAttribute("One")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Day7")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Day30")));
			v.bw.Write(uint.Parse(node_record.GetAttribute("Forever")));
        }

        // close
        v.End();
    }
}
