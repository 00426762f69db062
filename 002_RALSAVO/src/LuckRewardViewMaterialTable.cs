/*
 * Exports randomGain XML records to a binary table and loads them back into a dictionary keyed by
 * record position, from 0 up to count minus 1, not by item ID. Each record holds three unsigned
 * integers. ReadItem reads them as itemID, Low and High, in the order WriteBinary writes them. The
 * datas property returns a new list of the values on each call.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Collections.Generic;

public class LuckRewardViewMaterialTable : Singleton<LuckRewardViewMaterialTable>, TableInterface
{
    private Dictionary<uint, LuckyItemID> u_Datas;

    public LuckRewardViewMaterialTable()
    {
        u_Datas = new Dictionary<uint, LuckyItemID>();
        ReadBinary();

        ReaderManger.instance.Register(this);
    }

    public string GetBinPath()
    {
        return "Table/randomGain.bin";
    }

    public List<LuckyItemID> datas { get { return u_Datas.Values.ToList(); } }

    public void ReadBinary()
    {
        u_Datas.Clear();
        XmlDataUtility util = new XmlDataUtility();
        BinaryReader br = util.BeginReaderBinary(GetBinPath());
        int count = br.ReadInt32();
        for (uint i = 0u; i < count; ++i)
        {
            LuckyItemID row = default(LuckyItemID);
            ReadItem(br, ref row);
            // The key is the position of the record in the file.
            u_Datas.Add(i, row);
        }
        util.End();
    }
  
    public static void ReadItem(System.IO.BinaryReader br, ref LuckyItemID row)
    {
        row.itemID = br.ReadUInt32();
        row.Low = br.ReadUInt32();
        row.High = br.ReadUInt32();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility util = new XmlDataUtility();
        XmlDocument doc = util.BeginWriteBinary(strRoot, strFile);
        XmlNode root = doc.SelectSingleNode("root/RECORDS");
        XmlNodeList childNodes = root.ChildNodes;
        util.bw.Write(childNodes.Count);
        foreach (XmlElement item in childNodes)//<Table> 循环遍历每个<table>
        {
            util.bw.Write(uint.Parse(item.GetAttribute("ItemID")));
            // GainSource is written for both fields, so Low and High load the same value.
            util.bw.Write(uint.Parse(item.GetAttribute("GainSource")));
            util.bw.Write(uint.Parse(item.GetAttribute("GainSource")));
        }
        util.End();
    }
}
