/*
 * Builds a zone-selection dialog from child objects that Awake finds by path: a server list with
 * one fixed entry, a role list, a zone list, a last-login panel and a recommend button. Awake
 * caches each scroll view and its "item" template, and later methods clone that template into the
 * view's "Grid" with NGUITools.AddChild. Zone and role clones are named after a zone id. The click
 * handlers read that id back from the clicked button's parent name and pass it out through static
 * events, so subscribers decide what choosing a zone does. SetGameList and SetRoleList only fill
 * an empty grid.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ChanelList : BaseDialogPanel
{

	//常量:服务器，角色，最近登录
	GameObject serverlist;
	GameObject rolelist;
	GameObject gamelist;

	/// <summary>
	/// Holds the last-login label, the "btnlast" button and the new/hot state sprite.
	/// </summary>
	GameObject lastpanel;

	//预制件
	GameObject serverlistitem;
	/// <summary>
	/// Template objects under each scroll view. Clones are switched on with SetActive(true), so
	/// they start in whatever state the template has.
	/// </summary>
	GameObject rolelistitem;
	GameObject gamelistitem;

	//滚动视图
	UIScrollView scrserverlist;
	UIScrollView scrrolelist;
	UIScrollView scrgamelist;

	//最近登录的服务器
	UILabel lbllastlogin;

	//服务器推荐按钮

	GameObject btnrecommend;
	GameObject btnlastlogin;

	UISprite LastSpr;

	protected override void Awake ()
	{
		base.Awake();
		
		serverlist = transform.Find("ChanelList/serverlist").gameObject;
		rolelist = transform.Find("ChanelList/rolelist").gameObject;
		gamelist =transform.Find("ChanelList/gamelist").gameObject;
		lastpanel = transform.Find("ChanelList/lastpanel").gameObject;
		
		//服务器滚动面板
		scrserverlist = serverlist.transform.Find("Scroll View").GetComponent<UIScrollView> ();
		// Later methods clone this template, so it must be found before any list is built.
		serverlistitem = scrserverlist.transform.Find ("item").gameObject;
		//角色滚动面板
		scrrolelist = rolelist.transform.Find("Scroll View").GetComponent<UIScrollView>();
		rolelistitem = scrrolelist.transform.Find ("item").gameObject;
		//具体区组滚动面板
		scrgamelist = gamelist.transform.Find("Scroll View").GetComponent<UIScrollView>();
		gamelistitem = scrgamelist.transform.Find ("item").gameObject;

		lbllastlogin = lastpanel.transform.Find("lastchanel").GetComponent<UILabel>();
		btnlastlogin = lastpanel.transform.Find ("btnlast").gameObject;

		btnrecommend = transform.Find("ChanelList/btnrecommend").gameObject;

		LastSpr = lastpanel.transform.Find ("Sprite").GetComponent<UISprite> ();

		UIEventListener.Get(btnlastlogin.gameObject).onClick = LastOnClick;
		UIEventListener.Get(btnrecommend.gameObject).onClick = SvrRecmmendOnClick;
		// Runs last because it needs the scroll view and template cached above.
		SetServerList();
	}

	/// <summary>
	/// The events are static, so subscribers attach to the class rather than to one panel, and any
	/// open instance raises them.
	/// </summary>
	public static event Action Action_SvrRecmmend;
	public static event Action Action_SvrRoleInfo;
	public static event Action<uint> Chanel_SelectZone;//区组选择接口
	public static event Action<uint> Action_SelectZone;//按钮

	
	/// <summary>
	/// 上次登录
	/// </summary>
	/// <param name="go">Go.</param>
	void LastOnClick(GameObject go)
	{
		if(Action_SelectZone!= null)
		{
			// The zone comes from ZoneManager rather than from the label text. If no last zone is
			// found, no event fires, but the panel still closes.
			Zone lastzone = Singleton<ZoneManager>.instance.GetLastZone(0);
			if(lastzone!=null)
			{
				Action_SelectZone(lastzone.id);
			}

		}
		Close();
	}

	/// <summary>
	/// 游戏区组
	/// </summary>
	void GameListOnClick(GameObject go)
	{


		// The clicked object is "btnlist", and its parent is the clone that SetServerList named by
		// index. With the single entry the value passed is 0. Convert.ToUInt32 throws a
		// FormatException on a non-numeric name.
		if (Chanel_SelectZone != null)
			Chanel_SelectZone(Convert.ToUInt32(go.transform.parent.name));



	}

	//角色信息界面
	void RoleInfoOnClick(GameObject go)
	{
		if(Action_SvrRoleInfo != null)
			Action_SvrRoleInfo();

	}

	void GameInfoOnClick(GameObject go)
	{
		// Both zone items (named zone.id) and role items (named role.zoneId) route here. For
		// example, a clone named "12" raises Action_SelectZone(12) and then closes the panel.
		Action_SelectZone(Convert.ToUInt32(go.transform.parent.name));


		Close();

	}
	public override void Close ()
	{
		base.Close();
	}

	//服务器推荐界面
	void SvrRecmmendOnClick(GameObject go)
	{
	}

	//动态设置区组滚动面板得到的角色数据，并排列
	public void SetInfo(List<ZoneRole> info)
	{
		SetRoleList(info);
	}

	public void SetLastInfo(string lastname,int state)
	{
		lbllastlogin.text = lastname;
		// A state of 1 shows the "new" sprite, and any other value shows "hot".
		LastSpr.spriteName = state == 1?"new":"hot";
	}

	//生成所有的服务器，为按钮绑定事件
	private void SetServerList()
	{
		//大区服务器
		int zonepartdisplaycount = scrserverlist.transform.Find("Grid").childCount;
		//大区服务器数量
		int zonepartcount = 1;

		for(int i = 0,realcount= zonepartdisplaycount; i < realcount; i++)
		{
			GameObject temp = scrserverlist.transform.Find("Grid").GetChild(0).gameObject;
			Destroy(temp);
			
		}
		
		// zonepartcount is fixed at 1, so exactly one entry is made. It is named "0" and carries a
		// fixed label.
		for(int i = 0, realcount = zonepartcount; i < realcount; i++)
		{
			GameObject temp = NGUITools.AddChild(scrserverlist.transform.Find("Grid").gameObject,serverlistitem);
			
			temp.SetActive(true);
			temp.name = i.ToString();
			
			UILabel lbllabel = temp.transform.Find("btnlist/Label").GetComponent<UILabel>();
			lbllabel.text = "所有大区";
			// The click is bound on the "btnlist" child, which is why GameListOnClick reads the
			// parent's name.
			UIEventListener.Get(temp.transform.Find("btnlist").gameObject).onClick = GameListOnClick;
		}
	}

	//动态生成所有的区组
	public void SetGameList(List<Zone> ZoneList)
	{
		int zonedisplaycount = scrgamelist.transform.Find("Grid").childCount;
		// Once zones have been added, later calls keep the existing list even if ZoneList has
		// changed.
		if(zonedisplaycount > 0)
			return;
		foreach(var zone in ZoneList)
		{
			GameObject temp = NGUITools.AddChild(scrgamelist.transform.Find("Grid").gameObject,gamelistitem);
			
			temp.SetActive(true);
			
			// GameInfoOnClick parses this name back into the zone id.
			temp.name = zone.id.ToString();
			
			
			UILabel lbllabel = temp.transform.Find("Label").GetComponent<UILabel>();
			UISprite Spr = temp.transform.Find("Sprite").GetComponent<UISprite>();
			Spr.spriteName = zone.state == 1? "new":"hot";
			lbllabel.text = zone.showName;
			UIEventListener.Get(temp.transform.Find("btnlist").gameObject).onClick = GameInfoOnClick;
		}
	}

	/// <summary>
	/// Uses the same guard as SetGameList: the role grid is built only while it has no children.
	/// </summary>
	void SetRoleList(List<ZoneRole> info)
	{
		int roledisplaycount = scrrolelist.transform.Find("Grid").childCount;
		
		if(roledisplaycount > 0)
			return;
		
		//刷新请求后
		
			
			foreach(var role in info)
			{
			GameObject temp = NGUITools.AddChild(scrrolelist.transform.Find("Grid").gameObject,rolelistitem);
			temp.SetActive(true);
			
			UILabel lblname = temp.transform.Find("name").GetComponent<UILabel>();
			UILabel lbllv = temp.transform.Find("lv").GetComponent<UILabel>();
			UILabel lblvip = temp.transform.Find("vip").GetComponent<UILabel>();
			UILabel lblchanel = temp.transform.Find("chanel").GetComponent<UILabel>();

			UITexture icon =temp.transform.Find("icon").GetComponent<UITexture>();

			// The head-photo path is built from the role's sex and head icon id, then loaded into
			// the icon texture.
			string headpath = RoleManager.HeadPhotoUrl((RALSAVO.Gender)role.sex, (uint)role.headIcon, RALSAVO.PicType.HeadIcon);
			NGUIUtil.SetUITexturePath(icon,headpath);
			
			// The clone is named by zone id, not role id, so a click selects the role's zone.
			temp.name = role.zoneId.ToString();
			lblname.text= role.nick;
			lbllv.text = "LV"+ role.level;
			lblvip.text = "V" + role.vipLevel;
			Zone curzone = Singleton<ZoneManager>.instance.GetZone((uint)role.zoneId);
			// If ZoneManager has no such zone, the channel label keeps the template's text.
			if(curzone != null)
			{
				lblchanel.text = curzone.showName;
			}
			// The "btn" child shares GameInfoOnClick with the zone list, so choosing a role enters
			// its zone and closes the panel.
			UIEventListener.Get(temp.transform.Find("btn").gameObject).onClick = GameInfoOnClick;
			}
			
	}
}
