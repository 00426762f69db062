namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlayerGameState", EnumPassthru=true)]
    public enum PlayerGameState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmPlayerGameState_None", Value=0)]
        enmPlayerGameState_None = 0
    }
}
