/*
 * Channel-chooser dialog with four buttons that Awake finds under "ChangeChanel". Each click only
 * raises the matching static event, leaving the response to subscribers. SetInfo writes a name
 * into the label under the login button.
 */
using UnityEngine;
using System;

public class ChangeChanel : BaseDialogPanel {
	//推荐游戏选区，直播区，在线区,最近登录
	GameObject Recmmend;
	GameObject Live;
	GameObject Online;
	GameObject Login;

	//最近登录的服务器
	UILabel lbllastlogin;
	
	protected override void Awake ()
	{
		base.Awake();
		Recmmend = transform.Find("ChangeChanel/selectchanel").gameObject;
		Live = transform.Find("ChangeChanel/btnlive").gameObject;
		Online = transform.Find("ChangeChanel/btnonline").gameObject;
		Login = transform.Find("ChangeChanel/longin").gameObject;
		// The label lives under the same "longin" object that Awake binds as the login button, so
		// both lookups must match the hierarchy name exactly.
		lbllastlogin = transform.Find("ChangeChanel/longin/Label").GetComponent<UILabel>();

		UIEventListener.Get(Recmmend).onClick = GameRecmmend;
		UIEventListener.Get(Live).onClick = GameLive;
		UIEventListener.Get(Online).onClick = GameOnline;
		UIEventListener.Get(Login).onClick = GameLogin;
	}

	//推荐游戏区
	void GameRecmmend(GameObject go)
	{
		// Each handler raises its event only when someone is subscribed. Otherwise the click does
		// nothing.
		if(Action_GameRecmmend != null)
			Action_GameRecmmend();

	}

	//直播游戏区
	void GameLive(GameObject go)
	{
		if(Action_GameLive != null)
			Action_GameLive();
	}

	//在线游戏区
	void GameOnline(GameObject go)
	{
		if(Action_GameOnline != null)
			Action_GameOnline();
	}

	//游戏登录区
	void GameLogin(GameObject go)
	{
		if(Action_GameLogin != null)
			Action_GameLogin();
	}

	public static event Action Action_GameRecmmend;
	public static event Action Action_GameLive;
	public static event Action Action_GameOnline;
	public static event Action Action_GameLogin;

	public void SetInfo(string name)
	{
		lbllastlogin.text = name;
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
