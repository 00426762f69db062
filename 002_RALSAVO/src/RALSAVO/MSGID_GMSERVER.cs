namespace RALSAVO
{
    /// <summary>
    /// Message ids of the gm server. All servers share one ushort space (this one starts at
    /// 0xD000) because the client holds one connection; a request and its reply have ids of their own.
    /// </summary>
    public enum MSGID_GMSERVER
    {
        MSGID_CGMS_REQ_SERVERCONTROL = 0xD001,
        MSGID_GMSC_RESP_SERVERCONTROL = 0xD002
    }
}
