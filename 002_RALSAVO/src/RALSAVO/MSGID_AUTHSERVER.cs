namespace RALSAVO
{
    /// <summary>
    /// Message ids of the auth server. All servers share one ushort space (this one starts at
    /// 0xC000) because the client holds one connection; a request and its reply have ids of their own.
    /// </summary>
    public enum MSGID_AUTHSERVER
    {
        MSGID_CAUS_REQ_GETAUTHINFO = 0xC001,
        MSGID_AUSC_RESP_GETAUTHINFO = 0xC002,
        MSGID_CAUS_REQ_PUSHAUTHINFO = 0xC003,
        MSGID_AUSC_RESP_PUSHAUTHINFO = 0xC004,
        MSGID_CAUS_REQ_GENERATELOGINSESSION = 0xC005,
        MSGID_AUSC_RESP_GENERATELOGINSESSION = 0xC006
    }
}
