/*
 * Manages the OSU-style play mode. Round data comes either from a parsed resource for the song or
 * from the round carried in GameInfo. StartGame builds an OSUMainCore from that data, and the Real
 * and handler methods forward core events to the base-class actions. A combo table sorted from the
 * highest threshold down is scanned by both combo lookups for the first entry the combo reaches.
 */
using System.Collections.Generic;
using UnityEngine;

public class ComboInfo
{
    public int iCombo;
    public int iRoleEffectId;
    public int iUIEffectId;
    public string comboSprite;
    public Color color;
}

public class OSUGamePlayManager : BasePlayTypeManager<OSUGamePlayManager>
{
	private static string uiName = "UI/OSUViewer";
	
    public OSUMainCore osuCore;

    public OSURoundsData osuRoundsData;

	List<ComboInfo> ComboInfos = new List<ComboInfo>();
	
	
	public void RealShowTime(bool b)
	{
		ShowTimeAction(b);
	}

	public void RealFeverTime(bool b)
	{
		FeverTimeAction(b);
	}

	public void ScoreChangeHandler(int score)
	{
		ScoreChangeAction(score);
    }

	public void RealComboChanged(int count)
	{
		ComboChangeAction(count);
	}

    public override void StartGame()
    {
		// With no round data loaded, StartGame returns early and leaves osuCore and the combo
		// table untouched.
		if (osuRoundsData == null)
		{
			return;
		}
		
        osuCore = new OSUMainCore();
        osuCore.init(osuRoundsData);

		// The table is built once and must stay in descending threshold order (30, 20, 10, 1) so
		// the first match is the highest tier reached. For example, combo 25 matches the 20 entry,
		// giving role effect 4.
		if (ComboInfos.Count == 0)
		{
			ComboInfo info = new ComboInfo();
			{
				info.iCombo = 30;
				info.iRoleEffectId = 5;
				info.color = new Color(1f,0.21176471f,0,1f);
				info.iUIEffectId = 2;
				info.comboSprite = "combo3";
			}
			ComboInfos.Add(info);
			
			info = new ComboInfo();
			{
				info.iCombo = 20;
				info.iRoleEffectId = 4;
				info.color = new Color(0.6784314f,0,1f,1f);
				info.iUIEffectId = 1;
				info.comboSprite = "combo2";
			}
			ComboInfos.Add(info);
			
			info = new ComboInfo();
			{
				info.iCombo = 10;
				info.iRoleEffectId = 3;
				info.color = new Color(1f,0,0.64705884f,1f);
				info.iUIEffectId = 0;
				info.comboSprite = "combo1";
			}
			ComboInfos.Add(info);
			
			info = new ComboInfo();
			{
				info.iCombo = 1;
				info.iRoleEffectId = -1;
				info.color = new Color(1f,0,0.64705884f,1f);
				info.iUIEffectId = -1;
				info.comboSprite = "combo1";
			}
			ComboInfos.Add(info);
		}
		
    }

    /// <summary>
    /// Clears both references, so LoadGame or LoadKeyData must run again before the next StartGame
    /// does anything.
    /// </summary>
    public override void StopGame()
    {
		osuCore = null;
		osuRoundsData = null;
    }

    public void LoadKeyData(SongInfo song)
    {
		OSUBelroraDataParser parser = new OSUBelroraDataParser();
		osuRoundsData = parser.ParserBin(song.songID,song.bpm,song.firstaccent);
		if(osuRoundsData != null)
		{
			osuRoundsData.bpm = song.bpm;
		}
    }

	public override void SetCheatType(CheatType type)
	{
		base.SetCheatType(type);
		OSUAutoPlayMode mode = OSUAutoPlayMode.NORMAL;
		switch (type)
		{
		case CheatType.Auto:
			mode = OSUAutoPlayMode.PERFECT;
			break;
		case CheatType.Server:
			mode = OSUAutoPlayMode.SERVER;
			break;
		case CheatType.None:
			mode = OSUAutoPlayMode.NORMAL;
			break;
		}
		
		// autoMode is static on OSURoundsData, so the mode applies globally. Cheat types not
		// listed stay NORMAL.
		OSURoundsData.autoMode = mode;
	}

    public void RealReadyGo()
    {
		ReadyGoAction();
    }

	public void SendKeysResultToServer(RoundResult data)
	{
		RoundEndAction(data);
	}
	
	public override void LoadGame(GameInfo game)
	{
		SongInfo song = Singleton<MusicInfoManager>.instance.GetSongInfo(game.nSongID);
		if (song == null)
		{
			return;
		}
		
		// When GameInfo has no round, key data is parsed for the song instead.
		if (game.round == null)
		{
			LoadKeyData(song);
			return;
		}
		
		OSUBelroraDataParser parser = new OSUBelroraDataParser();
		osuRoundsData = parser.ParserToSever(game.round, song.bpm,song.firstaccent);
		if(osuRoundsData != null)
		{
			osuRoundsData.bpm = song.bpm;
		}
	}

    public override string UIName
    {
        get
        {
            return uiName;
        }
    }
	
	public override string HumanName
	{
		get
		{
			return LanguageManager.Get("OSUMode");
		}
	}

	/// <summary>
	/// Returns null for combos below 1 or while the table is still empty.
	/// </summary>
	public ComboInfo GetComboInfo(int iCombo)
	{
		foreach (var info in ComboInfos)
		{
			if (iCombo >= info.iCombo)
			{
				return info;
			}
		}
		return null;
	}

	/// <summary>
	/// For combos from 1 to 9, the last entry yields -1.
	/// </summary>
	public override int GetComboEffectId(int combo)
	{
		if (combo <= 0)
		{
			return -1;
		}
		for (int i = 0; i < ComboInfos.Count; i++)
		{
			if (combo >= ComboInfos[i].iCombo)
			{
				return ComboInfos[i].iRoleEffectId;
			}
		}
		
		return -1;
	}
}
