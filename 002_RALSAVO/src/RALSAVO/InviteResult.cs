namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"InviteResult", EnumPassthru=true)]
    public enum InviteResult
    {
        [global::ProtoBuf.ProtoEnum(Name=@"INVITE_RESULT_PLAYER_INVITE_SUC", Value=1)]
        INVITE_RESULT_PLAYER_INVITE_SUC = 1
    }
}
