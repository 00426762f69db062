/*
 * Answer outcomes numbered 0 to 7 under two naming sets: values 1 to 4 use QUESTION_RESULT_ names,
 * and 5 to 7 are emRight, emNotDecideRight and emWrong. The zero member is the default of any
 * unset field of this type.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"QuestionResult", EnumPassthru=true)]
    public enum QuestionResult
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmQuestionResult_None", Value=0)]
        enmQuestionResult_None = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"QUESTION_RESULT_SUC", Value=1)]
        QUESTION_RESULT_SUC = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"QUESTION_RESULT_ANSWERED", Value=2)]
        QUESTION_RESULT_ANSWERED = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"QUESTION_RESULT_FAIL", Value=3)]
        QUESTION_RESULT_FAIL = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"QUESTION_RESULT_EXPIRED", Value=4)]
        QUESTION_RESULT_EXPIRED = 4,
        /// <summary>
        /// emRight (5) and QUESTION_RESULT_SUC (1) are different numbers, so code that tests one
        /// does not match the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"emRight", Value=5)]
        emRight = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"emNotDecideRight", Value=6)]
        emNotDecideRight = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"emWrong", Value=7)]
        emWrong = 7
    }
}
