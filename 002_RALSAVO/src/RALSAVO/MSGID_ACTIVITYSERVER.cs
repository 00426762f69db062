namespace RALSAVO
{
    /// <summary>
    /// Message ids of the activity server. All servers share one ushort space (this one starts at
    /// 0x8000) because the client holds one connection; a request and its reply have ids of their own.
    /// </summary>
    public enum MSGID_ACTIVITYSERVER
    {
        MSGID_CACS_REQ_ACTACTION = 0x8001,
        MSGID_ACSC_RESP_ACTACTION = 0x8002,
        MSGID_CACS_REQ_ACTDATA = 0x8003,
        MSGID_ACSC_RESP_ACTDATA = 0x8004,
        MSGID_ACSC_NOTI_ACTDATA = 0x8005,
        MSGID_ACSC_NOTI_ACTFOROTHERSERVER = 0x8006,
        MSGID_ACSC_NOTI_ACTINFO = 0x8007,
        MSGID_CACS_REQ_ACTITEM = 0x8008,
        MSGID_ACSC_RESP_ACTITEM = 0x8009,
        MSGID_CACS_REQ_ACTRECORD = 0x800A,
        MSGID_ACSC_RESP_ACTRECORD = 0x800B,
        MSGID_ACSC_NOTI_ACTRECORD = 0x800C,
        MSGID_CACS_REQ_ACTION = 0x800D,
        MSGID_ACSC_RESP_ACTION = 0x800E,
        MSGID_ACSC_NOTI_ACTION = 0x800F,
        MSGID_CACS_REQ_BINDINVITECODE = 0x8010,
        MSGID_ACSC_RESP_BINDINVITECODE = 0x8011,
        MSGID_CACS_REQ_CDKEY = 0x8012,
        MSGID_ACSC_RESP_CDKEY = 0x8013,
        MSGID_CACS_REQ_GENERATEINVITECODE = 0x8014,
        MSGID_ACSC_RESP_GENERATEINVITECODE = 0x8015,
        MSGID_CACS_REQ_GETACTINFO = 0x8016,
        MSGID_ACSC_RESP_GETACTINFO = 0x8017,
        MSGID_CACS_REQ_GETACTIVEVALUE = 0x8018,
        MSGID_ACSC_RESP_GETACTIVEVALUE = 0x8019,
        MSGID_CACS_REQ_GETACTIVITYINFO = 0x801A,
        MSGID_ACSC_RESP_GETACTIVITYINFO = 0x801B,
        MSGID_ACSC_NOTI_GETACTIVITYINFO = 0x801C,
        MSGID_CACS_REQ_GETCONSUMERANKACT = 0x801D,
        MSGID_ACSC_RESP_GETCONSUMERANKACT = 0x801E,
        MSGID_CACS_REQ_GETGUILDACTINFO = 0x801F,
        MSGID_ACSC_RESP_GETGUILDACTINFO = 0x8020,
        MSGID_CACS_REQ_GETMYINVITELIST = 0x8021,
        MSGID_ACSC_RESP_GETMYINVITELIST = 0x8022,
        MSGID_CACS_REQ_GETPOINTONLINEACT = 0x8023,
        MSGID_ACSC_RESP_GETPOINTONLINEACT = 0x8024,
        MSGID_CACS_REQ_GETPRIZE = 0x8025,
        MSGID_ACSC_RESP_GETPRIZE = 0x8026,
        MSGID_CACS_REQ_GETSIGNINFO = 0x8027,
        MSGID_ACSC_RESP_GETSIGNINFO = 0x8028,
        MSGID_CACS_REQ_GETSPECIALACTINFO = 0x8029,
        MSGID_ACSC_RESP_GETSPECIALACTINFO = 0x802A,
        MSGID_ACSC_NOTI_GETSPECIALACTINFO = 0x802B,
        MSGID_CACS_REQ_RAFFLE = 0x802C,
        MSGID_ACSC_RESP_RAFFLE = 0x802D,
        MSGID_ACSC_NOTI_RAFFLE = 0x802E,
        MSGID_ACSC_NOTI_REGETACT = 0x802F,
        MSGID_CACS_REQ_RECVPRIZE = 0x8030,
        MSGID_ACSC_RESP_RECVPRIZE = 0x8031,
        MSGID_CACS_REQ_SIGN = 0x8032,
        MSGID_ACSC_RESP_SIGN = 0x8033,
        MSGID_CACS_REQ_SPECIALACTION = 0x8034,
        MSGID_ACSC_RESP_SPECIALACTION = 0x8035,
        /// <summary>Spelling the proxies use for ACSActDataNoti.</summary>
        ACSNOTIFY_ACTDATA = MSGID_ACSC_NOTI_ACTDATA,
        /// <summary>Spelling the proxies use for ACSActInfoNoti.</summary>
        ACSNOTIFY_ACTINFO = MSGID_ACSC_NOTI_ACTINFO,
        /// <summary>Spelling the proxies use for ACSActionNoti.</summary>
        ACSNOTIFY_ACTION = MSGID_ACSC_NOTI_ACTION,
        /// <summary>Spelling the proxies use for ACSRaffleNoti.</summary>
        ACSNOTIFY_RAFFLE = MSGID_ACSC_NOTI_RAFFLE,
        /// <summary>Spelling the proxies use for ACSGetActInfoResp.</summary>
        ACSREQ_GETACTINFO = MSGID_ACSC_RESP_GETACTINFO,
        /// <summary>Spelling the proxies use for ACSRaffleResp.</summary>
        ACSREQ_RAFFLE = MSGID_ACSC_RESP_RAFFLE,
        /// <summary>Spelling the proxies use for ACSRecvPrizeResp.</summary>
        ACSREQ_RECVPRIZE = MSGID_ACSC_RESP_RECVPRIZE,
        /// <summary>Spelling the proxies use for ACSActionResp.</summary>
        ACS_RESP_ACTION = MSGID_ACSC_RESP_ACTION,
        /// <summary>Spelling the proxies use for ACSGetActivityInfoNoti.</summary>
        MSGID_ACTIVITYSERVER_NOTI_GET_ACTIVITYINFOLIST = MSGID_ACSC_NOTI_GETACTIVITYINFO
    }
}
