/*
 * A protobuf-net message with eight optional fields, numbered 1 to 8. Each field is backed by a
 * nullable field, so "never set" stays distinct from "set to the default". The public getters
 * return a fallback when the field is unset. The matching Specified property, ShouldSerialize
 * method and Reset method let serializers detect, skip and clear unset fields. Unrecognised wire
 * fields are kept in an extension object.
 */
using System;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// The field numbers in the ProtoMember attributes identify data on the wire. Properties can be
    /// renamed freely, but renumbering breaks reading previously encoded messages.
    /// </summary>
    [Serializable, ProtoContract(Name=@"FixupApply")]
    public class FixupApply : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means absent. The getter then reports enmRoomType_Common, and the message omits field
    /// 1.
    /// </summary>
    private RALSAVO.RoomType? _roomType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RALSAVO.RoomType roomType
    {
      get { return _roomType ?? RALSAVO.RoomType.enmRoomType_Common; }
      set { _roomType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roomTypeSpecified
    {
      get { return _roomType != null; }
      set
      {
        // This acts only when the requested state differs from the current one. Setting true on an
        // unset field stores the getter's fallback: enmRoomType_Common becomes explicit and will
        // be written. Setting false on a set field clears it. Any other call leaves the value
        // untouched.
        if (value == (_roomType==null)) _roomType = value ? roomType : (RALSAVO.RoomType?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds these by the ShouldSerializeX and ResetX name pattern. Renaming the
    /// property without renaming these detaches them.
    /// </summary>
    private bool ShouldSerializeroomType() { return roomTypeSpecified; }
    private void ResetroomType() { roomTypeSpecified = false; }

    /// <summary>
    /// TwosComplement is the plain varint encoding, not zigzag. A negative value therefore costs
    /// ten bytes on the wire.
    /// </summary>
    private int? _nGamePlayFixup;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nGamePlayFixup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGamePlayFixup
    {
      get { return _nGamePlayFixup ?? default(int); }
      set { _nGamePlayFixup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGamePlayFixupSpecified
    {
      get { return _nGamePlayFixup != null; }
      set
      {
        // For example, setting nGamePlayFixupSpecified to true while unset stores 0, so the field
        // is then written as an explicit 0.
        if (value == (_nGamePlayFixup==null)) _nGamePlayFixup = value ? nGamePlayFixup : (int?)null;
      }
    }
    private bool ShouldSerializenGamePlayFixup() { return nGamePlayFixupSpecified; }
    private void ResetnGamePlayFixup() { nGamePlayFixupSpecified = false; }

    /// <summary>
    /// Same pattern as nGamePlayFixup: an unset value reads as 0 and is not serialized.
    /// </summary>
    private int? _nGameModeFixup;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nGameModeFixup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGameModeFixup
    {
      get { return _nGameModeFixup ?? default(int); }
      set { _nGameModeFixup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGameModeFixupSpecified
    {
      get { return _nGameModeFixup != null; }
      set
      {
        if (value == (_nGameModeFixup==null)) _nGameModeFixup = value ? nGameModeFixup : (int?)null;
      }
    }
    private bool ShouldSerializenGameModeFixup() { return nGameModeFixupSpecified; }
    private void ResetnGameModeFixup() { nGameModeFixupSpecified = false; }

    /// <summary>
    /// The only unsigned field. An unset value reads as 0 and cannot go negative.
    /// </summary>
    private uint? _nMinPlayerCnt;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nMinPlayerCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMinPlayerCnt
    {
      get { return _nMinPlayerCnt ?? default(uint); }
      set { _nMinPlayerCnt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMinPlayerCntSpecified
    {
      get { return _nMinPlayerCnt != null; }
      set
      {
        if (value == (_nMinPlayerCnt==null)) _nMinPlayerCnt = value ? nMinPlayerCnt : (uint?)null;
      }
    }
    private bool ShouldSerializenMinPlayerCnt() { return nMinPlayerCntSpecified; }
    private void ResetnMinPlayerCnt() { nMinPlayerCntSpecified = false; }

    /// <summary>
    /// An unset value reads as 0, the same as an explicit 0. Only nMusicIDSpecified tells them
    /// apart.
    /// </summary>
    private int? _nMusicID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nMusicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMusicID
    {
      get { return _nMusicID ?? default(int); }
      set { _nMusicID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMusicIDSpecified
    {
      get { return _nMusicID != null; }
      set
      {
        if (value == (_nMusicID==null)) _nMusicID = value ? nMusicID : (int?)null;
      }
    }
    private bool ShouldSerializenMusicID() { return nMusicIDSpecified; }
    private void ResetnMusicID() { nMusicIDSpecified = false; }

    /// <summary>
    /// This class does not check minStar and maxStar against each other. A message may carry
    /// minStar greater than maxStar.
    /// </summary>
    private int? _minStar;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"minStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int minStar
    {
      get { return _minStar ?? default(int); }
      set { _minStar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minStarSpecified
    {
      get { return _minStar != null; }
      set
      {
        if (value == (_minStar==null)) _minStar = value ? minStar : (int?)null;
      }
    }
    private bool ShouldSerializeminStar() { return minStarSpecified; }
    private void ResetminStar() { minStarSpecified = false; }

    /// <summary>
    /// Like minStar, an absent maxStar reads as 0. Check maxStarSpecified before treating 0 as a
    /// real bound.
    /// </summary>
    private int? _maxStar;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxStar
    {
      get { return _maxStar ?? default(int); }
      set { _maxStar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxStarSpecified
    {
      get { return _maxStar != null; }
      set
      {
        if (value == (_maxStar==null)) _maxStar = value ? maxStar : (int?)null;
      }
    }
    private bool ShouldSerializemaxStar() { return maxStarSpecified; }
    private void ResetmaxStar() { maxStarSpecified = false; }

    /// <summary>
    /// When unset, source reports enmSourceChannel_CreateRoom but is still not written. A receiver
    /// that reads it back also gets that fallback.
    /// </summary>
    private RALSAVO.SourceChannel? _source;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RALSAVO.SourceChannel source
    {
      get { return _source ?? RALSAVO.SourceChannel.enmSourceChannel_CreateRoom; }
      set { _source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      set
      {
        if (value == (_source==null)) _source = value ? source : (RALSAVO.SourceChannel?)null;
      }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }

    /// <summary>
    /// protobuf-net stores fields it does not recognise here, so they survive a read-then-write
    /// round trip. The object is created only when createIfMissing is true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
