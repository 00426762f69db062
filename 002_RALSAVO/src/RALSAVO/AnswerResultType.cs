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
        AnswerResultType_Agree = ART_ACCEPT,
        ANSWER_AGREE = ART_ACCEPT,
        ANSWER_RESULT_TYPE_YES = ART_ACCEPT,
        [global::ProtoBuf.ProtoEnum(Name=@"ART_REFUSE", Value=2)]
        ART_REFUSE = 2,
        ANSWER_REJECT = ART_REFUSE,
        ANSWER_RESULT_TYPE_NO = ART_REFUSE
    }
}
