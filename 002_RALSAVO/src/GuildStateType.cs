/// <summary>
/// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"GuildStateType", EnumPassthru=true)]
public enum GuildStateType
{
    [global::ProtoBuf.ProtoEnum(Name=@"Open", Value=1)]
    Open = 1
}
