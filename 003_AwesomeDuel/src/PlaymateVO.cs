/*
 * Contact entry that falls back to public profile data when no friend record supplies a name.
 */
using UnityEngine;

public class PlaymateVO : RelationVO
{
	public int addTime;
	public PlayerPublicInfo roleInfo;
	
	public override string NickName
	{
		get
		{
			if(base.NickName != string.Empty)
			{
				return base.NickName;
			}
			if(roleInfo != null)
			{
				return roleInfo.Nick;
			}
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Here the profile gender takes precedence over the friend record's.
	/// </summary>
	public override uint gender
	{
		get
		{
			if(roleInfo != null)
			{
				return roleInfo.Gender;
			}
			return base.gender;
		}
	}
}
