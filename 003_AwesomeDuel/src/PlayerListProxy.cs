/*
 * Stores the last task result passed to SaveTaskGiftInfo and pushes it to the player-list panel
 * when that panel is present; Show opens the panel asynchronously with an empty callback.
 */
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;
using ProtoBuf;

public class PlayerListProxy : Singleton<PlayerListProxy>
{
	public int start;
	public List<ItemBase> gift;
	public int succse;
	public int score;
	public int curLevelId;
	public PlayerListProxy()
	{
		// gift is non-null even before the first SaveTaskGiftInfo.
		gift = new List<ItemBase>();
	}
	
	public void RegisterEvent()
	{
	}
	
	public void SetAvInfo(PDBGradeAvatarResp info)
	{
	}

	public void SaveTaskGiftInfo(int levelId, int start, int succse, List<ItemBase> gift, int score)
    {
        this.start = start;
		// The caller's list is stored by reference, so later changes by the caller show here.
		this.gift = gift;
		this.succse = succse;
		this.score = score;
        curLevelId = levelId;
        // The values stay stored even when the panel is not open.
        PlayerListPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PlayerListPanel>(UIPath.PlayerListPanel);
		if(panel != null)
			panel.SetGift(levelId, start, succse, gift, score);
    }

	public void Receive()
	{
		
	}
	
	public void  Share()
	{
		
	}
	
	public void  Again()
	{
		
	}

	public void  ToContinue()
	{
		
	}
	
	public void Show()
	{
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.PlayerListPanel, delegate(GameObject go) {}) ;
	}
}
