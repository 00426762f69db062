/*
 * A protobuf-net request that answers a pending friend addition, carrying the adder's ID at tag 1
 * and an AnswerResultType value at tag 2, each optional, with presence tracked in a nullable
 * field.
 */
using System;
using System.ComponentModel;

namespace RALSAVO
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAnswerAddFriendReq")]
  public class RLSAnswerAddFriendReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    public RLSAnswerAddFriendReq() {}
    
    private long? _adderID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"adderID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long adderID
    {
      get { return _adderID ?? default(long); }
      set { _adderID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool adderIDSpecified
    {
      get { return _adderID != null; }
      set { if (value == (_adderID == null)) _adderID = value ? this.adderID : (long?)null; }
    }
    private bool ShouldSerializeadderID() { return adderIDSpecified; }
    private void ResetadderID() { adderIDSpecified = false; }
    
    private AnswerResultType? _answerAddFriend;
    /// <summary>
    /// The enum is written as its underlying integer in plain varint form, so renumbering
    /// AnswerResultType members changes what peers receive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"answerAddFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AnswerResultType answerAddFriend
    {
      // An absent answer reads as enmAnswerResultType_None, which cannot be told apart from an
      // explicit None except through answerAddFriendSpecified.
      get { return _answerAddFriend ?? AnswerResultType.enmAnswerResultType_None; }
      set { _answerAddFriend = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool answerAddFriendSpecified
    {
      get { return _answerAddFriend != null; }
      // Setting true while the answer is absent stores None and marks it present, so None is then
      // sent on the wire.
      set { if (value == (_answerAddFriend == null)) _answerAddFriend = value ? this.answerAddFriend : (AnswerResultType?)null; }
    }
    private bool ShouldSerializeanswerAddFriend() { return answerAddFriendSpecified; }
    private void ResetanswerAddFriend() { answerAddFriendSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
