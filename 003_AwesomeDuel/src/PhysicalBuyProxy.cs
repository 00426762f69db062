/*
 * Handles buying stamina, energy and G-coins. ShowPanel stores the asset type in curBuyType and
 * opens the matching panel, and the parameterless getters read that stored type, so ShowPanel must
 * run first. AssetBuyReq sends a request. AssetBuyResp, registered for the buy-asset response,
 * adds the bought count to today's counter on success and then passes each response to
 * buyAssetRespHandler. The stamina region turns server seconds into time until the next recovery
 * or until full, and formats seconds as localized text.
 */
using UnityEngine;
using RALSAVO;

public class PhysicalBuyProxy : SingletonMonoBehaviour<PhysicalBuyProxy>
{
	public AssetType curBuyType;
	
	public System.Action<PDBBuyAssetResp> buyAssetRespHandler;

	/// <summary>
	/// Seconds per stamina recovery tick, used by every timer below.
	/// </summary>
	public static int recoverStaminaTime = 360;
	
	public static int energe = 254;
	public static int stamina = 327;
	
	public static int gcoinCounteach = 5000;
	
	
	public void RegisterEvent()
	{
		SingletonBehaviour<NetworkManager>.instance.Register(System.Convert.ToUInt16(MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_BUY_ASSET_RESP), AssetBuyResp);
	}
	
	public void ShowPanel(AssetType type)
	{
		curBuyType = type;
		// Energy and stamina share one panel and G-coin has its own; other types open nothing but
		// still set curBuyType.
		if(type == AssetType.ASSETTYPE_ENERGE || type == AssetType.ASSETTYPE_STAMINA)
		{	

			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.PhysicalBuyPanel);
		}
		else if(type == AssetType.ASSETTYPE_GCOIN)
		{
			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GCoinBuyPanel);
		}
		
	}

	public void ShowGCoinConfirmPanel(GCoinConfirmVO vo)
	{
		// Only the last stored value object is kept for the confirm panel.
		confirmVO = vo;
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GCoinBuyConfirmPanel);
	}


	public int getAseetItemID()
	{
		if(curBuyType == AssetType.ASSETTYPE_ENERGE)
		{
			return energe;
		}
		else if(curBuyType == AssetType.ASSETTYPE_STAMINA)
		{
			return stamina;
		}
		return 0;
	}
	public int getAssetBuyCount()
	{
		// Energy, like any type not listed, leaves the count at 0.
		int count = 0;
		if(curBuyType == AssetType.ASSETTYPE_STAMINA)
		{
			count = (int)SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTodayStaminaCnt;
		}
		else if(curBuyType == AssetType.ASSETTYPE_ENERGE)
		{
			

		}
		else if(curBuyType == AssetType.ASSETTYPE_GCOIN)
		{
			count = (int)SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTodayGCoinCnt;
		}
		return count;
	}
	public int getAssetBuyCount(AssetType type)
	{
		int count = 0;
		if(type == AssetType.ASSETTYPE_STAMINA)
		{
			count = (int)SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTodayStaminaCnt;
		}
		else if(type == AssetType.ASSETTYPE_ENERGE)
		{
			
			
		}
		else if(type == AssetType.ASSETTYPE_GCOIN)
		{
			count = (int)SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTodayGCoinCnt;
		}
		return count;
	}

	public string getAssetName()
	{
		string curType = string.Empty;
		if(curBuyType == AssetType.ASSETTYPE_STAMINA)
		{
			curType = LanguageManager.Get("Stamina");
		}
		else if(curBuyType == AssetType.ASSETTYPE_ENERGE)
		{
			curType = LanguageManager.Get("Energe");
		}
		return curType;
	}
	
	public int getAssetTypeInConfig()
	{
		AssetType curType = curBuyType;
		return getAssetTypeInConfig(curType);
	}
	public int getAssetTypeInConfig(AssetType type)
	{
		// Config codes: stamina 1, energy 2, G-coin 3, anything else 0.
		int curType = 0;
		if(type == AssetType.ASSETTYPE_STAMINA)
		{
			curType = 1;
		}
		else if(type == AssetType.ASSETTYPE_ENERGE)
		{
			curType = 2;
		}
		else if(type == AssetType.ASSETTYPE_GCOIN)
		{
			curType = 3;
		}
		return curType;
	}
	public void AssetBuyReq(PDBBuyAssetReq req)
	{
		SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
	}
	
	public void AssetBuyResp(object _resp)
	{
		PDBBuyAssetResp resp = (PDBBuyAssetResp)_resp;
		// Counters change only on success. Energy updates none, and the raw types 3516 and 1351
		// raise the fruit and stone counters.
		if(resp.nErrorCode == (int)MessageReplyError.REPLY_NO_ERROR)
		{
            if (resp.assetType == (int) AssetType.ASSETTYPE_STAMINA)
            {
                SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTodayStaminaCnt +=
                    (uint) resp.nCount;
            }
            else if (resp.assetType == (int) AssetType.ASSETTYPE_ENERGE)
            {
            }
            else if (resp.assetType == (int) AssetType.ASSETTYPE_GCOIN)
            {
                SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTodayGCoinCnt +=
                    (uint) resp.nCount;
            }
            else if (resp.assetType == 3516)
            {
                SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTodayFruitCnt +=
                    (uint) resp.nCount;
            }
            else if (resp.assetType == 1351)
            {
                SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTodayStoneCnt +=
                    (uint) resp.nCount;
            }
		}

	    // Runs for every response, errors included, after any counter update.
	    if(buyAssetRespHandler != null)
		{
			buyAssetRespHandler(resp);
		}
	}

	public GCoinConfirmVO confirmVO;	
	public struct GCoinConfirmVO 
	{
		public int money;
		public int coin;
		public int count;
		public System.Action OKCallback;
		public System.Action CancelCallBack;
		public GCoinConfirmVO(int _money, int _coin , int _count, System.Action ok, System.Action cancel)
		{
			money = _money;
			coin = _coin;
			count = _count;
			OKCallback = ok;
			CancelCallBack = cancel;
		}
	}

	public struct StaminaTipInfo
	{
		public int startServerTime;
		public int buyCount;
	}

	#region stamina

	//显示停留时间
	public void showStaminaTip(bool isShow)
	{
		if(isShow)
		{
			SingletonMonoBehaviour<TooltipsManager>.instance.ShowStamina();
		}
		else
		{
			SingletonMonoBehaviour<TooltipsManager>.instance.Hide();
		}
	}
	
	//计算距离下次恢复体力时间
	public int calculatorNextStaminaTimex(int serverTime)
	{
		// Example: at server time 1000, 1000 % 360 = 280, so 80 seconds remain; at an exact
		// multiple of 360 the full 360 is returned.
		int temp = recoverStaminaTime - serverTime % recoverStaminaTime;
		return temp;
	}
	
	public string calculatorNextStaminaTime(int serverTime)
	{
		int time = recoverStaminaTime - serverTime % recoverStaminaTime;
		return forMatTime(time);
	}
	
	//恢复全部体力所需的时间
	public int calculatorAllStaminaSecond(int serverTime, int num)
	{
		if(num <= 0)
		{
			return 0; 
		}
		// Example: time 1000 and 3 points give 80 + 2 × 360 = 800 seconds; num of 0 or less gives
		// 0.
		int max = recoverStaminaTime - serverTime % recoverStaminaTime;

		if(num <= 1)
		{
			return max;
		}

		max += (num-1) * recoverStaminaTime;
		return max;
	}

	public string calculatorAllStaminaTime(int serverTime, int num)
	{
		int time = calculatorAllStaminaSecond(serverTime, num);
		return forMatTime(time);
	}

	public string forMatTime(int timeCount)
	{
		// Hours wrap at 24. Leading zero units are dropped, e.g. 3725 gives 1 hour 2 minutes 5
		// seconds and 65 gives 1 minute 5 seconds.
		int s = timeCount%60;
		int m = (timeCount/60)%60;
		int h = ((timeCount/60)/60)%24;
		
		if(h>0)
		{
			return h + LanguageManager.Get("Hour") + m + LanguageManager.Get("Minute") + s + LanguageManager.Get("Second");
		}
		else if(m>0)
			return m + LanguageManager.Get("Minute") + s + LanguageManager.Get("Second");
		return s + LanguageManager.Get("Second");
	}


	#endregion
}
