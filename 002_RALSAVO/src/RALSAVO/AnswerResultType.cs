namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AnswerResultType", EnumPassthru=true)]
    public enum AnswerResultType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmAnswerResultType_None", Value=0)]
        enmAnswerResultType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"ART_ACCEPT", Value=1)]
        ART_ACCEPT = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ART_REFUSE", Value=2)]
        ART_REFUSE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"AnswerResultType_Agree", Value=3)]
        AnswerResultType_Agree = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ANSWER_AGREE", Value=4)]
        ANSWER_AGREE = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"ANSWER_REJECT", Value=5)]
        ANSWER_REJECT = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"ANSWER_RESULT_TYPE_YES", Value=6)]
        ANSWER_RESULT_TYPE_YES = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"ANSWER_RESULT_TYPE_NO", Value=7)]
        ANSWER_RESULT_TYPE_NO = 7
    }
}
