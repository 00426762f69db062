/*
 * Holds one chat message: its channel type, sender and target identity, timestamp, and a packed
 * style value. It converts to and from LitJson data. Each new instance takes the next number from
 * a static counter and the current server time. Setting style or timestamp also updates a derived
 * value, the skin id or the DateTime. RecordChatVO adds two saved fields to the same JSON round
 * trip. The remaining classes are plain holders for private-chat peers, auto-horn sends, stamina
 * records and barrage lines.
 */
using System;

using LitJson;

using RALSAVO;

public class ChatVO
{
    public bool isHistroy;
    public RALSAVO.ChatType chatType;
    /// <summary>
    /// Shared by all instances, so ids start at 1 and rise by one for each ChatVO or subclass
    /// created.
    /// </summary>
    static int totalId = 0;
    static int getChatId()
    {
        totalId++;
        return totalId;
    }
    public int VipLevel;
    public string RolePhoto;
    private int mTimestamp;
    private DateTime mTime;
    public string message;
    public ChatType type;
    public long RoleId;
    public long DestId;
    public int DestVipLevel;
    public string DestRoleName;
    public string RoleName;
    public uint hornCardItemId;
    public bool showInSystem;
    public bool showInHorn;
    public int zoneId = -1;
    public bool readed = true;
    #region style
    private int mSkinId;
    private int mStyle;
    private int mChatId;
    private bool mSerialized;
    /// <summary>
    /// Assigns through the timestamp property, not the field, so time is filled in at construction.
    /// </summary>
    public ChatVO()
    {
        timestamp = Singleton<TimeManager>.instance.GetServerSeconds();;
        mChatId = ChatVO.getChatId();
    }
    public int timestamp
    {
        get
        {
            return mTimestamp;
        }
        // Keeps mTime in step with the Unix seconds value; any assignment, including FormatJson,
        // refreshes it.
        set
        {
            this.mTimestamp = value;
            mTime = DateTimeUtils.UnixTimestampToDateTime(mTimestamp);
        }
    }
    /// <summary>
    /// 按目标所属重定义类型
    /// </summary>
    /// <value>The chat filter.</value>
    public ChatFilter chatFilter
    {
        // Checks in priority order: system, private, current map, then any speaker. A message
        // matching none of these, such as a guild message, is filtered as System.
        get
        {
            if (isSystem)
                return ChatFilter.System;
            if (isPrivate)
                return ChatFilter.Private;
            if (isCurrent)
                return ChatFilter.Current;
            if (isSpeaker)
                return ChatFilter.Horn;
            return ChatFilter.System;
        }
    }

    public DateTime time
    {
        get
        {
            return mTime;
        }
    }

    public bool Serialized
    {
        get
        {
            return mSerialized;
        }
        set
        {
            mSerialized = value;
        }
    }
    /// <summary>
    /// style = 0000 0000 0000 0000
    /// 8~15位表示聊天操作类型
    /// 低8位表示皮肤ID
    /// </summary>
    public int style
    {
        get
        {
            return mStyle;
        }
        // Decodes the packed value first, which refreshes SkinId. The decoded operation type is
        // computed but not stored.
        set
        {
            ChatOptDataType opt;
            GetChatSkinAndOptData(value, out opt, out mSkinId);
            mStyle = value;
        }
    }
    public int SkinId
    {
        get
        {
            return mSkinId;
        }
    }
    #endregion
    /// <summary>
    /// Masks the low byte for the skin and shifts the second byte down for the operation. For
    /// example, 773 (0x0305) gives skin 5 and operation 3.
    /// </summary>
    public static void GetChatSkinAndOptData(int style, out ChatOptDataType optData, out int skinId)
    {
        skinId = style & (255);  //低8位
        optData = (ChatOptDataType)((style & 65280) >> 8);      //8~15位
    }
    /// <summary>
    /// Inverse of GetChatSkinAndOptData: each part is masked to 8 bits, so operation 3 and skin 5
    /// give (3 &lt;&lt; 8) | 5 = 773. Values above 255 lose their high bits.
    /// </summary>
    public static int GetChatStyle(ChatOptDataType optData, int skinId)
    {
        int style = (((int)optData & 255) << 8) | (skinId & 255);
        return style;
    }


    public int ChatId
    {
        get
        {
            return mChatId;
        }
    }

    public bool isSelf
    {
        get
        {
            if (RoleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
                return true;
            else
                return false;
        }
    }
    public bool isCurrent
    {
        get
        {
            return chatType == RALSAVO.ChatType.SDOCHAT_CURRENT_MAP;
        }
    }
    public bool isPrivate
    {
        get
        {
            return chatType == RALSAVO.ChatType.SDOCHAT_PERSONAL_CHAT;
        }
    }

    public bool isGuild
    {
        get
        {
            return chatType == RALSAVO.ChatType.SDOCHAT_GUILD;
        }
    }

    public bool isBigSpeaker
    {
        get { return chatType == RALSAVO.ChatType.SDOCHAT_BIG_SPEAKER; }
    }

    public bool isSmallSpeaker
    {
        get { return chatType == RALSAVO.ChatType.SDOCHAT_SMALL_SPEAKER; }
    }

    public bool isLoverBigSpeaker
    {
        get { return chatType == RALSAVO.ChatType.SDOCHAT_LOVER_BIG_SPEAKER; }
    }

    public bool isLoverSmallSpeaker
    {
        get { return chatType == RALSAVO.ChatType.SDOCHAT_LOVER_SMALL_SPEAKER; }
    }

    public bool isLoverSpeaker
    {
        get { return isLoverBigSpeaker || isLoverSmallSpeaker; }
    }

    public bool isUSpeaker
    {
        get { return chatType == RALSAVO.ChatType.SDOCHAT_LEGIONNAIRE_SPEAKER; }
    }

    public bool isSpeaker
    {
        get { return isSmallSpeaker || isBigSpeaker || isUSpeaker || isLoverSpeaker; }
    }

    /// <summary>
    /// Reads the type field, not chatType, so it can disagree with the chatType-based checks above.
    /// </summary>
    public bool isSystem
    {
        get
        {
            return type == ChatType.System;
        }
    }

    /// <summary>
    /// Only style, timestamp, message, the two ids and readed are saved, all as strings. Names, VIP
    /// levels and chat types are not saved.
    /// </summary>
    public virtual JsonData GetJson()
    {
        JsonData jd = new JsonData();
        jd["style"] = style.ToString();
        jd["timestamp"] = timestamp.ToString();
        jd["message"] = message;
        jd["RoleId"] = RoleId.ToString();
        jd["DestId"] = DestId.ToString();
        jd["readed"] = readed.ToString();
        return jd;
    }

    /// <summary>
    /// Int32.Parse, Int64.Parse and bool.Parse throw on malformed text. Assigning through the style
    /// and timestamp setters recomputes SkinId and time.
    /// </summary>
    public virtual void FormatJson(JsonData json)
    {
        style = Int32.Parse(json["style"].ToString());
        timestamp = Int32.Parse(json["timestamp"].ToString());
        message = json["message"].ToString();
        RoleId = Int64.Parse(json["RoleId"].ToString());
        DestId = Int64.Parse(json["DestId"].ToString());
        readed = bool.Parse(json["readed"].ToString()); ;
    }
}


public class RecordChatVO : ChatVO
{
    public string guid = string.Empty;
    public bool recordLoading = false;
    public int recordTime = 0;
    public RecordChatVO() { }

    public override JsonData GetJson()
    {
        JsonData jd = base.GetJson();
        jd["guid"] = guid;
        // The key "reocordTime" must stay spelled the same here and in FormatJson, or saved
        // records stop loading.
        jd["reocordTime"] = recordTime.ToString();
        return jd;
    }

    public override void FormatJson(JsonData json)
    {
        base.FormatJson(json);
        guid = json["guid"].ToString();
        recordTime = Int32.Parse(json["reocordTime"].ToString());
    }
}

public class QuestionChatVO : ChatVO
{
    public string stylex;
    public object data;
    public QuestionChatVO()
    {
    }
}


public class PrivateChatRoleVO
{
    public long roleId;
    public int chatTime;
    public int unReadMessageCount;
}

public class AutoHornVO
{
    public bool isSending = false;
    public bool pause = false;
    public string message;
    public int count = 10;
    public int totalCount = 10;
    public RALSAVO.ChatType chatType = RALSAVO.ChatType.SDOCHAT_BIG_SPEAKER;
    /// <summary>
    /// Returns 1.5 for big-speaker messages and 6 for every other chat type.
    /// </summary>
    public float SendRate
    {
        get
        {
            if (this.chatType == RALSAVO.ChatType.SDOCHAT_BIG_SPEAKER)
                return (float)1.5;
            return (float)6;
        }
    }
}

public class SendStaminaRecordVO
{
    public long roleId;
    public bool got = false;
    public int Stamina = 1;
    public int time = 0;
}

public class BarrageData
{
    public long roleId;
    public string message;
    public float time;
}
