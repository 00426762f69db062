/*
 * Carries the reply to a raffle request as a protobuf-net message: an error code, the activity
 * type and subtype, five integer options, the activity's new status and the list of prizes. Scalar
 * values sit in nullable fields so presence is tracked separately from value. Each getter
 * substitutes a default when absent, and each Specified property reports or toggles presence. The
 * private ShouldSerialize and Reset methods let protobuf-net omit or clear absent fields. Tag
 * numbers differ from ACSRaffleNoti even for same-named fields such as actType and prizeList, so
 * the two messages are not interchangeable on the wire.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

namespace RALSAVO
{
  [Serializable, ProtoContract(Name=@"ACSRaffleResp")]
  public class ACSRaffleResp : IExtensible, ProtoBuf.IResp
  {
    private int? _nErrorCode;
    private ActivityType? _actType;
    private int? _actSubType;
    private int? _option1;
    private int? _option2;
    private int? _option3;
    private int? _option4;
    private int? _option5;
    private ActStatus? _actNewStatus;
    /// <summary>
    /// Created once and readonly, so prizeList never returns null and needs no setter; code fills
    /// this list in place.
    /// </summary>
    private readonly List<ItemBase> _prizeList = new List<ItemBase>();
    /// <summary>
    /// ZigZag keeps negative error codes short: -1 maps to 1 and takes one byte, where two's
    /// complement would write a 10-byte varint. Both ends must agree on this format for the value
    /// to decode correctly.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = DataFormat.ZigZag)]
    public int nErrorCode
    {
      // An absent code reads as 0, the same as an explicit 0, so nErrorCodeSpecified is the only
      // way to tell whether a code was sent.
      get { return _nErrorCode ?? default(int); }
      set { _nErrorCode = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nErrorCodeSpecified
    {
      get { return _nErrorCode != null; }
      // Changes presence only when the requested state differs from the current one. True on an
      // absent code stores 0, and false on a present code sets it to null. True on a present code
      // such as -3 leaves it at -3.
      set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method through reflection, and while it returns false tag 1 is left
    /// out of the output.
    /// </summary>
    private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
    private void ResetnErrorCode() { nErrorCodeSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"actType", DataFormat = DataFormat.TwosComplement)]
    public ActivityType actType
    {
      // Falls back to enmActivityType_None when absent, so check actTypeSpecified to tell a sent
      // None from a missing field.
      get { return _actType ?? ActivityType.enmActivityType_None; }
      set { _actType = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool actTypeSpecified
    {
      get { return _actType != null; }
      set { if (value == (_actType == null)) _actType = value ? actType : (ActivityType?)null; }
    }
    private bool ShouldSerializeactType() { return actTypeSpecified; }
    private void ResetactType() { actTypeSpecified = false; }

    [ProtoMember(3, IsRequired = false, Name=@"actSubType", DataFormat = DataFormat.TwosComplement)]
    public int actSubType
    {
      get { return _actSubType ?? default(int); }
      set { _actSubType = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool actSubTypeSpecified
    {
      get { return _actSubType != null; }
      set { if (value == (_actSubType == null)) _actSubType = value ? actSubType : (int?)null; }
    }
    private bool ShouldSerializeactSubType() { return actSubTypeSpecified; }
    private void ResetactSubType() { actSubTypeSpecified = false; }

    /// <summary>
    /// option1 to option5 carry integers whose meaning is not fixed in this class. All five read as
    /// 0 when absent and use two's complement, so a negative value costs 10 bytes on the wire.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"option1", DataFormat = DataFormat.TwosComplement)]
    public int option1
    {
      get { return _option1 ?? default(int); }
      set { _option1 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool option1Specified
    {
      get { return _option1 != null; }
      set { if (value == (_option1 == null)) _option1 = value ? option1 : (int?)null; }
    }
    private bool ShouldSerializeoption1() { return option1Specified; }
    private void Resetoption1() { option1Specified = false; }

    [ProtoMember(5, IsRequired = false, Name=@"option2", DataFormat = DataFormat.TwosComplement)]
    public int option2
    {
      get { return _option2 ?? default(int); }
      set { _option2 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool option2Specified
    {
      get { return _option2 != null; }
      set { if (value == (_option2 == null)) _option2 = value ? option2 : (int?)null; }
    }
    private bool ShouldSerializeoption2() { return option2Specified; }
    private void Resetoption2() { option2Specified = false; }

    [ProtoMember(6, IsRequired = false, Name=@"option3", DataFormat = DataFormat.TwosComplement)]
    public int option3
    {
      get { return _option3 ?? default(int); }
      set { _option3 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool option3Specified
    {
      get { return _option3 != null; }
      set { if (value == (_option3 == null)) _option3 = value ? option3 : (int?)null; }
    }
    private bool ShouldSerializeoption3() { return option3Specified; }
    private void Resetoption3() { option3Specified = false; }

    [ProtoMember(7, IsRequired = false, Name=@"option4", DataFormat = DataFormat.TwosComplement)]
    public int option4
    {
      get { return _option4 ?? default(int); }
      set { _option4 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool option4Specified
    {
      get { return _option4 != null; }
      set { if (value == (_option4 == null)) _option4 = value ? option4 : (int?)null; }
    }
    private bool ShouldSerializeoption4() { return option4Specified; }
    private void Resetoption4() { option4Specified = false; }

    [ProtoMember(8, IsRequired = false, Name=@"option5", DataFormat = DataFormat.TwosComplement)]
    public int option5
    {
      get { return _option5 ?? default(int); }
      set { _option5 = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool option5Specified
    {
      get { return _option5 != null; }
      set { if (value == (_option5 == null)) _option5 = value ? option5 : (int?)null; }
    }
    private bool ShouldSerializeoption5() { return option5Specified; }
    private void Resetoption5() { option5Specified = false; }

    [ProtoMember(9, IsRequired = false, Name=@"actNewStatus", DataFormat = DataFormat.TwosComplement)]
    public ActStatus actNewStatus
    {
      // An absent status reads as enmActPrizeStatus_NULL; check actNewStatusSpecified to know
      // whether a new status was actually sent.
      get { return _actNewStatus ?? ActStatus.enmActPrizeStatus_NULL; }
      set { _actNewStatus = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool actNewStatusSpecified
    {
      get { return _actNewStatus != null; }
      set { if (value == (_actNewStatus == null)) _actNewStatus = value ? actNewStatus : (ActStatus?)null; }
    }
    private bool ShouldSerializeactNewStatus() { return actNewStatusSpecified; }
    private void ResetactNewStatus() { actNewStatusSpecified = false; }

    /// <summary>
    /// A repeated field with no presence flag, so an empty list writes nothing. Reading appends
    /// each item to the existing list, which means deserializing into a reused object adds to any
    /// prizes already there.
    /// </summary>
    [ProtoMember(10, Name=@"prizeList", DataFormat = DataFormat.Default)]
    public List<ItemBase> prizeList
    {
      get { return _prizeList; }
    }

    /// <summary>
    /// Holds undeclared fields met while reading; it stays null until GetExtensionObject is called
    /// with createIfMissing set to true, and it is kept across reads of the same object.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
