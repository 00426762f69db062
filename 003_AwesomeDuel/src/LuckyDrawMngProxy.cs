/*
 * Opens the lucky-draw entry point, plays a random voice line, sends prize-claim requests and runs
 * the coroutines that show reward panels. The panel itself is opened through LuckyDrawGiftProxy,
 * which owns the draw state. The reward coroutines store their list in the shared Rewardgift
 * field, and the panel-load callbacks read it when they run, so they see whatever list was
 * assigned last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuckyDrawMngProxy :Singleton<LuckyDrawMngProxy>
{
	LuckyDrawMng panel;

	/// <summary>
	/// Overwritten by every ShowRewardView and ShowRewardRaffView call.
	/// </summary>
	List<RALSAVO.ItemBase> Rewardgift;
	public LuckyDrawMngProxy()
	{
		Rewardgift = new List<RALSAVO.ItemBase>();
	}

	public void General()
	{
		SingletonMonoBehaviour<LuckyDrawGiftProxy>.instance.ShowPanel(0);
	}
	public void UpStage()
	{
		SingletonMonoBehaviour<LuckyDrawGiftProxy>.instance.ShowPanel(1);
	}
	public void ACSRecvPrizeReceive( RALSAVO.ActivityType eType, int iActSubType, int[] options )
	{
		// Only the activity type and subtype are sent.
		RALSAVO.ACSRecvPrizeReq req = new RALSAVO.ACSRecvPrizeReq();
		req.actType = eType;
		req.actSubType = iActSubType;
		SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
	}
	
	/// <summary>
	/// Does nothing unless the type 1 activity exists and is open.
	/// </summary>
	public void ShowPanel()
	{
		if(!Singleton<ActProxy>.instance.m_SpecialInfo.ContainsKey((RALSAVO.SpecialActType)1) || 
		   Singleton<ActProxy>.instance.m_SpecialInfo[(RALSAVO.SpecialActType)1].ifOpen==0)
		{
			return;
		}
		// A count of 6 means LuckyDrawGiftProxy.RefreshPage has filled the list; otherwise the
		// ten-draw guide, if active, is moved on from step 6.
		if( SingletonMonoBehaviour<LuckyDrawGiftProxy>.instance.list.Count == 6 )
		{
			SingletonMonoBehaviour<LuckyDrawGiftProxy>.instance.ShowPanel(1);
			
			int r = Util.Random( 0, 100 );
			string voiceID = "";
			// Picks one of four clips by r % 4; r = 37 gives 1, so the second clip plays.
			if( r % 4 == 0 )
			{
				voiceID = "kiki_36";
			}
			else if( r % 4 == 1 )
			{
				voiceID = "kiki_37";
			}
			else if ( r % 4 == 2)
			{
				voiceID = "lucky_draw_1";
			}
			else
			{
				voiceID = "lucky_draw_2";
			}
			
			SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect( string.Format( "voice/{0}", voiceID ) ,true, null);
		}
		else
		{
			if( Singleton<GuideProxy>.instance.curType == GuideType.RaffTenCion )
			{
				Singleton<GuideProxy>.instance.step = 6;
				Singleton<GuideProxy>.instance.Next(true);
			}
		}
	}
	
	public IEnumerator ShowExRewardPanel( RALSAVO.ItemBase m_ExGift , string Conent = "",float wait = 1 )
	{
		SingletonBehaviour<UIManager>.instance.AddPanelAsync( UIPath.RewardViewEx_prefabName, (GameObject go)=>{
			
			RewardViewEx rewadview = SingletonBehaviour<UIManager>.instance.GetPanelComp<RewardViewEx>( UIPath.RewardViewEx_prefabName, false );
			rewadview.InitView( m_ExGift, Conent, wait );
		});
		
		// Waits one frame after requesting the panel, which loads asynchronously.
		yield return null;
	}
	public void GodRafflePanel()
	{
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GodRaffleMng, (GameObject go) => {
			GodRaffleMng panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<GodRaffleMng>(UIPath.GodRaffleMng, false);
			
			// Builds the table key from server time as the year, then the month and day padded to
			// two digits, so month 3 day 7 ends in "0307".
			string formstr = TimeManager.ServerTime.Year.ToString() + 
					( TimeManager.ServerTime.Month<10 ?"0" + TimeManager.ServerTime.Month.ToString():TimeManager.ServerTime.Month.ToString() ) 
					+ ( TimeManager.ServerTime.Day<10 ?"0" + TimeManager.ServerTime.Day.ToString():TimeManager.ServerTime.Day.ToString() ) ;
			
			GodInfo info = Singleton<GodRaffleTable>.instance.GetItem( formstr );
			if( info != null )
			{
				panel.SetRaffInfo( info );
			}
		});
	}

	public IEnumerator ShowRewardView( List<RALSAVO.ItemBase> gift = null, float waitsecond = 0 , Action close = null , List<RALSAVO.ItemBase> Exgift = null ,string title = "")
	{
		Rewardgift = null;

		Rewardgift = gift;

		// Polls every 0.2 seconds until any open RewardGiftView closes, so reward panels appear
		// one after another.
		while( SingletonBehaviour<UIManager>.instance.IsPanelActive(UIPath.RewardGiftView))
		{
			yield return new WaitForSeconds(0.2f);
		}
		// With nothing to show, or in a state where rewards are held back, the next hint is shown
		// instead.
		if( Rewardgift != null && Rewardgift.Count > 0 && CanShowReward())
		{
			SingletonBehaviour<UIManager>.instance.AddPanelAsync( UIPath.RewardGiftView, (GameObject go)=>{
				RewardGiftView rewadview = SingletonBehaviour<UIManager>.instance.GetPanelComp<RewardGiftView>( UIPath.RewardGiftView, false );
				rewadview.InitView( Rewardgift , title);
				rewadview.closeAction = close;

			});
		}
		else
		{
			Singleton<HintProxy>.instance.ShowNext(true);
		}

	}
	//检测能否现实奖励界面
	bool CanShowReward()
	{
		// True in every game state except GamePlay and Login.
		if ( SingletonBehaviour<GameManager>.instance.state != GameState.GamePlay && SingletonBehaviour<GameManager>.instance.state != GameState.Login )
		{
			return true;
		}
		return false;
	}

	public IEnumerator ShowRewardRaffView( List<RALSAVO.ItemBase> gift, float waitsecond = 0 , Action close = null , List<RALSAVO.ItemBase> Exgift = null)
	{
		Rewardgift = null;
		
		Rewardgift = gift;

		// Waits the given delay first so a draw animation can finish before RewardView opens.
		yield return new WaitForSeconds(waitsecond);

		if(Rewardgift != null)
		{
			SingletonBehaviour<UIManager>.instance.AddPanelAsync( UIPath.RewardView_prefabName, (GameObject go)=>{
				
				RewardView rewadview = SingletonBehaviour<UIManager>.instance.GetPanelComp<RewardView>( UIPath.RewardView_prefabName, false );
				rewadview.InitView( Rewardgift , Exgift );
				rewadview.closeAction = close;
			});
		}
		
	}
}
