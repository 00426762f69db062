/*
 * Keeps loading tips grouped by an integer category key, each tip carrying a rate and a text. Tips
 * can be picked at random from one category, from several, or from all of them. ReadBinary fills
 * the per-key dictionary and a flat list of every tip. WriteBinary builds the binary from
 * spreadsheet XML, using one sheet that maps category names to keys and another that lists tips
 * under those names.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using RALSAVO;

public class LoadTipsReader : Singleton<LoadTipsReader>, TableInterface
{
    public LoadTipsReader()
    {
		m_Datas = new Dictionary<int, TInfo>();
        allDatas = new List<TipsItem>();
        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }

    

    public string GetBinPath()
    {
        return "Table/loadtips.bin";
    }

    /// <summary>
    /// rate doubles as the Weight that RandomUtils reads through the RandomObject interface.
    /// </summary>
    public class TipsItem : RandomUtils.RandomObject
    {
        public int rate;
        public string desc;
        public int Weight { get { return rate; } }
    }

    public class TInfo
    {
		public int key;

        public List<TipsItem> tips = new List<TipsItem>();
    }
    private Dictionary<int, TInfo> m_Datas;

    private List<TipsItem> allDatas;

    public Dictionary<int, TInfo> datas { get { return m_Datas; } }

	public TInfo GetItem(int key)
	{
		if (m_Datas.ContainsKey(key) == false)
			return null;
		return m_Datas[key];
	}


    public TipsItem GetRandomTips()
    { 
        return RandomUtils.GetRandomObject(allDatas);
    }

    
    /// <summary>
    /// Returns null for an unknown key; otherwise the pick over that key's tips is left to
    /// RandomUtils.
    /// </summary>
    public TipsItem GetRandomTips(int key)
    {
        var da = GetItem(key);
        if (da != null)
        {
            return RandomUtils.GetRandomObject(da.tips);
        }

        return null;
    }

    /// <summary>
    /// Merges the tips of every key found before the pick. Unknown keys are skipped, and a key
    /// repeated in the array contributes its tips twice. Returns null when nothing matched.
    /// </summary>
    public TipsItem GetRandomTips(int[] keys)
    {
        List<TipsItem> all = new List<TipsItem>();
        foreach(var _key in keys)
        {
            var da = GetItem(_key);
            if (da != null)
            {
                all.AddRange(da.tips);                
            }
        }

        if (all.Count > 0)
        {
            return RandomUtils.GetRandomObject(all);
        }

        return null;
    }

	/// <summary>
	/// 二进制数据读取中效
	/// </summary>
    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
		row.key = br.ReadInt32();

        // With a count of 0 the empty list from the field initializer stays, so tips is not null
        // after reading.
        int count = br.ReadInt32();
        if (count > 0)
        {
            row.tips = new List<TipsItem>();
        }
        for (int i = 0; i < count;++i )
        {
            TipsItem tip = new TipsItem();
            tip.rate = br.ReadInt32();
            tip.desc = br.ReadString();

            row.tips.Add(tip);
        }
    }

    public void ReadBinary()
    {
        m_Datas.Clear();
        allDatas.Clear();

        XmlDataUtility utility = new XmlDataUtility();
        BinaryReader br = utility.BeginReaderBinary(GetBinPath());
        // When the reader is null, the tables stay empty and the method returns before End.
        if (br == null)
            return;

        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
			TInfo row = new TInfo();
			ReadItem(br, ref row);
			m_Datas.Add(row.key, row);

            // allDatas collects every tip of every key so that GetRandomTips() can draw from the
            // whole table.
            allDatas.AddRange(row.tips);
        }
        utility.End();
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility utility = new XmlDataUtility();
        XmlDocument xmldoc = utility.BeginWriteBinary(strRoot, strFile);

        Dictionary<string, int> MapItems = new Dictionary<string, int>();
        // Rows of the 类型 sheet map a category name in the first cell to an integer key in the
        // second cell. Row 0 is skipped as a header, and a repeated name makes Add throw.
        XmlNodeList list = XmlDataUtility.GetMSORows(xmldoc, "类型");
        for (int i = 1; i < list.Count; i++)
        {
            XmlNode node = list.Item(i);
            XmlNodeList CellNodeList = ((XmlElement)node).GetElementsByTagName("Cell");
            XmlElement CellNode0 = (XmlElement)CellNodeList.Item(0);
            XmlElement CellNode1 = (XmlElement)CellNodeList.Item(1);
            MapItems.Add(CellNode0.InnerText, int.Parse(CellNode1.InnerText));
        }

        Dictionary<int, TInfo> _Maps = new Dictionary<int, TInfo>();
        
        int _Key = 0;
        TInfo _info = null;
        XmlNodeList commonlist = XmlDataUtility.GetMSORows(xmldoc, "通用");
        if (commonlist.Count > 0)
        {
            for (int i = 1; i < commonlist.Count; i++)
            {
                XmlNode node = commonlist.Item(i);
                XmlNodeList CellNodeList = ((XmlElement)node).GetElementsByTagName("Cell");

                int cellIndex = 0;
                XmlElement CellNode = (XmlElement)CellNodeList.Item(cellIndex);
                // A row without ss:Index starts with the category cell, so its rate and text are
                // one cell further on. A row whose first cell carries an index other than 1 has no
                // category cell and adds to the current group.
                string index = CellNode.GetAttribute("ss:Index");
                if (index == string.Empty)
                {
                    cellIndex++;
                }

                if (index == string.Empty || index == "1")
                {
                    // A non-empty category cell closes the group being built and starts a new one.
                    // A name absent from the 类型 map gives key 0.
                    if (CellNode.InnerText != null && CellNode.InnerText != string.Empty)
                    {
                        if (_info != null)
                        {
                            // Add throws if two groups resolve to the same key, including two
                            // unknown names that both become 0.
                            _Maps.Add(_Key, _info);
                        }
                        
                        _Key = 0;
                        MapItems.TryGetValue(CellNode.InnerText, out _Key);
                        _info = new TInfo();
						_info.key = _Key;
                    }
                }

                TipsItem tip = new TipsItem();
                XmlElement CellNode1 = (XmlElement)CellNodeList.Item(cellIndex++);
                // A missing or empty rate cell, or a missing text cell, ends the whole sheet
                // instead of skipping the row.
                if (CellNode1 == null)
                    break;
                if (CellNode1.InnerText == string.Empty)
                    break;
                tip.rate = int.Parse(CellNode1.InnerText);

                XmlElement CellNode2 = (XmlElement)CellNodeList.Item(cellIndex++);
                if (CellNode2 == null)
                    break;

                string value = Singleton<LocalizationReader>.instance.GetItem(CellNode2.InnerText);
                tip.desc = value;

                _info.tips.Add(tip);
            }
        }
        // The last group is stored only here, since every other group is added when the next one
        // starts.
        if (_info != null)
        {
            _Maps.Add(_Key, _info);
            _info = null;
        }

        // The output is the group count, then for each group its key, its tip count and its
        // rate-text pairs, which is the layout ReadItem reads.
        utility.bw.Write(_Maps.Count);
        foreach (var v in _Maps)
        {
            utility.bw.Write(v.Key);
            utility.bw.Write(v.Value.tips.Count);
            foreach (var i in v.Value.tips)
            {
                utility.bw.Write(i.rate);
                utility.bw.Write(i.desc);
            }
        }
        utility.End();
    }
}
