/*
 * Tracks avatar changes of the local role and hands them to the view. The event handler only saves
 * the list and sets a flag, and Update applies the change on the next frame, only while a view
 * exists. Start subscribes and then feeds in the current public info once, so the first avatar
 * appears without waiting for an event.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 我的形象UIProxy
/// </summary>
public class MyAvatarShowProxy : BaseProxy<IAvatarShowProxy>
{
	bool _avatarChanged;
	
	List<uint> newAavatar;
	
	
	// Use this for initialization
	void Start ()
	{
		WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerAvatarChangeAction,RoleAvatarChange);
		RoleAvatarChange(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo);
	}
	
	void RoleAvatarChange(PlayerPublicInfo publicInfo)
	{
		// Events for other players are ignored.
		if(publicInfo.RoleID == MyRoleId)
		{
			newAavatar = publicInfo.avatarList;
			_avatarChanged = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if(_avatarChanged)
	    {
	    	// The flag is cleared even when there is no view, so that change is dropped rather
	    	// than kept for later.
	    	_avatarChanged = false;
	    	if(view != null)
	        {
	       		view.SetAvatar(newAavatar);
	       }
	    }
	}
	
	
}
