/*
 * Holds the client's view of one room: its settings, its host, and its members as RoleRoomDetail
 * entries split into a players list and an observers list, which the lookups search and
 * AddRoomDetail and RemoveRoomDetail maintain. The chosen song is stored as three parts (nMusicId,
 * dif, playType), and nSongId splits or rebuilds an id through SongInfo. WeddingRoomInfo adds
 * groom and bride role ids, finds those roles among the players, and maps any role to a localized
 * title. RoleRoomDetail wraps one member's server records, and setDetailInfo refreshes its
 * position, game state and general info from a single RoleRoomDetailInfo.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RALSAVO;
public class RoomInfo
    {
        public int nRoomIndex;
        public int nRoomId;
        public int nMusicId;
        public int nSceneID;
        public string nRoomName;
        public string password;
        public int waitingRoomSceneId;
        public RoomType roomType;
        public uint createTime;
        public int timeLimit;
        public int nServerID;
        public int nChannelID;
        public long nOwnerID;
        public int roomState;
		public GamePlayMode mode = GamePlayMode.Normal;
        public PlayType playType = PlayType.OSUpiapia;
		
		/// <summary>
		/// A nonzero value is split into playType, dif and nMusicId. Zero clears only nMusicId and
		/// leaves playType and dif as they were. The getter returns 0 while nMusicId is 0, and
		/// otherwise rebuilds the id from the three parts, so a later nDifficulty change alters
		/// what it returns.
		/// </summary>
		public int nSongId
        {
            set
            {
                if(value != 0)
                {
                    playType = SongInfo.GetPlayTypeBySongId(value);
                    dif = SongInfo.GetSongDifficultyBySongId(value);
                    nMusicId = SongInfo.GetMusicIdBySongId(value);
                }
                else
                {
                    nMusicId = 0;
                }
            }
            get
            {
                if(nMusicId == 0) return 0;
                return SongInfo.GetSongId(nMusicId, dif, playType);
            }
        }
        /// <summary>
        /// Backing field shared by nSongId and nDifficulty; both read and write it.
        /// </summary>
        SongDifficulty dif = SongDifficulty.Easy;
        public SongDifficulty nDifficulty
        {
            set
            {
                dif = value;
            }
            get
            {
                return dif;
            }
        }
		
        public uint nMaxPlayerCount;
        public uint nCurPlayerCount;
        public uint nFemaleCount;
        public long nHostID;
        /// <summary>
        /// In standalone mode every client counts as host. Otherwise this compares nHostID with the
        /// local role id.
        /// </summary>
        public bool isHost
        {
            get
            {
                if (Const.standAlone)
                {
                    return true;
                }
                return nHostID == SingletonMonoBehaviour<RoleManager>.instance.RoleId;
            }
        }
		
		public List<RoleRoomDetail> nRoomPlayers = new List<RoleRoomDetail>();
        public List<RoleRoomDetail> nRoomObservers = new List<RoleRoomDetail>();

        /// <summary>
        /// Returns null when the local role is in neither list.
        /// </summary>
        public RoleRoomDetail MyRoleRoomDetail
        {
            get
            {
                return GetRoleRoomDetailByRoleId(SingletonMonoBehaviour<RoleManager>.instance.RoleId);
            }
        }

        public bool HasTeam
        {
            get { return mode == GamePlayMode.Team || mode == GamePlayMode.PK; }	
        }

        /// <summary>
        /// Linear scan by player.RoleID that returns the first match, or null when there is none.
        /// </summary>
        public RoleRoomDetail GetRoleRoomDetailInRoom(long roleId)
        {
            foreach (RoleRoomDetail detail in nRoomPlayers)
            {
                if (detail.player.RoleID == roleId)
                {
                    return detail;
                }
            }
            return null;
        }

        public RoleRoomDetail GetRoleRoomDetailInObserver(long roleId)
        {
            foreach (RoleRoomDetail detail in nRoomObservers)
            {
                if (detail.player.RoleID == roleId)
                {
                    return detail;
                }
            }
            return null;
        }

        /// <summary>
        /// Players are searched before observers, so a role listed in both lists resolves to its
        /// player entry.
        /// </summary>
        public RoleRoomDetail GetRoleRoomDetailByRoleId(long roleId)
        {
            RoleRoomDetail detail = GetRoleRoomDetailInRoom(roleId);
            if (detail == null)
            {
                detail = GetRoleRoomDetailInObserver(roleId);
            }
            return detail;
        }

        /// <summary>
        /// Checks both lists, so a detail is removed from whichever list holds it. List.Remove
        /// drops only the first equal item.
        /// </summary>
        public void RemoveRoomDetail(RoleRoomDetail detail)
        {
            if (nRoomPlayers.Contains(detail))
            {
                nRoomPlayers.Remove(detail);
            }
            if (nRoomObservers.Contains(detail))
            {
                nRoomObservers.Remove(detail);
            }
        }

        /// <summary>
        /// The list is picked by generalInfo.gameMeans. Any value other than gamer or observer adds
        /// nothing, and a detail already in the target list is not added again.
        /// </summary>
        public void AddRoomDetail(RoleRoomDetail detail)
        {
            List<RoleRoomDetail> list = null;
            if (detail.generalInfo.gameMeans == GameMeans.BGM_GM_GAMER)
            {
                list = nRoomPlayers;
            }
            else if (detail.generalInfo.gameMeans == GameMeans.BGM_GM_OBSERVER)
            {
                list = nRoomObservers;
            }
            if (list != null && !list.Contains(detail))
            {
                list.Add(detail);
            }
        }
    }

public class WeddingRoomInfo : RoomInfo
{
    public int weddingId;
    public long groomRoleId;
    public long brideRoleId;

    public int Luxury;
    public List<uint> weddingItems = new List<uint>();
    public bool afterMovie;


    /// <summary>
    /// Matches on generalInfo.nRoleID among players only, unlike the base lookups, which use
    /// player.RoleID; returns null when the groom is not a player.
    /// </summary>
    public RoleRoomDetail Groom
    {
        get
        {
            foreach (RoleRoomDetail detail in nRoomPlayers)
            {
                if (detail.generalInfo.nRoleID == groomRoleId)
                {
                    return detail;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The index counts only players who are neither groom nor bride. For players [groom, A, bride,
    /// B], GetGuest(0) returns A, GetGuest(1) returns B, and GetGuest(2) returns null.
    /// </summary>
    public RoleRoomDetail GetGuest(int index)
    {
        int realIndex = 0;
        foreach (RoleRoomDetail i in nRoomPlayers)
        {
            if (i.generalInfo.nRoleID != groomRoleId && i.generalInfo.nRoleID != brideRoleId)
            {
                if (realIndex == index)
                    return i;
                ++realIndex;
            }
        }
        return null;
    }
    public string groomRoleName
    {
        get
        {
            // When the groom is not in the role cache, the localized "Groom" label is returned in
            // place of a nickname.
            PlayerPublicInfo info = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(groomRoleId);
            if (info != null)
            {
                return info.Nick;
            }
            return Singleton<StringTableReader>.instance.GetItem("Groom");
        }
    }

    public string brideRoleName
    {
        get
        {
            PlayerPublicInfo info = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(brideRoleId);
            if (info != null)
            {
                return info.Nick;
            }
            return Singleton<StringTableReader>.instance.GetItem("Bride");
        }
    }

    public RoleRoomDetail Bride
    {
        get
        {
            foreach (RoleRoomDetail detail in nRoomPlayers)
            {
                if (detail.generalInfo.nRoleID == brideRoleId)
                {
                    return detail;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Groom and bride are checked first by id. Any other role not found among the players is
    /// titled "Guest". A male player is titled "Groomsman", and every other gender is titled
    /// "Bridesmaid".
    /// </summary>
    public string GetRolePostName(long roleId)
    {
        if (roleId == groomRoleId)
        {
            return Singleton<StringTableReader>.instance.GetItem("Groom");
        }
        else if (roleId == brideRoleId)
        {
            return Singleton<StringTableReader>.instance.GetItem("Bride");
        }
        RoleRoomDetail detail = GetRoleRoomDetailInRoom(roleId);
        if (detail == null)
        {
            return Singleton<StringTableReader>.instance.GetItem("Guest");
        }
        if (detail.player.Gender == GenderPolicy.MALE)
        {
            return Singleton<StringTableReader>.instance.GetItem("Groomsman");
        }
        return Singleton<StringTableReader>.instance.GetItem("Bridesmaid");
    }

}



[Serializable]
public class RoleRoomDetail
{
    public PlayerGameState playerGameState;

    public RALSAVO.RoleRoomGeneralInfo generalInfo = new RoleRoomGeneralInfo();  
    public PlayerPublicInfo player = new PlayerPublicInfo();
    public RoleLoverInfo loverInfo;
    public RoleGuildInfo guildInfo;
    public RoleRoomDetailInfo detailInfo;
    public Vector3 lastPosition = new Vector3(0,0,0);
    /// <summary>
    /// Starts true and becomes false once EnterRoom runs; nothing here sets it back to true.
    /// </summary>
    private bool mNewEnter = true;
    public bool NewEnter
    {
        get
        {
            return mNewEnter;
        }
    }

    public bool isHost
    {
        get 
        { 
            // Guards against generalInfo being null, which can happen after setDetailInfo copies
            // in a null stRoleRoomGeneralInfo.
            if(generalInfo!=null && generalInfo.bIsHost) 
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The first three values of arr32Params are divided by 1000 to give position units; for
    /// example, 1500 becomes 1.5. With fewer than three values, lastPosition keeps its previous
    /// value. generalInfo is replaced here, so isHost and the room lookups that read it reflect the
    /// new record.
    /// </summary>
    public void setDetailInfo(RoleRoomDetailInfo dinfo) 
    {
        if (dinfo.arr32Params != null && dinfo.arr32Params.Count >= 3)
        {
            lastPosition.x = dinfo.arr32Params[0] / 1000.0f;
            lastPosition.y = dinfo.arr32Params[1] / 1000.0f;
            lastPosition.z = dinfo.arr32Params[2] / 1000.0f;
        }
        detailInfo = dinfo;
        playerGameState = dinfo.playerGameState;
        generalInfo = dinfo.stRoleRoomGeneralInfo;
    }

    public void EnterRoom()
    {
        mNewEnter = false;
    }
}
