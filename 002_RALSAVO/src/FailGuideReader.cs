/*
 * Holds per-level guidance for failed levels, keyed by level id: three recommended values plus
 * lists of recommended avatars with ranks and recommended skills with levels. WriteBinary reads
 * spreadsheet rows through XmlDataUtility.GetMSORowsEx. For each row it writes four integers,
 * followed by two count-prefixed lists of integer pairs. ReadItem rebuilds a TInfo from that
 * layout. ReadBinary, run by the constructor before registration with ReaderManger, stores the
 * rows through Util.TryAddValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class FailGuideReader : Singleton<FailGuideReader>, TableInterface
{
	public class AvatarRecommend
	{
		public int avatarId;

		public int rank;
	}

	public class SkillRecommend
	{
		public int skillId;

		public int level;
	}

	public class TInfo
	{
		public int levelId;

		public int manValue;

		public int rateValue;

		public int levelValue;

		/// <summary>
		/// Initialized here because ReadItem appends to the lists of the row it is given.
		/// </summary>
		public List<FailGuideReader.AvatarRecommend> avatars = new List<FailGuideReader.AvatarRecommend>();

		public List<FailGuideReader.SkillRecommend> skills = new List<FailGuideReader.SkillRecommend>();
	}

	private Dictionary<int, FailGuideReader.TInfo> m_Datas;

	public Dictionary<int, FailGuideReader.TInfo> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public FailGuideReader() : base()
	{
		this.m_Datas = new Dictionary<int, FailGuideReader.TInfo>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/FailGuide.bin";
	}

	public FailGuideReader.TInfo GetItem(int key)
	{
		FailGuideReader.TInfo result;
		if (!this.m_Datas.ContainsKey(key))
		{
			result = null;
		}
		else
		{
			result = this.m_Datas[key];
		}
		return result;
	}

	public void ReadBinary()
	{
		this.m_Datas.Clear();
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		BinaryReader binaryReader = xmlDataUtility.BeginReaderBinary(this.GetBinPath());
		// When no reader is returned, the table is left empty and End is not called.
		if (binaryReader == null)
		{
			return;
		}
		int num = binaryReader.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			FailGuideReader.TInfo row = new FailGuideReader.TInfo();
			FailGuideReader.ReadItem(binaryReader, ref row);
			Util.TryAddValue<int, FailGuideReader.TInfo>(this.m_Datas, row.levelId, row);
		}
		xmlDataUtility.End();
	}

	public static void ReadItem(BinaryReader br, ref FailGuideReader.TInfo row)
	{
		row.levelId = br.ReadInt32();
		row.manValue = br.ReadInt32();
		row.rateValue = br.ReadInt32();
		row.levelValue = br.ReadInt32();
		// Each list is an int count followed by that many pairs; for example, count 2 then 101, 2,
		// 205, 3 yields two AvatarRecommend entries.
		int num = br.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			FailGuideReader.AvatarRecommend avatarRecommend = new FailGuideReader.AvatarRecommend();
			avatarRecommend.avatarId = br.ReadInt32();
			avatarRecommend.rank = br.ReadInt32();
			row.avatars.Add(avatarRecommend);
		}
		int num2 = br.ReadInt32();
		for (int j = 0; j < num2; j++)
		{
			FailGuideReader.SkillRecommend skillRecommend = new FailGuideReader.SkillRecommend();
			skillRecommend.skillId = br.ReadInt32();
			skillRecommend.level = br.ReadInt32();
			row.skills.Add(skillRecommend);
		}
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility xmlDataUtility = new XmlDataUtility();
		XmlDocument xmlDocument = xmlDataUtility.BeginWriteBinary(strRoot, strFile);
		List<Dictionary<string, string>> mSORowsEx = XmlDataUtility.GetMSORowsEx(xmlDocument, "common");
		xmlDataUtility.bw.Write(mSORowsEx.Count);
		for (int i = 0; i < mSORowsEx.Count; i++)
		{
			Dictionary<string, string> dictionary = mSORowsEx[i];
			xmlDataUtility.bw.Write(int.Parse(dictionary["关卡"]));
			// An empty cell is written as 0 instead of being parsed.
			xmlDataUtility.bw.Write(((!(dictionary["推荐舞艺值"] == string.Empty)) ? int.Parse(dictionary["推荐舞艺值"]) : 0));
			xmlDataUtility.bw.Write(((!(dictionary["推荐准确率"] == string.Empty)) ? int.Parse(dictionary["推荐准确率"]) : 0));
			xmlDataUtility.bw.Write(((!(dictionary["推荐等级"] == string.Empty)) ? int.Parse(dictionary["推荐等级"]) : 0));
			// The avatar cell lists entries separated by '|', with id and rank joined by ':';
			// "101:2|205:3" writes 2, 101, 2, 205, 3.
			string text = dictionary["推荐服饰"];
			if (string.IsNullOrEmpty(text))
			{
				// An empty cell writes a zero count, which gives an empty list on read.
				xmlDataUtility.bw.Write(0);
			}
			else
			{
				string[] array = text.Split(new char[]
				{
					'|'
				});
				xmlDataUtility.bw.Write(array.Length);
				for (int j = 0; j < array.Length; j++)
				{
					string[] array2 = array[j].Split(new char[]
					{
						':'
					});
					// Every ':' part is written, so each entry must have exactly two parts to stay
					// aligned with ReadItem, which reads two ints per entry.
					for (int k = 0; k < array2.Length; k++)
					{
						xmlDataUtility.bw.Write(int.Parse(array2[k]));
					}
				}
			}
			string text2 = dictionary["推荐技能"];
			if (string.IsNullOrEmpty(text2))
			{
				xmlDataUtility.bw.Write(0);
			}
			else
			{
				string[] array3 = text2.Split(new char[]
				{
					'|'
				});
				xmlDataUtility.bw.Write(array3.Length);
				for (int l = 0; l < array3.Length; l++)
				{
					string[] array4 = array3[l].Split(new char[]
					{
						':'
					});
					// Skill ids are hexadecimal text, so "1A:4" writes 26 and then 4.
					xmlDataUtility.bw.Write(Convert.ToInt32(array4[0], 16));
					xmlDataUtility.bw.Write(int.Parse(array4[1]));
				}
			}
		}
		xmlDataUtility.End();
	}
}
