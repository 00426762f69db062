/*
 * Loads a two-level address table of provinces and their regions from binary, and writes that
 * binary from a table/ProvinceID XML layout. ReadBinary fills two id-indexed dictionaries and an
 * array of provinces in file order, and links each region back to its province through ProvinceId.
 * Lookups return null when an id is absent, and GetRegionName returns an empty string. The layout
 * is a province count, then for each province its id, name and region count, followed by each
 * region's id and name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;




public class AddressReader : Singleton<AddressReader>,TableInterface
{
	public class TAddress
	{
		public int id;
		public string Name;
	}
	
	public class TProvince : TAddress
	{
		public TRegion[] Regions;
	}
	
	public class TRegion : TAddress
	{
		public int ProvinceId;
	}

	Dictionary<int, TProvince>			m_TProvince;
	Dictionary<int, TRegion>			m_TRegion;

	/// <summary>
	/// Provinces in file order, as returned by AllProvince; these are the same objects stored in
	/// m_TProvince.
	/// </summary>
	TProvince[]							allProvince;

	/// <summary>
	/// 构造从文件中读取数据
	/// </summary>
	public AddressReader()
	{
		m_TProvince = new Dictionary<int, TProvince>();
		m_TRegion = new Dictionary<int, TRegion>();

		// 读取二进制
		ReadBinary();
		// 注册读表器
		Singleton<ReaderManger>.instance.Register(this);
	}

	/************************** 华丽丽的分割线 - 开始 (′･ω･`) ***************************/
	
	public string GetBinPath()
	{
		return "Table/address.bin";
	}



	/// <summary>
	/// 获取数据
	/// </summary>
	public TProvince[] AllProvince { get { return allProvince; } }

	public TProvince GetProvince(int key)
	{
		if (!m_TProvince.ContainsKey(key))
		{
			return null;
		}

		return m_TProvince[key];
	}
	
	public TRegion GetRegio(int key)
	{
		if (!m_TRegion.ContainsKey(key))
		{
			return null;
		}
		
		return m_TRegion[key];
	}
	
	public string GetRegionName(int key)
	{
		TRegion item = GetRegio(key);
		if (item == null)
		{
			return string.Empty;
		}
		
		return item.Name;
	}
	
	/// <summary>
	/// 读取二进制
	/// </summary>
	public void ReadBinary()
	{
		m_TProvince.Clear();
		m_TRegion.Clear();

		XmlDataUtility u = new XmlDataUtility();
		BinaryReader br = u.BeginReaderBinary(GetBinPath());

		List<TProvince> provinceList = new List<TProvince>();

		Int32 length = br.ReadInt32();
		for (int i = 0; i < length; i++)
		{
			TProvince nprovince = new TProvince();
			// Upcast so the shared ReadItem, which takes a ref TAddress, can fill id and name.
			TAddress province = nprovince;
			provinceList.Add(nprovince);

			ReadItem(br, ref province);

			// The region count follows the province name, the same order WriteBinary uses.
			int len = br.ReadInt32();

			List<TRegion> regionList = new List<TRegion>();
			for (int r = 0; r < len; r++)
			{
				TAddress region = new TRegion();
				ReadItem(br, ref region);
				TRegion nregion = (TRegion)region;
				// ProvinceId is not stored in the file; it comes from the enclosing province.
				nregion.ProvinceId = nprovince.id;
				regionList.Add(nregion);
				
				// Region ids share one dictionary across all provinces, so a region id repeated
				// anywhere makes Add throw.
				m_TRegion.Add(nregion.id, nregion);
			}
			nprovince.Regions = regionList.ToArray();
			
			m_TProvince.Add(nprovince.id, nprovince);
		}
		allProvince = provinceList.ToArray();

		u.End();
	}

	private void ReadItem(BinaryReader br,ref TAddress row)
	{
		row.id = br.ReadInt32();
		row.Name = br.ReadString();
	}

	/// <summary>
	/// 写入二进制
	/// </summary>
	/// <param name="strRoot"></param>
	/// <param name="strFile"></param>
	static public void WriteBinary(string strRoot, string strFile)
	{
		XmlDataUtility u = new XmlDataUtility();
		XmlDocument doc = u.BeginWriteBinary(strRoot, strFile);

		// Only ProvinceID elements directly under the table root are written; their Region
		// children form the nested lists.
		XmlNodeList province_list = doc.SelectNodes("table/ProvinceID");

		u.bw.Write(province_list.Count);

		foreach (XmlElement element in province_list)
		{
			u.bw.Write(Int32.Parse(element.GetAttribute("id")));
			u.bw.Write(element.GetAttribute("name"));

			XmlNodeList Region_list = element.SelectNodes("Region");
			u.bw.Write(Region_list.Count);
			foreach (XmlElement region in Region_list)
			{
				u.bw.Write(Int32.Parse(region.GetAttribute("id")));
				u.bw.Write(region.GetAttribute("name"));
			}

		}
		u.End();
	}
}
