/*
 * Loads stage definitions keyed by a TKey wrapping the stage id, and also builds an index from
 * each droppable item id to the stages that can award it. WriteBinary flattens each XML row into a
 * fixed sequence: id, stamina, times, four award lists, a part list, type, background, music, four
 * script ids, NPC ids, six dance grade values and a grade requirement. ReadItem consumes that
 * sequence in the same order and calls AddPrizeItem for the items it indexes, so the index is
 * filled only after ReadBinary has run. ReadBinary clears both dictionaries first, so a reload
 * leaves no stale entries.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

public class StageReader : Singleton<StageReader>, TableInterface
{
	/// <summary>
	/// As a struct with a single int field, TKey compares by value, so a TKey built later from the
	/// same id finds the same dictionary entry.
	/// </summary>
	public struct TKey
	{
		public int id;
		public TKey(int _id)
		{
			id = _id;
		}
	};
	public class TInfo
	{
		public TKey key;
		public int stamina;
		public int times;
		public List<Award> prices = new List<Award>();
		public List<Award> agPrices = new List<Award>();
		public List<Award> clothList = new List<Award>();
		public List<Award> matePrices = new List<Award>();
		public List<uint> DropParts = new List<uint>();
		public int typex;
		public int bg;
		public string bgm;
		/// <summary>
		/// Four script ids, filled in order from the attributes Lua1 to Lua4; a missing attribute
		/// becomes 0.
		/// </summary>
		public int[] lua = new int[4];
		public List<int> npcIds = new List<int>();
		/// <summary>
		/// Each DanceGrade array holds two values, one from each '|' group of the DanceGrade
		/// attribute; see ReadItem for how the values are spread across the arrays.
		/// </summary>
		public int[] DanceGrade1 = new int[2];
		public int[] DanceGrade2 = new int[2];
		public int[] DanceGrade3 = new int[2];
		public int GradeReq;
	}
	private Dictionary<TKey, TInfo> m_Datas;
	public static int s_MaxRank = 9;
	//掉落部件物品Id对应开放的等级列表
	private Dictionary<uint, List<int>> m_DropItemLevels;
	public StageReader()
	{
		m_Datas = new Dictionary<TKey, TInfo>();
		m_DropItemLevels = new Dictionary<uint, List<int>>();
		ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/stage.bin";
	}
	public Dictionary<TKey, TInfo> datas { get { return m_Datas; } }
	public TInfo GetItem(TKey key)
	{
		return m_Datas.ContainsKey(key) ? m_Datas[key] : null;
	}
	public TInfo GetItem(int StageID)
	{
		TKey key = new TKey(StageID);
		return GetItem(key);
	}

	/// <summary>
	/// Returns the stage ids that can drop the item, or null when no stage lists it; the list
	/// returned is the one stored in the index, so changes made by the caller affect later lookups.
	/// </summary>
	public List<int> GetDropItemLevels(uint itemId)
	{
		return m_DropItemLevels.ContainsKey(itemId) ? m_DropItemLevels[itemId] : null;
	}
	public void ReadBinary()
	{
		m_Datas.Clear();
		m_DropItemLevels.Clear();
		XmlDataUtility dt = new XmlDataUtility();
		System.IO.BinaryReader br = dt.BeginReaderBinary(GetBinPath());
		int len = br.ReadInt32();
		for (int ii = 0; ii < len; ii++)
		{
			TInfo row = new TInfo();
			ReadItem(br, ref row);
			m_Datas.Add(row.key, row);
		}
		dt.End();
	}
	/// <summary>
	/// This reader's ReadItem is an instance method because it feeds m_DropItemLevels through
	/// AddPrizeItem while reading.
	/// </summary>
	public void ReadItem(BinaryReader br, ref TInfo row)
	{
		row.key.id = br.ReadInt32();
		row.stamina = br.ReadInt32();
		row.times = br.ReadInt32();
		int len = br.ReadInt32();
		for (int i = 0; i < len; i++)
		{
			Award priceInfo = new Award();
			// Each award is three ints (item id, va, quantity), matching the three writes per
			// award in WriteBinary.
			priceInfo.itemId = br.ReadInt32();
			priceInfo.va = br.ReadInt32();
			priceInfo.quantity = br.ReadInt32();
			row.prices.Add(priceInfo);
		}
		// Items in the ordinary prize list above are not added to the drop index; only the AG
		// prize, cloth, mate and drop part lists are.
		len = br.ReadInt32();
		for (int i = 0; i < len; i++)
		{
			Award priceInfo = new Award();
			priceInfo.itemId = br.ReadInt32();
			priceInfo.va = br.ReadInt32();
			priceInfo.quantity = br.ReadInt32();
			// The item id is cast to uint so it shares one index with the DropParts ids.
			AddPrizeItem(row.key.id, (uint)priceInfo.itemId);
			row.agPrices.Add(priceInfo);
		}
		len = br.ReadInt32();
		for (int i = 0; i < len; i++)
		{
			Award priceInfo = new Award();
			priceInfo.itemId = br.ReadInt32();
			priceInfo.va = br.ReadInt32();
			priceInfo.quantity = br.ReadInt32();
			AddPrizeItem(row.key.id, (uint)priceInfo.itemId);
			row.clothList.Add(priceInfo);
		}
		len = br.ReadInt32();
		for (int i = 0; i < len; i++)
		{
			Award priceInfo = new Award();
			priceInfo.itemId = br.ReadInt32();
			priceInfo.va = br.ReadInt32();
			priceInfo.quantity = br.ReadInt32();
			AddPrizeItem(row.key.id, (uint)priceInfo.itemId);
			row.matePrices.Add(priceInfo);
		}
		len = br.ReadInt32();
		for (int i = 0; i < len; i++)
		{
			// Drop part ids are written as uint after hexadecimal parsing, so they are read back
			// with ReadUInt32.
			uint partId = br.ReadUInt32();
			AddPrizeItem(row.key.id, partId);
			row.DropParts.Add(partId);
		}
		row.typex = br.ReadInt32();
		row.bg = br.ReadInt32();
		row.bgm = br.ReadString();
		for (int i = 0; i < row.lua.Length; i++)
		{
			row.lua[i] = br.ReadInt32();
		}
		// The NPC count is 0 when the attribute was empty.
		len = br.ReadInt32();
		for (int i = 0; i < len; i++)
		{
			int npcID = br.ReadInt32();
			row.npcIds.Add(npcID);
		}
		// The stream holds the first dance group, then the second, so index 0 of all three arrays
		// is filled before index 1. For "10,20,30|40,50,60", DanceGrade1 becomes {10,40},
		// DanceGrade2 {20,50} and DanceGrade3 {30,60}.
		row.DanceGrade1[0] = br.ReadInt32();
		row.DanceGrade2[0] = br.ReadInt32();
		row.DanceGrade3[0] = br.ReadInt32();
		row.DanceGrade1[1] = br.ReadInt32();
		row.DanceGrade2[1] = br.ReadInt32();
		row.DanceGrade3[1] = br.ReadInt32();
		row.GradeReq = br.ReadInt32();
	}

	/// <summary>
	/// The first argument is the stage id (callers pass row.key.id). It is added only once per
	/// item, so stage 5 listing item 100 in both AGPrize and ClothList still yields [5].
	/// </summary>
	private void AddPrizeItem(int level, uint itemId)
	{
		if (!m_DropItemLevels.ContainsKey(itemId))
		{
			m_DropItemLevels[itemId] = new List<int>();
		}
		if (!m_DropItemLevels[itemId].Contains(level))
		{
			m_DropItemLevels[itemId].Add(level);
		}
	}
	static public void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility dt = new XmlDataUtility();
		XmlDocument root = dt.BeginWriteBinary(strRoot, strFile);
		// Records for this table sit under root/RECORDS rather than a top-level RECORDS node.
		XmlNode xnlist = root.SelectSingleNode("root/RECORDS");
		XmlNodeList xeList = xnlist.ChildNodes;
		dt.bw.Write(xeList.Count);
		foreach (XmlElement xe in xeList)
		{
			dt.bw.Write(int.Parse(xe.GetAttribute("StageID")));
			dt.bw.Write(int.Parse(xe.GetAttribute("Stamina")));
			dt.bw.Write(int.Parse(xe.GetAttribute("Times")));
			List<Award> priceList = new List<Award>();
			string str = xe.GetAttribute("Prize");
			// Line breaks inside the attribute are removed before splitting, so a list wrapped
			// over several lines parses as one.
			str = str.Replace("\r\n", string.Empty);
			if (str != string.Empty)
			{
				// Prize entries are separated by '|' and each is id-quantity; an entry that does
				// not split into exactly two parts is skipped. For example, "101-2|bad|102-5"
				// writes two awards, each with va 0.
				string[] prices = str.Split('|');
				foreach (var k in prices)
				{
					var item = k.Split('-');
					if (item.Length != 2)
					{
						continue;
					}
					Award priceInfo = new Award();
					priceInfo.itemId = int.Parse(item[0]);
					priceInfo.va = 0;
					priceInfo.quantity = int.Parse(item[1]);
					priceList.Add(priceInfo);
				}
			}
			dt.bw.Write(priceList.Count);
			foreach (Award priceInfo in priceList)
			{
				dt.bw.Write(priceInfo.itemId);
				dt.bw.Write(priceInfo.va);
				dt.bw.Write(priceInfo.quantity);
			}
			List<Award> agPriceList = new List<Award>();
			string agstr = xe.GetAttribute("AGPrize");
			agstr = agstr.Replace("\r\n", string.Empty);
			if (agstr != string.Empty)
			{
				string[] prices = agstr.Split('|');
				foreach (var k in prices)
				{
					var item = k.Split('-');
					if (item.Length != 2)
					{
						continue;
					}
					Award priceInfo = new Award();
					priceInfo.itemId = int.Parse(item[0]);
					priceInfo.va = 0;
					priceInfo.quantity = int.Parse(item[1]);
					agPriceList.Add(priceInfo);
				}
			}
			dt.bw.Write(agPriceList.Count);
			foreach (Award priceInfo in agPriceList)
			{
				dt.bw.Write(priceInfo.itemId);
				dt.bw.Write(priceInfo.va);
				dt.bw.Write(priceInfo.quantity);
			}
			List<Award> clothPriceList = new List<Award>();
			string clothstr = xe.GetAttribute("ClothList");
			clothstr = clothstr.Replace("\r\n", string.Empty);
			if (clothstr != string.Empty)
			{
				// Cloth and mate lists use ',' between entries and ignore the number after '-',
				// always writing quantity 1. For example, "300-9,301-1" writes items 300 and 301,
				// each with quantity 1.
				string[] prices = clothstr.Split(',');
				foreach (var k in prices)
				{
					var item = k.Split('-');
					if (item.Length != 2)
					{
						continue;
					}
					Award priceInfo = new Award();
					priceInfo.itemId = int.Parse(item[0]);
					priceInfo.va = 0;
					priceInfo.quantity = 1;
					clothPriceList.Add(priceInfo);
				}
			}
			dt.bw.Write(clothPriceList.Count);
			foreach (Award priceInfo in clothPriceList)
			{
				dt.bw.Write(priceInfo.itemId);
				dt.bw.Write(priceInfo.va);
				dt.bw.Write(priceInfo.quantity);
			}
			List<Award> matePriceList = new List<Award>();
			string matePart = xe.GetAttribute("MateList");
			matePart = matePart.Replace("\r\n", string.Empty);
			if (matePart != string.Empty)
			{
				string[] prices = matePart.Split(',');
				foreach (var k in prices)
				{
					var item = k.Split('-');
					if (item.Length != 2)
					{
						continue;
					}
					Award priceInfo = new Award();
					priceInfo.itemId = int.Parse(item[0]);
					priceInfo.va = 0;
					priceInfo.quantity = 1;
					matePriceList.Add(priceInfo);
				}
			}
			dt.bw.Write(matePriceList.Count);
			foreach (Award priceInfo in matePriceList)
			{
				dt.bw.Write(priceInfo.itemId);
				dt.bw.Write(priceInfo.va);
				dt.bw.Write(priceInfo.quantity);
			}
			List<uint> partList = new List<uint>();
			string str1 = xe.GetAttribute("DropPart");
			str1 = str1.Replace("\r\n", string.Empty);
			if (str1 != string.Empty)
			{
				string[] parts = str1.Split(',');
				for (int i = 0; i < parts.Length; i++)
				{
					if (parts[i] != string.Empty)
					{
						// Drop parts are hexadecimal, so "1A" becomes 26; empty pieces from
						// doubled or trailing commas are skipped.
						uint partId = Convert.ToUInt32(parts[i], 16);
						partList.Add(partId);
					}
				}
			}
			dt.bw.Write(partList.Count);
			foreach (uint partId in partList)
			{
				dt.bw.Write(partId);
			}
			string StatusStr = xe.GetAttribute("Type");
			// A missing or empty numeric attribute is replaced by "0" before parsing.
			dt.bw.Write(int.Parse((!string.IsNullOrEmpty(StatusStr)) ? StatusStr : "0"));
			string BG = xe.GetAttribute("BG");
			dt.bw.Write(int.Parse((!string.IsNullOrEmpty(BG)) ? BG : "0"));
			string bgm = xe.GetAttribute("strBGM");
			dt.bw.Write(bgm);
			for (int i = 0; i < 4; i++)
			{
				string str2 = xe.GetAttribute("Lua" + (i + 1).ToString());
				dt.bw.Write(int.Parse((!string.IsNullOrEmpty(str2)) ? str2 : "0"));
			}
			string NPCStr = xe.GetAttribute("NPC");
			if (!string.IsNullOrEmpty(NPCStr))
			{
				// Only the text before the first '-' of each NPC entry is kept. "7-2,8" writes a
				// count of 2, then 7 and 8, and an empty entry still counts and writes 0.
				string[] NPCStrs = NPCStr.Split(',');
				dt.bw.Write(NPCStrs.Length);
				for (int i = 0; i < NPCStrs.Length; i++)
				{
					string[] NPCStrInfo = NPCStrs[i].Split('-');
					dt.bw.Write(int.Parse((!string.IsNullOrEmpty(NPCStrInfo[0])) ? NPCStrInfo[0] : "0"));
				}
			}
			else
			{
				dt.bw.Write(0);
			}
			string DanceGradestr = xe.GetAttribute("DanceGrade");
			if (!string.IsNullOrEmpty(DanceGradestr))
			{
				// Each '|' group writes exactly three ints, padded with leading zeros when it has
				// fewer: "5,6" writes 0,5,6 and values after the third are ignored. ReadItem reads
				// exactly six values, so the attribute needs exactly two groups for the later
				// fields to stay aligned.
				string[] DanceGrades = DanceGradestr.Split('|');
				foreach (var k in DanceGrades)
				{
					var item = k.Split(',');
					if (item.Length >= 3)
					{
						dt.bw.Write(int.Parse((!string.IsNullOrEmpty(item[0])) ? item[0] : "0"));
						dt.bw.Write(int.Parse((!string.IsNullOrEmpty(item[1])) ? item[1] : "0"));
						dt.bw.Write(int.Parse((!string.IsNullOrEmpty(item[2])) ? item[2] : "0"));
					}
					else if (item.Length == 2)
					{
						dt.bw.Write(0);
						dt.bw.Write(int.Parse((!string.IsNullOrEmpty(item[0])) ? item[0] : "0"));
						dt.bw.Write(int.Parse((!string.IsNullOrEmpty(item[1])) ? item[1] : "0"));
					}
					else if (item.Length == 1)
					{
						dt.bw.Write(0);
						dt.bw.Write(0);
						dt.bw.Write(int.Parse((!string.IsNullOrEmpty(item[0])) ? item[0] : "0"));
					}
					else
					{
						dt.bw.Write(0);
						dt.bw.Write(0);
						dt.bw.Write(0);
					}
				}
			}
			else
			{
				// With no DanceGrade attribute, the six zeros that ReadItem expects are written.
				dt.bw.Write(0);
				dt.bw.Write(0);
				dt.bw.Write(0);
				dt.bw.Write(0);
				dt.bw.Write(0);
				dt.bw.Write(0);
			}
			string gradeReq = xe.GetAttribute("GradeReq");
			dt.bw.Write(int.Parse((!string.IsNullOrEmpty(gradeReq)) ? gradeReq : "0"));
		}
		dt.End();
	}
}
