/*
 * Dialog of five toggles that mirrors ChatManager.ChatFilters. OnEnable checks each toggle whose
 * filter appears in the current array. Close rebuilds the array from the checked toggles in the
 * order System, Horn, Current, Private, Guild, then closes. Filters are written back only through
 * Close.
 */
using UnityEngine;
using System;

public class ChatFilterPanel : BaseDialogPanel 
{
	
	public UIToggle Horn;
	public UIToggle Current;
	public UIToggle Private;
	public UIToggle Guild;
	public UIToggle System;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	protected override void OnEnable()
	{
		base.OnEnable();
		var temp = SingletonMonoBehaviour<ChatManager>.instance.ChatFilters;
		if(Array.IndexOf(temp, ChatFilter.System) != -1)
		{
			System.value = true;
		}
		else
		{
			System.value = false;
		}
		if(Array.IndexOf(temp, ChatFilter.Horn) != -1)
		{
			Horn.value = true;
		}
		else
		{
			Horn.value = false;
		}
		if(Array.IndexOf(temp, ChatFilter.Current) != -1)
		{
			Current.value = true;
		}
		else
		{
			Current.value = false;
		}
		if(Array.IndexOf(temp, ChatFilter.Private) != -1)
		{
			Private.value = true;
		}
		else
		{
			Private.value = false;
		}
		if(Array.IndexOf(temp, ChatFilter.Guild) != -1)
		{
			Guild.value = true;
		}
		else
		{
			Guild.value = false;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	
	public override void Close()
	{
		// global:: is needed because the field named System hides the System namespace inside this
		// class.
		var list = new global::System.Collections.Generic.List<ChatFilter>();
		if(System.value)
			list.Add(ChatFilter.System);
		if(Horn.value)
			list.Add(ChatFilter.Horn);
		if(Current.value)
			list.Add(ChatFilter.Current);
		if(Private.value)
			list.Add(ChatFilter.Private);
		if(Guild.value)
			list.Add(ChatFilter.Guild);
		SingletonMonoBehaviour<ChatManager>.instance.ChatFilters = list.ToArray();
		base.Close();
	}
	
	
	public void ExpressClick(GameObject go) {
	}
}
