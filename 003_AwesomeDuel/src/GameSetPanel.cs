/*
 * Older settings dialog that finds its toggles, quit button and close button by fixed child paths
 * in Awake and hooks them to handlers. InitView copies the effect switches from GameSetting.IsOn
 * and the lock switch from NoticProxy. The quality group only records the chosen toggle's name
 * under the CbSet PlayerPrefs key. Closing destroys this panel and then asks GameSetProxy to open
 * the newer settings panel, and Quit calls RoleManager's SDK logout.
 */
using RALSAVO;
using UnityEngine;

public class GameSetPanel : BaseDialogPanel
{
	//画质设置
	UIToggle bloom;
	UIToggle sunshaft;
	UIToggle glow;
	UIToggle finger;
	UIToggle Hairbone;
	UIToggle expression;
	UIToggle islock;
	UIToggle smooth;
	UIToggle middle;
	UIToggle low;
	UIToggle high;
	GameObject quit;
	//音量设置
	UIToggle soundTog;
	UIToggle volumeBarTog;
	UISlider soundBar;
	UISlider volumeBar;
	protected override void Awake()
	{

		// Each path must exist under this transform; if a child is missing, Find returns null and
		// the following call throws.
		smooth = transform.Find("cbgroup/smooth").GetComponent<UIToggle>();
		middle = transform.Find("cbgroup/middle").GetComponent<UIToggle>();
		low = transform.Find("cbgroup/low").GetComponent<UIToggle>();
		high = transform.Find("cbgroup/high").GetComponent<UIToggle>();
		islock = transform.Find("cblist/lock").GetComponent<UIToggle>();
		bloom = transform.Find("cblist/bloom").GetComponent<UIToggle>();
		sunshaft = transform.Find("cblist/sunshaft").GetComponent<UIToggle>();
		glow = transform.Find("cblist/glow").GetComponent<UIToggle>();
		finger = transform.Find("cblist/finger").GetComponent<UIToggle>();
		Hairbone = transform.Find("cblist/Hairbone").GetComponent<UIToggle>();
		expression = transform.Find("cblist/expression").GetComponent<UIToggle>();
		quit = transform.Find ("quit").gameObject;

        UIEventListener.Get (smooth.gameObject).onSelect = OnSelect;
		UIEventListener.Get(middle.gameObject).onSelect = OnSelect;
		UIEventListener.Get(low.gameObject).onSelect = OnSelect;
		UIEventListener.Get(high.gameObject).onSelect = OnSelect;
		UIEventListener.Get(bloom.gameObject).onClick = OnClick;
		UIEventListener.Get(sunshaft.gameObject).onClick = OnClick;
		UIEventListener.Get(glow.gameObject).onClick = OnClick;
		UIEventListener.Get(finger.gameObject).onClick = OnClick;
		UIEventListener.Get(Hairbone.gameObject).onClick = OnClick;
		UIEventListener.Get(expression.gameObject).onClick = OnClick;
		UIEventListener.Get(islock.gameObject).onClick = OnClick;
		UIEventListener.Get(transform.Find("bg/btnclose").gameObject).onClick = Close;
		UIEventListener.Get(quit).onClick = Quit;


	}

	void Close(GameObject go)
	{
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GameSet_prefabName, false);
		// The newer panel is requested only after this one has been destroyed.
		Singleton<GameSetProxy>.instance.ShowNewGameSetPanel();
	}

	public void InitView()
	{
		// Only effect switches and the lock switch take stored values here; the quality toggles
		// are left as they are.
		bloom.value = GameSetting.IsOn(GameSetting.SettingType.Setting_Bloom);
		sunshaft.value = GameSetting.IsOn(GameSetting.SettingType.Setting_Sunshafts);
		glow.value = GameSetting.IsOn(GameSetting.SettingType.Setting_Glow);
		expression.value = GameSetting.IsOn(GameSetting.SettingType.Setting_Expression);
		finger.value = GameSetting.IsOn(GameSetting.SettingType.Setting_Finger);
		Hairbone.value = GameSetting.IsOn(GameSetting.SettingType.Setting_DynamicBone);
		islock.value = Singleton<NoticProxy>.instance._LockState;

	}

	void OnSelect(GameObject go, bool state)
	{
		// Only a newly selected toggle stores its name, under the same CbSet key that
		// GameSetNewPanel.OnSelect uses for unmatched senders.
		if (state)
		{
			//画质记录，下次打开时状态
			PlayerPrefs.SetString("CbSet",go.name);
		}
	}

	void OnClick(GameObject go)
	{
         if(go == bloom.gameObject)
		{
			

		}
		else if(go == finger.gameObject)
		{

		}
		else if(go == Hairbone.gameObject)
		{

		}
		else if(go == sunshaft.gameObject)
		{


		}
		else if(go == glow.gameObject)
		{


		}
		else if(go == expression.gameObject)
		{


		}
		else if(go == islock.gameObject)
		{
			// The switch's value is stored in NoticProxy before the event fires, so the new state
			// is already in place when it fires.
			Singleton<NoticProxy>.instance._LockState=islock.value;
			Singleton<NoticProxy>.instance.RespTriggerLockEvent();
		}
		
	}

	void Start()
	{

	}
	void Quit(GameObject go)
	{
		// Logging out goes through RoleManager's SDK call, whichever object was clicked.
		SingletonMonoBehaviour<RoleManager>.instance.SDKLogout();
	}

	void Update()
	{
	}
}
