/// <summary>
/// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"QuestType", EnumPassthru=true)]
public enum QuestType
{
    [global::ProtoBuf.ProtoEnum(Name=@"MAIN", Value=1)]
    MAIN = 1
}
