namespace RALSAVO
{
    /// <summary>
    /// Message ids of the tunnel server. All servers share one ushort space (this one starts at
    /// 0x4000) because the client holds one connection; a request and its reply have ids of their own.
    /// </summary>
    public enum MSGID_TUNNELSERVER
    {
        MSGID_TUSC_NOTI_CLOSEUIN = 0x4001
    }
}
