/*
 * Holds the data for a wedding CG session. The bride and groom are found in playerInfos by role id
 * and cached once found, while guests are recomputed on each access as every other player entry,
 * compared by object reference.
 */
using System.Collections.Generic;
using RALSAVO;
using Pathfinding;


public class WeddingCgGameInfo : BaseGameInfo
{
    public bool isPlayBack;
    public BarrageData[] Barrages;
    public List<WeddingItemReader.TInfo> weddingItems = new List<WeddingItemReader.TInfo>();
    public long GroomRoleId;
    public long BrideRoleId;

    private PlayerPublicInfo mBirde = null;
    private PlayerPublicInfo mGroom = null;
    public int weddingTime;
    public WeddingCgGameInfo()
        : base()
    {
        //默认情况下
        roomType = RoomType.RT_NoMatch;
        // The server time is captured when the object is constructed, not when the wedding starts.
        weddingTime = Singleton<TimeManager>.instance.GetServerSeconds();
    }
    /// <summary>
    /// playerInfos must be non-null. The loop has no break, so with duplicate role ids the last
    /// match wins. An unmatched id leaves the cache null, and the search runs again on each access.
    /// </summary>
    public PlayerPublicInfo bride
    {
        get
        {
            if (mBirde == null && playerInfos.Length > 0)
            {
                foreach (PlayerPublicInfo info in playerInfos)
                {
                    if (info.RoleID == this.BrideRoleId)
                    {
                        mBirde = info;
                    }
                }
            }
            return mBirde;
        }
    }


    /// <summary>
    /// Builds a new array on each call. Because entries are compared by reference, a separate
    /// object with the bride's role id still counts as a guest.
    /// </summary>
    public PlayerPublicInfo[] guests
    {
        get
        {
            List<PlayerPublicInfo> infos = new List<PlayerPublicInfo>();
            if (playerInfos.Length > 0)
            {
                foreach (PlayerPublicInfo info in playerInfos)
                {
                    if ((object)info != (object)this.bride && (object)info != (object)this.groom)
                    {
                        infos.Add(info);
                    }
                }
            }
            return infos.ToArray();
        }
    }
    public PlayerPublicInfo groom
    {
        get
        {
            if (mGroom == null && playerInfos.Length > 0)
            {
                foreach (PlayerPublicInfo info in playerInfos)
                {
                    if (info.RoleID == this.GroomRoleId)
                    {
                        mGroom = info;
                    }
                }
            }
            return mGroom;
        }
    }
}
