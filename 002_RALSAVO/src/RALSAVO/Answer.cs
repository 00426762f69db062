namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Answer", EnumPassthru=true)]
    public enum Answer
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmAnswer_Unknow", Value=0)]
        enmAnswer_Unknow = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"enmAnswer_Agree", Value=1)]
        enmAnswer_Agree = 1,
        ANSWER_AGREE = enmAnswer_Agree,
        Answer_Agree = enmAnswer_Agree,
        Accept = enmAnswer_Agree,
        yes = enmAnswer_Agree,
        OK = enmAnswer_Agree,
        [global::ProtoBuf.ProtoEnum(Name=@"CancalAsk", Value=2)]
        CancalAsk = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"no", Value=3)]
        no = 3,
        enmAnswer_Refuse = no,
        Refuse = no,
        Reject = no,
        Answer_Reject = no
    }
}
