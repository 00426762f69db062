namespace RALSAVO
{
    /// <summary>
    /// Message ids of the rank server. All servers share one ushort space (this one starts at
    /// 0x7000) because the client holds one connection; a request and its reply have ids of their own.
    /// </summary>
    public enum MSGID_RANKSERVER
    {
        MSGID_CRAS_REQ_GETALLRANK = 0x7001,
        MSGID_RASC_RESP_GETALLRANK = 0x7002,
        MSGID_CRAS_REQ_GETRANK = 0x7003,
        MSGID_RASC_RESP_GETRANK = 0x7004
    }
}
