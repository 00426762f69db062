/*
 * Singleton holder for the DanceClip table that exposes an integer list; the list starts empty,
 * the constructor calls ReadBinary on it and then registers the reader with ReaderManger.
 */
using System.Collections.Generic;
using UnityEngine;

public class DanceClipReader : Singleton<DanceClipReader>, TableInterface
{
	private List<int> m_Datas;

	public List<int> datas
	{
		get
		{
			return this.m_Datas;
		}
	}

	public DanceClipReader() : base()
	{
		this.m_Datas = new List<int>();
		this.ReadBinary();
		Singleton<ReaderManger>.instance.Register(this);
	}

	public string GetBinPath()
	{
		return "Table/DanceClip.bin";
	}

	public void ReadBinary()
	{
	}

	public static void WriteSelf(List<int> needAnimations)
	{
	}

	public static void WriteBinary(string strRoot, string strFile)
	{
	}
}
