/*
 * Holds one activity record as a protobuf-net message. Each optional scalar sits in a nullable
 * backing field: null means the field was never set and will not be written. Its getter
 * substitutes a default, its Specified property reads or toggles presence, and its
 * ShouldSerialize/Reset pair lets the serializer and designer tools ask about and clear that
 * presence by naming convention. The three repeated fields are fixed lists that fill during
 * deserialization. Fields this contract does not know are kept in the extension object so they
 * survive a read and a later write.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace RALSAVO
{
  /// <summary>
  /// The contract name and the field numbers on the members form the wire format, so renumbering a
  /// member breaks compatibility with data already encoded.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SpecialActInfo")]
  [Serializable]
  public class SpecialActInfo : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// A null here is how absence is represented, so an absent field and a field explicitly set to
    /// the default value stay distinguishable.
    /// </summary>
    private SpecialActType? _actType;
    
    private int? _ifOpen;
    
    private int? _freeTimes;
    
    private int? _nextCDTime;
    
    private int? _TotalGet;
    
    /// <summary>
    /// Readonly and initialised at construction, so the list is never null; deserialization appends
    /// into this same instance rather than replacing it.
    /// </summary>
    private readonly List<ItemBase> _itemsToGet = new List<ItemBase>();
    
    private int? _itemsToUse;
    
    private readonly List<TimeSegment> _timeSegment = new List<TimeSegment>();
    
    private ActivityState? _State;
    
    private int? _BigType;
    
    private int? _Type;
    
    private int? _timesToBigPrize;
    
    private int? _createRoleDays;
    
    private readonly List<TotalLoginInfo> _arrtotalLogin = new List<TotalLoginInfo>();
    
    private int? _nRaffleResult;
    
    /// <summary>
    /// Starts null and is created only when the serializer or a caller asks for it with
    /// createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public SpecialActInfo() {}

    /// <summary>
    /// Enums and ints use TwosComplement, the plain varint encoding, under which negative values
    /// take the full ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SpecialActType actType
    {
      // An unset field reads as enmSpecialActType_Null, so callers must check actTypeSpecified to
      // tell "absent" from "sent as that value".
      get { return _actType ?? SpecialActType.enmSpecialActType_Null; }
      set { _actType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool actTypeSpecified
    {
      get { return this._actType != null; }
      // Acts only when the requested state differs from the current one: setting true while null
      // stores the current getter value (the default), setting false while set stores null, and
      // any other call does nothing.
      set { if (value == (this._actType== null)) this._actType = value ? this.actType : (SpecialActType?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by name to decide whether to write field 1; Reset clears the field
    /// back to absent.
    /// </summary>
    private bool ShouldSerializeactType() { return actTypeSpecified; }
    private void ResetactType() { actTypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ifOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ifOpen
    {
      // Reads as 0 when absent, which is also what an explicit zero reads as.
      get { return _ifOpen ?? default(int); }
      set { _ifOpen = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ifOpenSpecified
    {
      get { return this._ifOpen != null; }
      // Example: with _ifOpen null, ifOpenSpecified = true gives true == true, so _ifOpen becomes
      // ifOpen, that is 0, and the field is then written as an explicit 0.
      set { if (value == (this._ifOpen== null)) this._ifOpen = value ? this.ifOpen : (int?)null; }
    }
    private bool ShouldSerializeifOpen() { return ifOpenSpecified; }
    private void ResetifOpen() { ifOpenSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"freeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int freeTimes
    {
      get { return _freeTimes ?? default(int); }
      set { _freeTimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool freeTimesSpecified
    {
      get { return this._freeTimes != null; }
      set { if (value == (this._freeTimes== null)) this._freeTimes = value ? this.freeTimes : (int?)null; }
    }
    private bool ShouldSerializefreeTimes() { return freeTimesSpecified; }
    private void ResetfreeTimes() { freeTimesSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nextCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextCDTime
    {
      // Same fallback to 0 as the other int fields; presence is carried only by the Specified
      // property.
      get { return _nextCDTime ?? default(int); }
      set { _nextCDTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nextCDTimeSpecified
    {
      get { return this._nextCDTime != null; }
      // Setting true on an already-set field leaves the stored value unchanged, because true ==
      // (non-null == null) is false.
      set { if (value == (this._nextCDTime== null)) this._nextCDTime = value ? this.nextCDTime : (int?)null; }
    }
    private bool ShouldSerializenextCDTime() { return nextCDTimeSpecified; }
    private void ResetnextCDTime() { nextCDTimeSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TotalGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalGet
    {
      get { return _TotalGet ?? default(int); }
      set { _TotalGet = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TotalGetSpecified
    {
      get { return this._TotalGet != null; }
      set { if (value == (this._TotalGet== null)) this._TotalGet = value ? this.TotalGet : (int?)null; }
    }
    private bool ShouldSerializeTotalGet() { return TotalGetSpecified; }
    private void ResetTotalGet() { TotalGetSpecified = false; }

    /// <summary>
    /// A repeated field has no presence flag: an empty list writes nothing and reads back as empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"itemsToGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemBase> itemsToGet
    {
      // Get-only, so callers replace contents with Clear and Add on this instance rather than by
      // assigning a new list.
      get { return _itemsToGet; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"itemsToUse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemsToUse
    {
      get { return _itemsToUse ?? default(int); }
      set { _itemsToUse = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemsToUseSpecified
    {
      get { return this._itemsToUse != null; }
      set { if (value == (this._itemsToUse== null)) this._itemsToUse = value ? this.itemsToUse : (int?)null; }
    }
    private bool ShouldSerializeitemsToUse() { return itemsToUseSpecified; }
    private void ResetitemsToUse() { itemsToUseSpecified = false; }

    /// <summary>
    /// Each element is a TimeSegment message written under field 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"timeSegment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TimeSegment> timeSegment
    {
      get { return _timeSegment; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActivityState State
    {
      // When absent this reads as enmActivityState_Sent, while TotalLoginInfo.State falls back to
      // enmActivityState_UnReceive, so the same enum has different defaults in the two classes.
      get { return _State ?? ActivityState.enmActivityState_Sent; }
      set { _State = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StateSpecified
    {
      get { return this._State != null; }
      // Turning presence on while unset stores enmActivityState_Sent, the getter's fallback.
      set { if (value == (this._State== null)) this._State = value ? this.State : (ActivityState?)null; }
    }
    private bool ShouldSerializeState() { return StateSpecified; }
    private void ResetState() { StateSpecified = false; }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"BigType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BigType
    {
      get { return _BigType ?? default(int); }
      set { _BigType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool BigTypeSpecified
    {
      get { return this._BigType != null; }
      set { if (value == (this._BigType== null)) this._BigType = value ? this.BigType : (int?)null; }
    }
    private bool ShouldSerializeBigType() { return BigTypeSpecified; }
    private void ResetBigType() { BigTypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type
    {
      get { return _Type ?? default(int); }
      set { _Type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TypeSpecified
    {
      get { return this._Type != null; }
      set { if (value == (this._Type== null)) this._Type = value ? this.Type : (int?)null; }
    }
    private bool ShouldSerializeType() { return TypeSpecified; }
    private void ResetType() { TypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"timesToBigPrize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timesToBigPrize
    {
      get { return _timesToBigPrize ?? default(int); }
      set { _timesToBigPrize = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timesToBigPrizeSpecified
    {
      get { return this._timesToBigPrize != null; }
      set { if (value == (this._timesToBigPrize== null)) this._timesToBigPrize = value ? this.timesToBigPrize : (int?)null; }
    }
    private bool ShouldSerializetimesToBigPrize() { return timesToBigPrizeSpecified; }
    private void ResettimesToBigPrize() { timesToBigPrizeSpecified = false; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"createRoleDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int createRoleDays
    {
      get { return _createRoleDays ?? default(int); }
      set { _createRoleDays = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool createRoleDaysSpecified
    {
      get { return this._createRoleDays != null; }
      set { if (value == (this._createRoleDays== null)) this._createRoleDays = value ? this.createRoleDays : (int?)null; }
    }
    private bool ShouldSerializecreateRoleDays() { return createRoleDaysSpecified; }
    private void ResetcreateRoleDays() { createRoleDaysSpecified = false; }

    /// <summary>
    /// Field 14 repeats TotalLoginInfo messages; decoding into an object that already holds entries
    /// adds to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, Name=@"arrtotalLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TotalLoginInfo> arrtotalLogin
    {
      get { return _arrtotalLogin; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nRaffleResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRaffleResult
    {
      // Reads as 0 when the field is absent.
      get { return _nRaffleResult ?? default(int); }
      set { _nRaffleResult = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRaffleResultSpecified
    {
      get { return this._nRaffleResult != null; }
      // Clearing presence sets the field to null, so the next serialization omits field 15.
      set { if (value == (this._nRaffleResult== null)) this._nRaffleResult = value ? this.nRaffleResult : (int?)null; }
    }
    private bool ShouldSerializenRaffleResult() { return nRaffleResultSpecified; }
    private void ResetnRaffleResult() { nRaffleResultSpecified = false; }

    /// <summary>
    /// Passing the field by ref lets the library create and store the extension holder on first
    /// use; with createIfMissing false it returns the current holder, which may still be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
