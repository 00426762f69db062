namespace RALSAVO
{
    /// <summary>
    /// Message ids of the centerdata server. All servers share one ushort space (this one starts at
    /// 0xB000) because the client holds one connection; a request and its reply have ids of their own.
    /// </summary>
    public enum MSGID_CENTERDATASERVER
    {
        MSGID_CCDS_REQ_GETROLEDATA = 0xB001,
        MSGID_CDSC_RESP_GETROLEDATA = 0xB002,
        MSGID_CCDS_REQ_GETACCOUNTDATA = 0xB003,
        MSGID_CDSC_RESP_GETACCOUNTDATA = 0xB004
    }
}
