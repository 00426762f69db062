/*
 * Holds a role's public profile for display and gameplay. Server records (public info, attributes,
 * skills, buffers, online state and avatar) are stored in fields, and properties derive values
 * from them: stats summed with enabled avatar items, photo paths, position text, and buffer
 * activity checked against server time. PlayerData fills an instance through ParsePublicInfo and
 * setAvatarList, and setAvatarList also rebuilds the avatar item id list. Subclasses for AI, dance
 * and NPC roles change the role key type and turn off cache expiry. The NPC variant keeps its own
 * avatar list loaded from table data.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RALSAVO;
[System.Serializable]
[SLua.CustomLuaClassAttribute]
public class PlayerPublicInfo
{
	/// <summary>
	/// Server time, in seconds, when this record was cached; cacheOverdue compares it with the
	/// current server time.
	/// </summary>
	public int cacheTime = 0;
    public RoleInfoType[] cacheTypes = new RoleInfoType[0];
    private RolePublicInfo mpublicInfo = null;
    public RolePublicInfo publicInfo{
    	get{
    		return mpublicInfo;
    	}
    	set{
    		mpublicInfo = value;
    	}
    }
    public RoleAttrInfo attrInfo = null;
    public RoleSkillInfo skillInfo = null;
    public RoleItemBuffer itemBuffer = null;
    
    public RoleOnlineInfo onLineInfo = null;


    protected RoleKey mKey = new RoleKey();
    public long RoleID = 0;
    
    public static int RoleCacheTime = 600;
    /// <summary>
    /// True once the record is more than RoleCacheTime (600) seconds old, unless it belongs to the
    /// local role. Example: cacheTime 1000 and server time 1700 give 700 &gt; 600, so it is
    /// overdue. The AI, dance and NPC subclasses always return false.
    /// </summary>
    public virtual bool cacheOverdue
    {
        get { 
            return Singleton<TimeManager>.instance.GetServerSeconds()-cacheTime> RoleCacheTime&&SingletonMonoBehaviour<RoleManager>.instance.RoleId!=RoleID; 
        }
    }
    /// <summary>
    /// Reads the lowest bit of nSetting: a clear bit allows flying. With no public info yet, flying
    /// is allowed.
    /// </summary>
    public bool CanFly
    {
        get
        {
            if(publicInfo==null)
            {
                return true;
            }
            return (publicInfo.nSetting & 0x01) == 0;
        }
    }
    private AvatarInfo mAvatarInfo = null;
    /// <summary>
    /// Returns a new array copied from the buffer list, so changing the array leaves the stored
    /// list unchanged. Returns an empty array when no buffer record is set.
    /// </summary>
    public ItemBuffer[] BufferList
    {
        get
        {
            if(itemBuffer==null)
            {
                return new ItemBuffer[0];
            }
            return itemBuffer.arrItemBuffer.ToArray();
        }
    }
    
    /// <summary>
    /// Linear search that returns the first buffer whose item id matches, or null when no record is
    /// set or nothing matches.
    /// </summary>
    public ItemBuffer GetItemBuffer(uint itemId)
    {
        if (itemBuffer == null)
        {
            return null;
        }
        foreach(ItemBuffer info  in itemBuffer.arrItemBuffer)
        {
            if(info.nItemID==itemId)
            {
                return info;
            }
        }
        return null;
    }

    public ItemBuffer GetItemBuffer(BufferType bufferType)
    {
        if(itemBuffer==null)
        {
            return null;
        }
        foreach (ItemBuffer info in itemBuffer.arrItemBuffer)
        {
            if (info.bufferType == bufferType)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// An item counts only if a buffer exists for it and BufferEnable says it is still active.
    /// </summary>
    public bool HasBufferNow(uint itemid)
    {
        ItemBuffer buffer = GetItemBuffer(itemid);
        if(buffer!=null)
        {
            return BufferEnable(buffer);
        }
        return false;
    }

    /// <summary>
    /// Fixed-duration buffers stay active while their end time is later than the current server
    /// second. Every other duration type counts as active no matter the time.
    /// </summary>
    public static bool BufferEnable(ItemBuffer buffer)
    {
        if(buffer.duringType==BufDuringType.BufferDurationType_Fixed)
        {
            return buffer.nEndTime > Singleton<TimeManager>.instance.GetServerSeconds();
        }
        return true;
    }

    public bool HasBufferNow(BufferType bufferType)
    {
        ItemBuffer buffer = GetItemBuffer(bufferType);
        if (buffer != null)
        {
            return BufferEnable(buffer);
        }
        return false;
    }

    /// <summary>
    /// Falls back to picture id 1 when there is no public info or head picture.
    /// </summary>
    public int photoId
    {
        get
        {
            if (publicInfo!=null&&publicInfo.stHeadPic != null)
            {
                return publicInfo.stHeadPic.nPicID;
            }
            return 1;
        }
    }
    /// <summary>
    /// Any gender other than male maps to "girl". Example: male with id 3 gives
    /// "Icon/photo/boy(3)".
    /// </summary>
    public static string GetPhotoUrl(RALSAVO.Gender g,int photoID)
    {
        string gender = g==RALSAVO.Gender.GENDER_MALE?"boy":"girl";
        return string.Format("Icon/photo/{0}({1})",gender,photoID);
    }
    /// <summary>
    /// Gender-type heads build a path from gender and photoId, and image-type heads yield an empty
    /// string. A missing head picture, or any other picture type, falls through to "Icon/photo/0".
    /// </summary>
    virtual public string PhotoUrl
    {
        get
        {
            if(publicInfo!=null&&publicInfo.stHeadPic!=null)
            {
                if(publicInfo.stHeadPic.picType==PicType.PICTYPE_GENDER)
                {
                    return GetPhotoUrl(publicInfo.gender, photoId);
                }
                else if (publicInfo.stHeadPic.picType == PicType.PICTYPE_IMG)
                {
                    return string.Empty;
                }
            }
            return "Icon/photo/0";

        }
    }

    /// <summary>
    /// Sets the level of a known skill, or appends a new entry with that id and level. Does nothing
    /// while the skill record or its list is null. The level is cast to uint.
    /// </summary>
    public void LearnSkill(int skillId,int level)
    {
        if(skillInfo!=null&&skillInfo.arrSkillInfo!=null)      
        {
            SkillInfo info = GetSkill(skillId);
            if(info!=null)
            {
                info.nLevel = (uint)level;
            }
            else
            {
                info = new SkillInfo();
                info.skillID = (GameSkillID)skillId;
                info.nLevel = (uint)level;
                skillInfo.arrSkillInfo.Add(info);
            }
        }
    }

    /// <summary>
    /// A slot index of -1 means not equipped. An unknown skill also counts as not equipped.
    /// </summary>
    public bool SkillBeEquip(int skillId)
    {
        SkillInfo info = GetSkill(skillId);
        if (info != null)
        {
            return info.nSlotIdex != -1;
        }
        return false;

    }
    public SkillInfo GetSkill(int skillId)
    {
        if (skillInfo != null && skillInfo.arrSkillInfo != null)
        {
            foreach (SkillInfo info in skillInfo.arrSkillInfo)
            {
                if ((int)info.skillID == skillId)
                {
                    return info;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Base attribute plus the matching attribute of every enabled avatar item; disabled items add
    /// nothing. Dex, Per, Cha, Fee and Man repeat this pattern for their own fields.
    /// </summary>
    public int Int
    {
        get
        {
            int dest = 0;
            if (attrInfo != null)
            {
                dest += attrInfo.nInt;
            }
            if (mAvatarInfo != null)
            {
                foreach (AvatarItem info in mAvatarInfo.arrAvatarItem)
                {
                    if (info.bEnable)
                    {
                        dest += info.stItemAttr.nInt;
                    }
                }
            }
            return dest;
        }
    }
    public int Dex
    {
        get
        {
            int dest = 0;
            if (attrInfo != null)
            {
                dest += attrInfo.nDex;
            }
            if (mAvatarInfo != null)
            {
                foreach (AvatarItem info in mAvatarInfo.arrAvatarItem)
                {
                    if (info.bEnable)
                    {
                        dest += info.stItemAttr.nDex;
                    }
                }
            }
            return dest;
        }
    }

    /// <summary>
    /// The local role always counts as online, whatever onLineInfo holds. Other roles are offline
    /// when no online record is set.
    /// </summary>
    public bool Online
    {
        get
        {

            if(RoleID==SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                return true;
            }
            if(onLineInfo==null)
            {
                return false;
            }
            return onLineInfo.onlineState == OnlineState.OnlineState_Onine;
        }
    }


    public int Per
    {
        get
        {
            int dest = 0;
            if (attrInfo != null)
            {
                dest += attrInfo.nPer;
            }
            if (mAvatarInfo != null)
            {
                foreach (AvatarItem info in mAvatarInfo.arrAvatarItem)
                {
                    if (info.bEnable)
                    {
                        dest += info.stItemAttr.nPer;
                    }
                }
            }
            return dest;
        }
    }
    public int Cha
    {
        get
        {
            int dest = 0;
            if (attrInfo != null)
            {
                dest += attrInfo.nCha;
            }
            if (mAvatarInfo != null)
            {
                foreach (AvatarItem info in mAvatarInfo.arrAvatarItem)
                {
                    if (info.bEnable)
                    {
                        dest += info.stItemAttr.nCha;
                    }
                }
            }
            return dest;
        }
    }

    public int Fee
    {
        get
        {
            int dest = 0;
            if (attrInfo != null)
            {
                dest += attrInfo.nFee;
            }
            if (mAvatarInfo != null)
            {
                foreach (AvatarItem info in mAvatarInfo.arrAvatarItem)
                {
                    if (info.bEnable)
                    {
                        dest += info.stItemAttr.nFee;
                    }
                }
            }
            return dest;
        }
    }
    public int Man
    {
        get
        {
            int dest = 0;
            if (attrInfo != null)
            {
                dest += attrInfo.nMan;
            }
            if (mAvatarInfo != null)
            {
                foreach (AvatarItem info in mAvatarInfo.arrAvatarItem)
                {
                    if (info.bEnable)
                    {
                        dest += info.stItemAttr.nMan;
                    }
                }
            }
            return dest;
        }
    }

    /// <summary>
    /// Maximum attention from the level table for the current Level, or 100 when the table has no
    /// row for that level.
    /// </summary>
    public int BasicExposure
    {
        get
        {
            LevelReader.TInfo info = Singleton<LevelReader>.instance.GetItem(Level);
            if(info!=null)
            {
                return info.MaxAttent;
            }
            return 100;
        }
    }
    
    /// <summary>
    /// Multipliers indexed by the avatar grade cast to int, so the grade must fall in 0–5.
    /// </summary>
    private static float[] ActualExposureRate = { 0.6f, 0.75f, 0.9f, 1f, 1.1f, 1.2f };
    /// <summary>
    /// Scales BasicExposure by the grade multiplier and truncates the result. Example: grade 1
    /// (0.75) with BasicExposure 100 gives 75. Returns 100 when there is no avatar info.
    /// </summary>
    public int ActualExposure
    {
        get{
            if(mAvatarInfo!=null)
            {
                return (int)(ActualExposureRate[(int)mAvatarInfo.grade]*BasicExposure);
            }
            return 100;
        }
    }

    /// <summary>
    /// Example: Int 3 gives 600.
    /// </summary>
    public int Mana
    {
        get
        {
            int dest = 0;  
            dest += Int*200;
            return dest;
        }
    }

    /// <summary>
    /// Maps a value onto 0–1 for the given level. Values up to Inside fill the first 90%, values up
    /// to OutSide use value/OutSide*0.1 + 0.9, and anything larger gives 1. Example with Inside 100
    /// and OutSide 200: 50 gives 0.45, 150 gives 0.975 and 250 gives 1. Returns 0 when the level
    /// has no row.
    /// </summary>
    public static float GetProgressForValue(int value,int roleLevel = 1)
    {
        LevelReader.TInfo info = Singleton<LevelReader>.instance.GetItem(roleLevel);
        if (info != null)
        {
            if (value <= info.Inside)
            {
                return (float)value / info.Inside * 0.9f;
            }
            else if (value <= info.OutSide)
            {
                return (float)value / info.OutSide * 0.1f + 0.9f;
            }
            return 1.0f;
        }
        return 0;
    }

    
    /// <summary>
    /// Each call rewrites and returns the same mKey instance, so a caller that keeps the reference
    /// sees later changes, including the type written by subclass overrides.
    /// </summary>
    virtual public RoleKey roleKey
    {
        get
        {
			mKey.roleId = RoleID;
			mKey.type = RoleType.Role;
			return mKey;
        }
    }
    public string RoleIdString
    {
        get{
            return RoleID.ToString();
        }
    }
    [SerializeField]
    private int mGender = (int)GenderPolicy.FEMALE;
    public uint Gender
    {    
        get{
            return (uint)mGender;
        } 
        set{
            mGender = (int)value ;
        }
    }
    public int Level
    {
        get{
            if(publicInfo!=null)
            {
                return publicInfo.nLevel;
            }
            return 1;
        }
    }
    /// <summary>
    /// Example: level 5 gives "Lv.5"; a level of zero or less gives an empty string.
    /// </summary>
    public string LevelString
    {
        get{
            if(Level<=0)
            {
                return string.Empty;
            }
            return "Lv."+Level.ToString();
        }
    }
    public string Nick = "ralsavo";
    /// <summary>
    /// 玩家修改清空时使用该字段恢复玩家昵称
    /// </summary>
    public string OldNick = string.Empty;
    /// <summary>
    /// Example: VIP level 3 gives "VIP3"; level 0 gives an empty string.
    /// </summary>
    public string VIPString
    {
        get
        {
			int level = VipLevel;
			if (level == 0) 
			{
				return string.Empty;
			}
			return "VIP"+level;
      	}
    }
    /// <summary>
    /// Missing public info and the invalid VIP value both read as level 0.
    /// </summary>
    public int VipLevel
    {
        get
        {
            if (publicInfo == null)
            {
                return 0;
            }
            if (publicInfo.vipLevel == VIPLevel.VIP_Level_Invalid)
            {
                return 0;
            }
            return (int)publicInfo.vipLevel;
        }
    }
    

    /// <summary>
    /// For the local role, builds "channel/room" from the waiting room manager, leaving out the
    /// room part when no room is set. Other roles show the offline string when they have no online
    /// record or are offline. Otherwise the text is the channel name when the channel is valid,
    /// plus "/" and the room text when the room id is non-negative. A valid room with an invalid
    /// channel therefore starts with "/".
    /// </summary>
    public string RolePositionStr{
        get
        {

            string pos = string.Empty;
            
            if (RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                pos += SingletonMonoBehaviour<WaitingRoomManager>.instance.ChannelName;
                if(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo!=null)
                {
                    pos += "/" +Singleton<StringTableReader>.instance.GetItem("RoomPosition", WaitingRoomManager.GetRoomIdString(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nRoomId));
                }
            }
            else
            {
                if(onLineInfo==null)
                {
                    pos = Singleton<StringTableReader>.instance.GetItem("offline");

                }
                else if (onLineInfo.onlineState == OnlineState.OnlineState_Offine)
                {
                    pos = Singleton<StringTableReader>.instance.GetItem("offline");

                }
                else
                {
                    if(onLineInfo.nChannelID != (uint)CHANNEL_ID.CHANNEL_INVALID)
                    {
                        pos += onLineInfo.szChannelName;
                    }
                    if(onLineInfo.nRoomID>=0)
                    {
                        pos += "/" + Singleton<StringTableReader>.instance.GetItem("RoomPosition", WaitingRoomManager.GetRoomIdString(onLineInfo.nRoomID));

                    }
                }

            }

            return pos;
        }
    }
    /// <summary>
    /// Item ids of the current avatar items, rebuilt on every assignment to AvatrInfo.
    /// </summary>
    private List<UInt32> mAvatarList = new List<uint>();
    public AvatarInfo AvatrInfo
    {
        get
        {
            return mAvatarInfo;
        }
        // Clears the id list first, so assigning null or an avatar with no item list leaves it
        // empty.
        set
        {
            mAvatarList.Clear();
            mAvatarInfo = value;
            if(mAvatarInfo!=null&&mAvatarInfo.arrAvatarItem!=null)
            {
                foreach(AvatarItem item in mAvatarInfo.arrAvatarItem)
                {
                    mAvatarList.Add((uint)item.nItemID);
                }
            }
        }
    }
    /// <summary>
    /// Maps the item id to the instance id of the first matching avatar item, with 0 when none
    /// matches. It then reports whether that instance is enabled.
    /// </summary>
    public bool AvatarEnable(uint itemid)
    {
        ulong id = GetAvatarInstanveId(itemid);
        return AvatarEnable(id);
    }
    public bool AvatarEnable(ulong instanceId)
    {
        if (mAvatarInfo == null || mAvatarInfo.arrAvatarItem == null)
        {
            return false;
        }
        foreach (AvatarItem item in mAvatarInfo.arrAvatarItem)
        {
            if (item.nItemInsID == instanceId)
            {
                return item.bEnable;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns 0 when there is no avatar data or no item with this id.
    /// </summary>
    public ulong GetAvatarInstanveId(uint itemId)
    {
        if (mAvatarInfo == null || mAvatarInfo.arrAvatarItem == null)
        {
            return 0;
        }
        foreach (AvatarItem item in mAvatarInfo.arrAvatarItem)
        {
            if (item.nItemID==itemId)
            {
                return item.nItemInsID;
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns the live list, not a copy; the NPC subclass returns its own table-driven list
    /// instead.
    /// </summary>
    virtual public List<uint> avatarList
    {
        get{
            return mAvatarList;
        }
    }
    
}
/// <summary>
/// Fixed role ids for dancer, test-dance and boss roles.
/// </summary>
public class NPCId
{
	public static long dancerBoy1 = 1;
	public static long dancerBoy2 = 2;
	public static long dancerBoy3 = 3;
	public static long dancerGirl1 = 4;
	public static long dancerGirl2 = 5;
	public static long dancerGirl3 = 6;
	public static long testDance1 = 7;
	public static long testDance2 = 8;
	public static long testDance3 = 9;

    public static long boss1 = 100;
}
public class AIPlayerPublicInfo:PlayerPublicInfo
{
    public override RoleKey roleKey
    {
        get
        {
			mKey.roleId = RoleID;
			mKey.type = RoleType.AINpc;
			return mKey;
        }
    }
    /// <summary>
    /// Builds the path from the head picture without null checks, so it expects publicInfo and its
    /// stHeadPic to be set.
    /// </summary>
    public override string PhotoUrl
    {
        get
        {
			return RoleManager.HeadPhotoUrl(publicInfo.gender,(uint)publicInfo.stHeadPic.nPicID,publicInfo.stHeadPic.picType);

        }
    }
    public override bool cacheOverdue
    {
        get { return false; }
    }
    
}


public class DancePlayerPublicInfo:PlayerPublicInfo
{
    public override RoleKey roleKey
    {
        get
        {
            mKey.roleId = RoleID;
            mKey.type = RoleType.DanceRole;
            return mKey;
        }
    }
    public override bool cacheOverdue
    {
        get { return false; }
    }
    
}

public class NPCPlayerPlayerPublicInfo:PlayerPublicInfo
{
    /// <summary>
    /// Creates the public info up front so ParseForNpcData can write nLevel into it.
    /// </summary>
    public NPCPlayerPlayerPublicInfo()
    {
        publicInfo = new RolePublicInfo();

    }
    private List<uint> mAvatar = new List<uint>();
    public override bool cacheOverdue
    {
        get { return false; }
    }
    
    public override RoleKey roleKey
    {
        get
        {
           mKey.roleId = RoleID;
           mKey.type = RoleType.Npc;
           return mKey;
        }
    }
    public override List<uint> avatarList
    {
        get 
        {
            return mAvatar;
        }
    }
    /// <summary>
    /// Copies the table row's avatars, gender, name, level and id into this NPC, and replaces any
    /// avatar ids from an earlier call.
    /// </summary>
    public void ParseForNpcData(NPCReader.TInfo info)
    {
        mAvatar.Clear();
        mAvatar.AddRange(info.avatars);
        Gender = info.gender;
        Nick = info.name;
        publicInfo.nLevel = info.level;
        RoleID = info.key.id;
    }
}
[System.Serializable]
[SLua.CustomLuaClassAttribute]
public class PlayerData
{
    public PlayerPrivateInfo privateInfo = new PlayerPrivateInfo();
    public PlayerPublicInfo publicInfo = new PlayerPublicInfo();

    /// <summary>
    /// Keeps the server record itself and copies its birthday into BirthDayTick. dest must be
    /// non-null.
    /// </summary>
    public static void ParsePrivateInfo(RolePrivateInfo source ,ref PlayerPrivateInfo dest)
    {
        dest.privateInfo = source;
        dest.BirthDayTick = source.nBirthday;
        dest.privateInfo.nExperience = source.nExperience;

    }
    /// <summary>
    /// Stores the server record and copies its id, gender and name. Nick and OldNick both start as
    /// the server name. dest must be non-null.
    /// </summary>
    public static void ParsePublicInfo(RolePublicInfo source, ref PlayerPublicInfo dest)
    {
        dest.publicInfo = source;
        dest.RoleID = source.nRoleID;
        dest.Gender = (uint)source.gender;
        dest.publicInfo.nLevel = source.nLevel;
        dest.Nick = source.szRoleName;
        dest.OldNick = source.szRoleName;
    }
	public void setPublicInfo(RolePublicInfo info)
	{
		PlayerData.ParsePublicInfo(info, ref publicInfo);
	}
	public void setPrivateInfo(RolePrivateInfo info)
	{
		PlayerData.ParsePrivateInfo(info,ref privateInfo);

	}
    /// <summary>
    /// Goes through the AvatrInfo setter so the avatar id list is rebuilt.
    /// </summary>
    public void setAvatarList(AvatarInfo info)
    {
        publicInfo.AvatrInfo = info;

    }
}
