namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MailType", EnumPassthru=true)]
    public enum MailType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmMailType_Syetem", Value=1)]
        enmMailType_Syetem = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"MailType_System", Value=2)]
        MailType_System = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"MailType_Guild", Value=3)]
        MailType_Guild = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"MAIL_BOX", Value=4)]
        MAIL_BOX = 4
    }
}
