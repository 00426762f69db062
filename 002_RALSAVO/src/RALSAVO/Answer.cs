namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Answer", EnumPassthru=true)]
    public enum Answer
    {
        [global::ProtoBuf.ProtoEnum(Name=@"enmAnswer_Agree", Value=1)]
        enmAnswer_Agree = 1,
        ANSWER_AGREE = enmAnswer_Agree,
        Answer_Agree = enmAnswer_Agree,
        [global::ProtoBuf.ProtoEnum(Name=@"enmAnswer_Unknow", Value=2)]
        enmAnswer_Unknow = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"CancalAsk", Value=3)]
        CancalAsk = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"Accept", Value=4)]
        Accept = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"yes", Value=5)]
        yes = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"no", Value=6)]
        no = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"enmAnswer_Refuse", Value=7)]
        enmAnswer_Refuse = 7,
        Refuse = enmAnswer_Refuse,
        [global::ProtoBuf.ProtoEnum(Name=@"Reject", Value=8)]
        Reject = 8,
        Answer_Reject = Reject,
        [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=9)]
        OK = 9
    }
}
