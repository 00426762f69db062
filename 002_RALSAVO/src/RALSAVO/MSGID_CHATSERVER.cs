namespace RALSAVO
{
    /// <summary>
    /// Message ids of the chat server. All servers share one ushort space (this one starts at
    /// 0x5000) because the client holds one connection; a request and its reply have ids of their own.
    /// </summary>
    public enum MSGID_CHATSERVER
    {
        MSGID_CCHS_REQ_MULTICASTCHAT = 0x5001,
        MSGID_CHSC_RESP_MULTICASTCHAT = 0x5002,
        MSGID_CCHS_REQ_BROADCASTCHAT = 0x5003,
        MSGID_CHSC_RESP_BROADCASTCHAT = 0x5004,
        MSGID_CHSC_NOTI_CHAT = 0x5005,
        MSGID_CHSC_NOTI_BROADCASTCHAT = 0x5006,
        MSGID_CCHS_REQ_SYSTEMCOMMONMSG = 0x5007,
        MSGID_CHSC_RESP_SYSTEMCOMMONMSG = 0x5008,
        MSGID_CHSC_NOTI_SYSTEMCOMMONMSG = 0x5009,
        MSGID_CCHS_REQ_GETMSG = 0x500A,
        MSGID_CHSC_RESP_GETMSG = 0x500B,
        MSGID_CCHS_REQ_READMSG = 0x500C,
        MSGID_CHSC_RESP_READMSG = 0x500D,
        MSGID_CCHS_REQ_CENTERMULTICASTCHAT = 0x500E,
        MSGID_CHSC_RESP_CENTERMULTICASTCHAT = 0x500F,
        MSGID_CCHS_REQ_CENTERBROADCASTCHAT = 0x5010,
        MSGID_CHSC_RESP_CENTERBROADCASTCHAT = 0x5011
    }
}
