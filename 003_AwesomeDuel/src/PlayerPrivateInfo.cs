/*
 * Wraps a RolePrivateInfo for Lua and for serialization. It exposes the birthday both as a Unix
 * timestamp and as a cached DateTime, derives constellation and age from it, and reads region and
 * asset balances. Each reader falls back to 0 or an empty string when no info is attached.
 */
using System;
using RALSAVO;
using SLua;

// RALSAVO.RolePrivateInfo的wrapper
[System.Serializable]
[CustomLuaClass]
public class PlayerPrivateInfo
{
    /// <summary>
    /// Holds the default DateTime until privateInfo or one of the birthday setters is assigned.
    /// </summary>
    System.DateTime mBirthDay = new System.DateTime();
    RALSAVO.RolePrivateInfo mPrivateInfo;

    public int BirthDayTick
    {
        get
        {
            if (privateInfo != null) return privateInfo.nBirthday;
            else return 0;
        }
        // Writes through only when privateInfo is set, but always recomputes mBirthDay from the
        // getter. With no privateInfo the getter returns 0, so mBirthDay becomes the conversion of
        // timestamp 0 whatever value was assigned.
        set
        {
            if (privateInfo != null) privateInfo.nBirthday = value;
            mBirthDay = DateTimeUtils.UnixTimestampToDateTime(BirthDayTick);
        }
    }
    public System.DateTime BirthDay
    {
        get
        {
            return mBirthDay;
        }
        // Goes through BirthDayTick, so mBirthDay ends up as the timestamp converted back, and
        // without privateInfo it is reset as described for BirthDayTick.
        set
        {
            mBirthDay = value;
            BirthDayTick = DateTimeUtils.DateTimeToUnixTimestamp(mBirthDay);
        }
    }

    public string constellation
    {
        get
        {
            // A zero timestamp is treated as "no birthday set".
            if (BirthDayTick == 0)
            {
                return string.Empty;
            }
            return DateTimeUtils.ToConstellation(BirthDay);
        }
    }

    public int age
    {
        get
        {
            // Uses server time rather than device time. Unlike constellation, this does not check
            // for a zero timestamp.
            return DateTimeUtils.GetAge(BirthDay, TimeManager.ServerTime);
        }
    }

    public RALSAVO.RolePrivateInfo privateInfo
    {
        get { return mPrivateInfo; }
        // Refreshes the cached DateTime from the new info. Assigning null keeps the previous
        // mBirthDay.
        set
        {
            mPrivateInfo = value;
            if (mPrivateInfo != null) mBirthDay = DateTimeUtils.UnixTimestampToDateTime(mPrivateInfo.nBirthday);
        }
    }
    // 地域信息简
    public string address
    {
        get
        {
            if (mPrivateInfo != null)
            {
                return Singleton<AddressReader>.instance.GetRegionName(mPrivateInfo.nCity);
            }
            return string.Empty;
        }
    }
    // 元宝==钻石
    public int GCoin
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nGCoin;
        }
    }
    // 铜钱==现金
    public int Money
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nMoney;
        }
    }
    // 礼券
    public int GWealth
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nGWealth;
        }
    }
    // 灵石
    public int Soul
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nSoul;
        }
    }

    // 威名
    public int Prest
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nPrest;
        }
    }
    // 成就点
    public int Achieve
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nAchieve;
        }
    }

    // 积分
    public int Score
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nScore;
        }
    }

    // 体力
    public int Stamina
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nStamina;
        }
    }
    // 经验
    public int Exp
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nExperience;
        }
    }

    // 已拥有的格子数目，默认是n个起始格
    public int SlotCount
    {
        get
        {
            if (mPrivateInfo == null) return 0;
            return mPrivateInfo.nSlotCnt;
        }
    }

    /// <summary>
    /// Maps each asset type to its balance. Types not listed, including any for Exp or SlotCount,
    /// return 0.
    /// </summary>
    public int GetAssetValue(AssetType assetType)
    {
        switch (assetType)
        {
            case AssetType.AG_MANAGED_GO:
                {
                    return GCoin;
                }
            case AssetType.AG_FREE_MONEY:
                {
                    return Money;
                }
            case AssetType.AG_MANAGED_GWEALTH:
                {
                    return GWealth;
                }
            case AssetType.AG_VITAL:
                {
                    return Stamina;
                }
            case AssetType.AG_FREE_SOUL:
                {
                    return Soul;
                }
            case AssetType.AG_FREE_PREST:
                {
                    return Prest;
                }
            case AssetType.AG_FREE_ACHIEVE:
                {
                    return Achieve;
                }
            case AssetType.AG_FREE_SCORE:
                {
                    return Score;
                }
        }
        return 0;
    }
}
