namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DanceGrade", EnumPassthru=true)]
    public enum DanceGrade
    {
        [global::ProtoBuf.ProtoEnum(Name=@"DG_APerfect", Value=1)]
        DG_APerfect = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"DG_BGood", Value=2)]
        DG_BGood = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"DG_COrdinary", Value=3)]
        DG_COrdinary = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"DG_DBad", Value=4)]
        DG_DBad = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"DG_EWorse", Value=5)]
        DG_EWorse = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"DG_SPerfect", Value=6)]
        DG_SPerfect = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"enmDanceGrade_E", Value=7)]
        enmDanceGrade_E = 7
    }
}
