/*
 * Picker for a guild emblem from GuildProxy.GuildMedalList, shown in a SelectList. Start fills the
 * list and the id lookup and preselects the medal whose id matches the guild's current medal. Each
 * item renders the icon at "Icon/guild/" plus the medal id. ConfirmClick passes the selected medal
 * to GuildProxy.SetPhoto and closes the panel.
 */
using System;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

public class SelectGuildEmblemPanel : BaseDialogPanel
{
	private bool dataChanged;

	public SelectList normalList;

	private GuildProxy proxy = Singleton<GuildProxy>.instance;

	private Dictionary<int, GuildMedal> allMedal = new Dictionary<int, GuildMedal>();

	public void SetSelectedAddress(string address)
	{
	}

	private void dataChange()
	{
	}

	public void ConfirmClick()
	{
		this.photoSelctedHandler();
		this.Close();
	}

	protected override void Awake()
	{
		base.Awake();
		this.normalList.OnItemRender += new Action<GameObject, object>(this.listRenderHandler);
	}

	private void photoSelctedAndCloseHandler()
	{
		this.photoSelctedHandler();
		this.Close();
	}

	private void photoSelctedHandler()
	{
		this.proxy.SetPhoto((GuildMedal)this.normalList.SelectedData);
	}

	private void listRenderHandler(GameObject go, object data)
	{
		GuildMedal guildMedal = (GuildMedal)data;
		UITexture componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Icon");
		UISetUITexturePath.Get(componentInChildrenByName.gameObject).SetPath("Icon/guild/" + guildMedal.nMedalID.ToString(), false);
	}

	public void Start()
	{
		GuildMedal selectedData = null;
		this.allMedal.Clear();
		this.normalList.Clear();
		// allMedal.Add throws if two medals share an id.
		foreach (GuildMedal current in Singleton<GuildProxy>.instance.GuildMedalList)
		{
			this.normalList.AddItem(current);
			this.allMedal.Add(current.nMedalID, current);
			// When no medal matches, selectedData stays null and the selection is set to null.
			if ((long)Singleton<GuildProxy>.instance.myGuildInfo.guildMedal == current.nMedalID)
			{
				selectedData = current;
			}
		}
		this.normalList.SelectedData = selectedData;
	}

	private void DragWrapActionHandler()
	{
	}

	private void Update()
	{
		if (this.dataChanged)
		{
			this.dataChanged = false;
			this.dataChange();
		}
	}

	public void SetRoleInfo(GuildMedal info)
	{
		GuildMedal guildMedal;
		// Reselects by the guild's current medal id rather than by the info argument; nothing
		// changes when that id is not in allMedal.
		if (this.allMedal.TryGetValue((int)Singleton<GuildProxy>.instance.myGuildInfo.guildMedal, out guildMedal))
		{
			this.normalList.SelectedData = guildMedal;
		}
	}
}
