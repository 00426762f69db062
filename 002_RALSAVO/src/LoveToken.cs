/*
 * Loads two sections from one binary file: token rows keyed by level, then effect rows keyed by
 * id. ReadBinary groups the effects by typeId into e_Datas and expands each effect's
 * comma-separated level list into one entry per level. The getters then pick, within a type, the
 * entry for a requested level. WriteBinary must write the sections and fields in the same order
 * that ReadBinary and its helpers read them.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

public class LoveToken : Singleton<LoveToken>, TableInterface
{
	public class TInfo
	{
		public int level = 0;
		public string desc = string.Empty;
		public string name = string.Empty;
		public int need = 0;
		public int needLevel = 0;
		public int tiLi = 0;
	}
	public class EffectInfo {
		public int id = 0;
		public int typeId = 0;
		public string name = string.Empty;
		public string levelStr;
		public int level = 0;
		public List<string> levelList;
		public string path = string.Empty;
		public int effectId = 0;

		/// <summary>
		/// Copies every field and gives the copy its own levelList, so the per-level copies that
		/// ReadBinary makes do not share a list.
		/// </summary>
		public void setData(EffectInfo effInfo) {
			this.id = effInfo.id;
			this.typeId = effInfo.typeId;
			this.name = effInfo.name;
			this.levelStr = effInfo.levelStr;
			this.level = effInfo.level;
			this.path = effInfo.path;
			this.levelList = new List<string>(effInfo.levelList.ToArray());
			this.effectId = effInfo.effectId;
		}
	}
	private Dictionary<int, TInfo> m_Datas;
	private Dictionary<int, EffectInfo> effect_Datas;
	private Dictionary<int, List<EffectInfo>> e_Datas;
	public int reviewId;

	public LoveToken()
	{
		m_Datas = new Dictionary<int, TInfo>();
		effect_Datas = new Dictionary<int, EffectInfo>();
		e_Datas = new Dictionary<int, List<EffectInfo>>();
		ReadBinary();

		ReaderManger.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/loveToken.bin";
	}


	public Dictionary<int, TInfo> datas
	{
		get { return m_Datas; }
	}

	public Dictionary<int, EffectInfo> effectDatas {
		get { return effect_Datas; }
	}

	public EffectInfo getEffectInfoById(int id) {
		EffectInfo effect;
		effectDatas.TryGetValue(id,out effect);
		return effect;
	}

	/// <summary>
	/// Returns one entry per typeId: the last list entry whose level is at or below the given
	/// level, or the first entry when none qualifies. Each list has at least one entry, because a
	/// level string always splits into one or more parts.
	/// </summary>
	public List<EffectInfo> getEffectInfoByLevel(int level) {
		List<EffectInfo> currEffect = new List<EffectInfo>();
		foreach(var item in e_Datas.Values) {
			var level_effect = item[0];
			for(int i = 0; i < item.Count; i++) {
				if(item[i].level <= level) {
					level_effect = item[i];
				}
			}
			currEffect.Add(level_effect);
		}
		return currEffect;
	}

	/// <summary>
	/// Uses the same last-at-or-below rule. With levels 1, 5 and 10 and level 7, it returns the
	/// level-5 path. An unknown typeId gives an empty string.
	/// </summary>
	public string getEffectPath(int typeId,int level) {
		string effPath = string.Empty;
		//获取特效
		List<EffectInfo> effInfo;
		e_Datas.TryGetValue(typeId, out effInfo);
		if (effInfo == null || effInfo.Count == 0) {
			return effPath;
		}
		effPath = effInfo[0].path;
		for (int i = 0; i < effInfo.Count; i++) {
			if(effInfo[i].level <= level) {
				effPath = effInfo[i].path;
			}
		}
		return effPath;
	}

	public EffectInfo getEffectByTypeIdAndLevel(int typeId, int level) {
		//最多十种基础款纪念章类型
		if(typeId > 10) {
			typeId = 10;
		}
		EffectInfo effInfo;
		List<EffectInfo> effInfos;
		e_Datas.TryGetValue(typeId, out effInfos);
		if (effInfos == null) {
			return null;
		}
		effInfo = effInfos[0];
		for (int i = 0; i < effInfos.Count; i++) {
			if (effInfos[i].level <= level) {
				effInfo = effInfos[i];
			}
		}
		return effInfo;
	}

	public void ReadBinary()
	{
		m_Datas.Clear();
		effect_Datas.Clear();
		e_Datas.Clear();
		XmlDataUtility util = new XmlDataUtility();
		BinaryReader br = util.BeginReaderBinary(GetBinPath());
		int count = br.ReadInt32();
		for (int i = 0; i < count; ++i)
		{
			TInfo row = new TInfo();
			ReadToken(br, ref row);
			m_Datas.Add(row.level, row);
		}
		// The effect section follows the token section directly in the same stream.
		int effCount = br.ReadInt32();
		for(int i = 0; i< effCount; i++) {
			EffectInfo row = new EffectInfo();
			readTokenEffect(br, ref row);
			effect_Datas.Add(row.id, row);
		}
		foreach(var effInfo in effect_Datas.Values) {
			List<EffectInfo> efflist;
			e_Datas.TryGetValue(effInfo.typeId, out efflist);
			if(efflist == null) {
				efflist = new List<EffectInfo>();
				e_Datas.Add(effInfo.typeId, efflist);
			}
			// For a level string "1,5,10", the original object takes level 1 and copies take
			// levels 5 and 10, all in the same type list. The object stored in effect_Datas
			// therefore ends up with its first level.
			for(int i = 0; i < effInfo.levelList.Count; i++) {
				if(i == 0) {
					effInfo.level = int.Parse(effInfo.levelList[i]);
					efflist.Add(effInfo);
				} else {
					EffectInfo eff = new EffectInfo();
					eff.setData(effInfo);
					eff.level = int.Parse(eff.levelList[i]);
					efflist.Add(eff);
				}
			}
		}
		util.End();
   
	}  

	public static void ReadToken(System.IO.BinaryReader br, ref TInfo row)
	{
		row.level = br.ReadInt32();
		row.name = br.ReadString();
		row.need = br.ReadInt32();
		row.needLevel = br.ReadInt32();
		row.tiLi = br.ReadInt32();
		row.desc = br.ReadString();
	}

	public static void readTokenEffect(System.IO.BinaryReader br, ref EffectInfo row) {
		row.id = br.ReadInt32();
		row.typeId = br.ReadInt32();
		row.name = br.ReadString();
		row.levelStr = br.ReadString();
		// The list is split from levelStr here; ReadBinary parses it into levels later.
		row.levelList  = new List<string>(row.levelStr.Split(','));
		row.path = br.ReadString();
		row.effectId = br.ReadInt32();
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility util = new XmlDataUtility();
		System.Xml.XmlDocument doc = util.BeginWriteBinary(strRoot, strFile);
		{
			System.Xml.XmlNode root = doc.SelectSingleNode("/root/loveTokens");
			System.Xml.XmlNodeList childNodes = root.ChildNodes;
			util.bw.Write(childNodes.Count);
			foreach (System.Xml.XmlElement item in childNodes)//<Table> 循环遍历每个<table>
			{
				// Record field order: level, name, need, needLevel, tiLi, desc, matching
				// ReadToken.
				int level = int.Parse(item.GetAttribute("level"));
				util.bw.Write(level);
				string name = item.GetAttribute("name");
				name = LocalizationReader.instance.GetItem(name);
				util.bw.Write(name);
				int need = int.Parse(item.GetAttribute("need"));
				util.bw.Write(need);
				int needLevel = int.Parse(item.GetAttribute("needLevel"));
				util.bw.Write(needLevel);
				int tiLi = int.Parse(item.GetAttribute("tili"));
				util.bw.Write(tiLi);
				string desc = LocalizationReader.instance.GetItem(item.GetAttribute("desc"));;
				util.bw.Write(desc);
			}
		}
		{
			System.Xml.XmlNode root = doc.SelectSingleNode("/root/effects");
			System.Xml.XmlNodeList childNodes = root.ChildNodes;
			util.bw.Write(childNodes.Count);
			foreach (System.Xml.XmlElement item in childNodes)//<Table> 循环遍历每个<table>
			{
				int id = int.Parse(item.GetAttribute("id"));
				util.bw.Write(id);
				int typeId = int.Parse(item.GetAttribute("typeId"));
				util.bw.Write(typeId);
				string name = LocalizationReader.instance.GetItem(item.GetAttribute("name"));
				util.bw.Write(name);
				// The level list is written as a raw string; splitting happens only on load.
				string level = item.GetAttribute("level");
				util.bw.Write(level);
				string path = item.GetAttribute("path");
				util.bw.Write(path);
				int effectId = int.Parse(item.GetAttribute("effectId"));
				util.bw.Write(effectId);
			}
			// Closes the writer only after both sections have been written.
			util.End();
		}
	} 
}
