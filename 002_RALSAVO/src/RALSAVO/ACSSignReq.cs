/*
 * Describes a request with three optional values, nType, nDay and nUseCard, as protobuf-net fields
 * 1, 2 and 3. Each is held nullable so that unset differs from 0. Each reads as 0 when unset and
 * is written only when its ShouldSerialize method finds it set.
 */
namespace RALSAVO {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACSSignReq")]
  public class ACSSignReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
    private int? _nType;
    private uint? _nDay;
    private int? _nUseCard;
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType {
      get { return _nType ?? default(int); }
      set { _nType = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTypeSpecified {
      get { return _nType != null; }
      set { if (value == (_nType == null)) _nType = value ? this.nType : (int?)null; }
    }
    private bool ShouldSerializenType() { return nTypeSpecified; }
    private void ResetnType() { nTypeSpecified = false; }

    /// <summary>
    /// nDay is unsigned, so two's complement here just writes a plain varint: values 0 to 127 take
    /// one byte, and no value goes negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDay {
      get { return _nDay ?? default(uint); }
      set { _nDay = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDaySpecified {
      get { return _nDay != null; }
      // Setting true on an unset day stores 0 and makes it present, and false clears it. A call
      // matching the current state does nothing.
      set { if (value == (_nDay == null)) _nDay = value ? this.nDay : (uint?)null; }
    }
    private bool ShouldSerializenDay() { return nDaySpecified; }
    private void ResetnDay() { nDaySpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nUseCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nUseCard {
      get { return _nUseCard ?? default(int); }
      set { _nUseCard = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nUseCardSpecified {
      get { return _nUseCard != null; }
      set { if (value == (_nUseCard == null)) _nUseCard = value ? this.nUseCard : (int?)null; }
    }
    private bool ShouldSerializenUseCard() { return nUseCardSpecified; }
    /// <summary>
    /// Clears nUseCard so that it is no longer written.
    /// </summary>
    private void ResetnUseCard() { nUseCardSpecified = false; }
  }
}
