/*
 * Loads the skill table from a binary file into a dictionary keyed by skill id and level. It also
 * collects the distinct skill ids in file order and offers static helpers that build icon paths
 * and sprite names. WriteBinary converts XML records into the binary, resolving the Name and Desc
 * text through LocalizationReader at conversion time. ReadItem must consume fields in exactly the
 * order WriteBinary emits them, since the format has no tags.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using RALSAVO;

//技能属性表
public class GameSkillReader : Singleton<GameSkillReader>,TableInterface
{
    /// <summary>
    /// Composite key. As a struct, its default equality compares both fields, so any key with the
    /// same id and level finds the same row.
    /// </summary>
    public struct TKey
    {
        public int id;
        public int level;

        public TKey(int _id, int _level)
        {
            id = _id;
            level = _level;
        }
    }
    /// <summary>
    /// One skill row per (id, level). The level field holds the same value as key.level, which
    /// ReadItem copies from it.
    /// </summary>
    public class TInfo
    {
        public TKey key;
        public int level;
        public int mp;
        public int cd;
        public int scdSkill;
        public int reqLevel;
		public uint itemId;
        public int style1;
        public int style2;
        public int style3;
        public int option1;
        public int option2;
        public int option3;
        public int option4;
        public int option5;
        public int option6;
        public int option7;
        public int option8;
        public int option9;
        public int option10;
		public int effectId;
        public string script;
        public string desc;
        public int LevelUp; 

        public string name = string.Empty;
    }

    #region members

    private Dictionary<TKey, TInfo> m_Datas;
    /// <summary>
    /// Distinct skill ids in the order they first appear in the file, rebuilt by ReadBinary.
    /// </summary>
    private int[] allSkillIds;
    #endregion


    #region constructors

    public GameSkillReader()
    {
        m_Datas = new Dictionary<TKey, TInfo>();
        // Starts as an empty array, so AllSkillIds is never null, even when the file has zero
        // rows.
        allSkillIds = new int[]{};

        ReadBinary();
        Singleton<ReaderManger>.instance.Register(this);
    }


    #endregion

    public string GetBinPath()
    {
        return "Table/gameSkill.bin";
    }

    /// <summary>
    /// Rarities Lv1 to Lv4 map to suffixes "1" to "4". Any other value, including None, falls back
    /// to "1".
    /// </summary>
    public static string GetSkillEffectIconPath(SkillRarity rarity)
    {
        switch (rarity)
        { 
            case RALSAVO.SkillRarity.enmSkillRarity_Lv1:
                {
                    return string.Format("Icon/skill/skillEffect{0}", "1");
                }
            case RALSAVO.SkillRarity.enmSkillRarity_Lv2:
                {
                    return string.Format("Icon/skill/skillEffect{0}", "2");
                }
            case RALSAVO.SkillRarity.enmSkillRarity_Lv3:
                {
                    return string.Format("Icon/skill/skillEffect{0}", "3");
                }
            case RALSAVO.SkillRarity.enmSkillRarity_Lv4:
                {
                    return string.Format("Icon/skill/skillEffect{0}", "4");
                }
            default:
                {
                    return string.Format("Icon/skill/skillEffect{0}", "1");
                }
        }
    }
    
    /// <summary>
    /// Forwards to GetSkillIconPath_ForQuickAttr, so the path depends only on the skill id.
    /// </summary>
    public static string GetSkillIconPath(int skillid, int level)
    {
        return GetSkillIconPath_ForQuickAttr(skillid, level);
    }

    /// <summary>
    /// Maps rarity to a background sprite name. None and any unlisted value both give the gray
    /// background.
    /// </summary>
    public static string GetSkillRarityIcon(SkillRarity rarity)
    {
        switch (rarity)
        {
            case RALSAVO.SkillRarity.enmSkillRarity_None:
                {
                    return "skillBgGray";
                }
            case RALSAVO.SkillRarity.enmSkillRarity_Lv1:
                {
                    return "skillBgGreen";
                }
            case RALSAVO.SkillRarity.enmSkillRarity_Lv2:
                {
                    return "skillBgBlue";
                }
            case RALSAVO.SkillRarity.enmSkillRarity_Lv3:
                {
                    return "skillBgPurple";
                }
            case RALSAVO.SkillRarity.enmSkillRarity_Lv4:
                {
                    return "skillBgGold";
                }
            default:
                {
                    return "skillBgGray";
                }
        }
    }

    public static string GetSkillIconPath_ForQuickAttr(int skillid, int level)
    {
        // Formats the id as eight zero-padded lowercase hex digits; for example, skill 255 gives
        // "Icon/skill/0x000000ff". The level argument is not used.
        return string.Format("Icon/skill/0x{0}", skillid.ToString("x8"));
    }

    #region accessors

    public int[] AllSkillIds
    {
        get
        {
            return allSkillIds;
        }
    }

    //key = id level
    public Dictionary<TKey, TInfo> datas
    {
        get
        {
            return m_Datas;
        }
    }

    #endregion


    #region get

    /// <summary>
    /// Returns null when the (id, level) pair is absent rather than throwing.
    /// </summary>
    public TInfo GetItem(TKey key)
    {
        if (!m_Datas.ContainsKey(key))
        {
            return null;
        }


        return m_Datas[key];
    }

    public TInfo GetItem(int skillId,int level)
    {
        return GetItem(new TKey(skillId, level));
    }

    //为客户端方便使用添加
    public TInfo GetItem(int skillId)
    {
        // Assumes level 1. A skill whose table rows start at another level returns null here.
        return GetItem(new TKey(skillId, 1));
    }




    #endregion


    #region functions

    public void ReadBinary()
    {
        // Clearing first makes a repeated call replace the table rather than add to it.
        m_Datas.Clear();

        XmlDataUtility xmlData = new XmlDataUtility();
        BinaryReader br = xmlData.BeginReaderBinary(GetBinPath());

        int iCount = br.ReadInt32();
        List<int> skillIds = new List<int>();
        for (var i = 0; i < iCount; ++i)
        {
            TInfo item = new TInfo();
            ReadItem(br, ref item);

            // Dictionary.Add throws if the file holds two rows with the same id and level.
            m_Datas.Add(item.key, item);

            // Only the first row of each skill id adds it. For example, rows (5,1), (5,2), (7,1)
            // give ids [5, 7].
            if (!skillIds.Contains(item.key.id))
            {
                skillIds.Add(item.key.id);
            }
            // The array is rebuilt after each row, so once the loop ends it holds every distinct
            // id. With zero rows, the empty array from the constructor stays.
            allSkillIds = skillIds.ToArray();
        }

        xmlData.End();
    }

    public static void ReadItem(BinaryReader br, ref TInfo row)
    {
        // Only the id half of the key is known at this point. The level half is filled at the end
        // from row.level.
        row.key.id = br.ReadInt32();
        row.name = br.ReadString();
        
        row.level = br.ReadInt32();
        row.LevelUp = br.ReadInt32();
        row.mp = br.ReadInt32();
        row.cd = br.ReadInt32();
        row.scdSkill = br.ReadInt32();
        row.reqLevel = br.ReadInt32();
		// Read as unsigned to match the Convert.ToUInt32 value the writer emits.
		row.itemId = br.ReadUInt32();
        row.style1 = br.ReadInt32();
        row.style2 = br.ReadInt32();
        row.style3 = br.ReadInt32();

        row.option1 = br.ReadInt32();
        row.option2 = br.ReadInt32();
        row.option3 = br.ReadInt32();
        row.option4 = br.ReadInt32();
        row.option5 = br.ReadInt32();
        row.option6 = br.ReadInt32();
        row.option7 = br.ReadInt32();
        row.option8 = br.ReadInt32();
        row.option9 = br.ReadInt32();
        row.option10 = br.ReadInt32();
		row.effectId = br.ReadInt32();

        // Script and desc are length-prefixed strings that follow the fixed-width integers.
        row.script = br.ReadString();
        row.desc = br.ReadString();

        // Completes the composite key so ReadBinary can index the row by (id, level).
        row.key.level = row.level;
    }

    public static void WriteBinary(string strRoot, string strFile)
    {
        XmlDataUtility xmlData = new XmlDataUtility();
        XmlDocument doc = xmlData.BeginWriteBinary(strRoot, strFile);

        {
            XmlNode node = doc.SelectSingleNode("root/RECORDS");
            XmlNodeList nodeList = node.ChildNodes;
            xmlData.bw.Write(nodeList.Count);
            foreach (XmlElement ele in nodeList)
            {
                // SkillID is stored as hexadecimal text in the XML; for example, "1A" becomes 26.
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("SkillID"), 16));
                var name = ele.GetAttribute("Name");
                // The Name attribute is passed through LocalizationReader, and the binary stores
                // the returned text rather than the attribute value.
                name = Singleton<LocalizationReader>.instance.GetItem(name);
                xmlData.bw.Write(name);
                // These Convert.ToInt32 calls need the attribute present and numeric. A missing
                // attribute yields an empty string, which throws FormatException.
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Level")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("LevelUp")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("MP")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("CD")));
                Int32 SCDSkill;
                // SCDSkill is optional: an empty or non-numeric value is written as 0.
                if (!Int32.TryParse(ele.GetAttribute("SCDSkill"), out SCDSkill))
                {
                    SCDSkill = 0;
                }
                xmlData.bw.Write(SCDSkill);
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("ReqLevel")));
                xmlData.bw.Write(Convert.ToUInt32(ele.GetAttribute("ItemID")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Style1")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Style2")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Style3")));

                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option1")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option2")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option3")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option4")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option5")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option6")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option7")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option8")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option9")));
                xmlData.bw.Write(Convert.ToInt32(ele.GetAttribute("Option10")));

				Int32 effect;
				// Effect is optional: an empty or non-numeric value is written as -1, which keeps
				// absence distinct from an effect id of 0.
				if (!Int32.TryParse (ele.GetAttribute ("Effect"), out effect)) {
					effect = -1;
				}
				xmlData.bw.Write(effect);
                xmlData.bw.Write(ele.GetAttribute("Script"));

                var desc = ele.GetAttribute("Desc");
                // Desc is localized the same way as Name before being written last, matching the
                // final ReadString in ReadItem.
                desc = Singleton<LocalizationReader>.instance.GetItem(desc);
                xmlData.bw.Write(desc);
            }
        }
        xmlData.End();
    }
    #endregion
}
