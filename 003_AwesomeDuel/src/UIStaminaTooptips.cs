/*
 * Shows a tooltip for a currency or asset type. For stamina it reads the level's stamina cap and
 * the VIP purchase limit once, then rebuilds the text every second through setData with the server
 * time, purchase count and recovery times. Any other type shows a single string-table entry named
 * after the type plus "_tips". Hide stops the refresh.
 */
using UnityEngine;
using RALSAVO;
public class UIStaminaTooptips : UIBaseTooltips
{

	int serverTime;//服务器时间
	int allCanBuyCount;//当前最大体力购买次数
	int staminaLimit;//体力满值
    RALSAVO.AssetType mAssetType;
	protected override void Start(){
		base.Start ();
	}

    public void showTip(RALSAVO.AssetType assetType)
    {
        // Stops a refresh left over from an earlier stamina tip so it cannot overwrite the text
        // shown for another type.
        CancelInvoke("setData");
        mAssetType = assetType;
        string tipInfo;
        switch (assetType)
        {
            case RALSAVO.AssetType.STAMINA:
                SetStaminaTips();
                // A single space passes the base non-empty check, so the tooltip is positioned and
                // faded in instead of hidden; setData replaces the text about 0.1 seconds later.
                SetText2(" ");
                break;
            default:
                tipInfo = Singleton<StringTableReader>.instance.GetItem(assetType.ToString() + "_tips");
                SetText2(tipInfo);
                break;
        }
        
		
	}

    private void SetStaminaTips()
    {
        serverTime = Singleton<TimeManager>.instance.GetServerSeconds();

        VIPReader.TKey vipkey = new VIPReader.TKey((int)SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.vipLevel, SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAssetTypeInConfig(RALSAVO.AssetType.STAMINA));
        VIPReader.TInfo vipInfo = Singleton<VIPReader>.instance.GetItem(vipkey);

        LevelReader.TKey levelKey = new LevelReader.TKey(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.nLevel);
        LevelReader.TInfo levelInfo = Singleton<LevelReader>.instance.GetItem(levelKey);

        staminaLimit = levelInfo.MaxSta;
        allCanBuyCount = System.Convert.ToInt32(vipInfo.ConfigValue);
        InvokeRepeating("setData", 0.1f, 1f);
    }

	protected void SetText2(string tooltipText){
		Show (tooltipText);
	}

	public override void SetPostion(Vector3 screenPos){
		base.SetPostion(screenPos);
	}

	private void setData(){
		serverTime = Singleton<TimeManager>.instance.GetServerSeconds ();
        string tipsInfo = string.Empty;
        tipsInfo += Singleton<StringTableReader>.instance.GetItem("current_time") + DateTimeUtils.TimeFormat(serverTime, "HH:mm:ss") + "\n";

        tipsInfo += Singleton<StringTableReader>.instance.GetItem("buy_physical_count") + SingletonMonoBehaviour<PhysicalBuyProxy>.instance.getAssetBuyCount(RALSAVO.AssetType.STAMINA) + "/" + allCanBuyCount + "\n";
        // Below the cap both recovery times are shown, the full one for the missing amount; for
        // example, a cap of 120 and stamina of 90 ask for 30.
        if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.Stamina < staminaLimit)
        {
            tipsInfo += Singleton<StringTableReader>.instance.GetItem("recover_physical") + SingletonMonoBehaviour<PhysicalBuyProxy>.instance.calculatorNextStaminaTime(serverTime) + "\n";
            tipsInfo += Singleton<StringTableReader>.instance.GetItem("recover_all_physical") + SingletonMonoBehaviour<PhysicalBuyProxy>.instance.calculatorAllStaminaTime(serverTime, staminaLimit - SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.Stamina) + "\n";

        }
        else 
        {
            tipsInfo += Singleton<StringTableReader>.instance.GetItem("physical_full") + "\n";
        }
        tipsInfo += Singleton<StringTableReader>.instance.GetItem("recover_interval");
        text.text = tipsInfo;
	}



	public override void Hide()
	{
		base.Hide ();
		// The base Hide stops coroutines only, so the repeating invoke is cancelled here.
		CancelInvoke ("setData");
	}
}
