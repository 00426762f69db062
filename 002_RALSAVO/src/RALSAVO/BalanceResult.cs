/*
 * Holds one protobuf-net message made of 31 optional scalar fields, one nested ItemGained message
 * and two repeated integer lists, each bound to a fixed field tag from 1 to 34. Every scalar lives
 * in a nullable backing field. Null means absent, the public property reads an absent field as
 * zero (or enmDanceGrade_E for the enum), and any assignment through the property marks the field
 * present. For each scalar, the Specified flag, the ShouldSerialize hook and the Reset method all
 * read or clear that same backing field, so presence is decided in one place. Encoded fields that
 * the contract does not declare are kept in an extension object, so decoding and re-encoding does
 * not drop them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO {
  /// <summary>
  /// The contract name and the tag numbers in the ProtoMember attributes define the wire shape.
  /// Tags, not member names, identify fields in the encoded bytes. Changing or reusing a tag breaks
  /// data that was already written, while renaming a property does not.
  /// </summary>
  [Serializable, ProtoContract(Name="BalanceResult")]
  public class BalanceResult : IExtensible {
    /// <summary>
    /// This is the only 64-bit scalar in the message. Like each nullable backing field here, null
    /// means the field was never set or has been reset, which is different from holding zero.
    /// </summary>
    private long? _nRoleID;

    private int? _nPlaceID;

    private int? _nPerfect;

    private int? _nGreat;

    private int? _nGood;

    private int? _nMiss;

    private int? _nScore;

    private int? _nRealScore;

    private int? _nRank;

    private int? _nTeamRank;

    private int? _nMaxComb;

    private int? _nKeyPerfect;

    private int? _nKeyGreat;

    private int? _nKeyGood;

    private int? _nKeyMiss;

    private int? _nCPerfect;

    private int? _nMaxCPerfect;

    private int? _nKeyCount;

    private int? _nRoundCount;

    private int? _nAccuracy;

    /// <summary>
    /// Nullable enum backing field; null means absent. The getter then reports enmDanceGrade_E, so
    /// an unset grade and an explicitly stored enmDanceGrade_E read the same, and only
    /// danceGradeSpecified tells them apart.
    /// </summary>
    private DanceGrade? _danceGrade;

    private int? _nGCoinGained;

    private int? _nExpGained;

    private int? _nSkillGained;

    /// <summary>
    /// Reference-typed nested message with no Specified flag of its own; its presence is simply
    /// whether this field is null.
    /// </summary>
    private ItemGained _stBonusItem;

    private int? _nBaseGCoin;

    private int? _nBaseExp;

    private int? _nExtraGCoin;

    private int? _nExtraExp;

    private int? _nVIPGCoin;

    private int? _nVIPExp;

    /// <summary>
    /// Created once per instance and never replaced, so the list is never null. The contract
    /// reaches it through the getter-only property, and decoding adds to this same instance.
    /// </summary>
    private readonly List<int> _arrBonusGCoin = new List<int>();

    private readonly List<int> _arrBonusExp = new List<int>();

    private int? _nResultScore;

    /// <summary>
    /// Storage for encoded fields whose tags this contract does not declare. It stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Delegates to Extensible.GetExtensionObject. Through the ref, that call creates and stores an
    /// extension object on this instance when createIfMissing is true, and otherwise returns the
    /// current one, which may be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tag 1 is encoded as a plain varint of the 64-bit two's complement value. For example, 300
    /// takes two bytes, while any negative value such as -1 takes ten bytes because the sign bits
    /// fill every seven-bit group.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="nRoleID", DataFormat=DataFormat.TwosComplement)]
    public long nRoleID {
      get {
        // The nullable is tested before its value is read, so an absent field reads as 0 without
        // throwing.
        long? nRoleID = this._nRoleID;
        return (nRoleID != null) ? nRoleID.GetValueOrDefault() : 0;
      }
      set {
        // Every assignment wraps the value, so writing 0 still makes the field present and it will
        // be encoded. Only the Specified setter or ResetnRoleID makes it absent again.
        this._nRoleID = new long?(value);
      }
    }

    /// <summary>
    /// Presence flag for tag 1, hidden from XML output and from property grids. Reading it is just
    /// a null test of the backing field.
    /// </summary>
    [XmlIgnore, Browsable(false)]
    public bool nRoleIDSpecified {
      get {
        {
          long? nRoleID = this._nRoleID;
          return nRoleID != null;
        }
      }
      set {
              long? nRoleID = null;
        // The flag is true only when the request would change presence: asking for true while the
        // field is null, or for false while it holds a value. Example: with _nRoleID holding 42,
        // assigning true compares true with false, so nothing changes and 42 is kept. Assigning
        // false compares false with false, so the field becomes null.
        bool flag = value == (this._nRoleID == null);
        if (flag) {
          // When presence is turned on, the current getter result is stored, which is 0 for a null
          // field. Marking a field present without giving it a value therefore encodes it as zero.
          // Turning presence off stores the null held in the local.
          this._nRoleID = (value ? new long?(this.nRoleID) : nRoleID);
        }
      }
    }

    /// <summary>
    /// Serialization hook following the ShouldSerialize naming pattern. The field is written only
    /// while its backing value is non-null, so a field that was never set adds no bytes.
    /// </summary>
    private bool ShouldSerializenRoleID() {
      return this.nRoleIDSpecified;
    }

    /// <summary>
    /// Clears presence through the Specified setter, which sets the backing field to null.
    /// Afterwards the getter reads 0 and ShouldSerializenRoleID returns false.
    /// </summary>
    private void ResetnRoleID() {
      this.nRoleIDSpecified = false;
    }

    /// <summary>
    /// Tags 2 to 24 follow the same per-field pattern as tag 1 but hold 32-bit ints. A negative
    /// 32-bit value is still sign-extended to 64 bits on the wire, so it also costs ten bytes.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="nPlaceID", DataFormat=DataFormat.TwosComplement)]
    public int nPlaceID {
      get {
        int? nPlaceID = this._nPlaceID;
        return (nPlaceID != null) ? nPlaceID.GetValueOrDefault() : 0;
      }
      set {
        // Assigning 0 here is not the same as leaving the field alone. The backing value becomes
        // 0, nPlaceIDSpecified turns true, and tag 2 is emitted with a zero payload.
        this._nPlaceID = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nPlaceIDSpecified {
      get {
        {
          int? nPlaceID = this._nPlaceID;
          return nPlaceID != null;
        }
      }
      set {
              int? nPlaceID = null;
        // Same presence-change test as for tag 1. Setting nPlaceIDSpecified to true on a field
        // already holding 5 keeps the 5 rather than overwriting it with 0.
        bool flag = value == (this._nPlaceID == null);
        if (flag) {
          this._nPlaceID = (value ? new int?(this.nPlaceID) : nPlaceID);
        }
      }
    }

    private bool ShouldSerializenPlaceID() {
      return this.nPlaceIDSpecified;
    }

    private void ResetnPlaceID() {
      this.nPlaceIDSpecified = false;
    }

    /// <summary>
    /// Tag 3. Reading nPerfect cannot distinguish "decoded as 0" from "not in the message", so
    /// callers that care about the difference must check nPerfectSpecified.
    /// </summary>
    [ProtoMember(3, IsRequired=false, Name="nPerfect", DataFormat=DataFormat.TwosComplement)]
    public int nPerfect {
      get {
        int? nPerfect = this._nPerfect;
        return (nPerfect != null) ? nPerfect.GetValueOrDefault() : 0;
      }
      set {
        this._nPerfect = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nPerfectSpecified {
      get {
        {
          int? nPerfect = this._nPerfect;
          return nPerfect != null;
        }
      }
      set {
              int? nPerfect = null;
        bool flag = value == (this._nPerfect == null);
        if (flag) {
          // Example: with _nPerfect null, assigning true stores new int?(0). Assigning false
          // afterwards stores null again, returning the field to the state of a fresh instance.
          this._nPerfect = (value ? new int?(this.nPerfect) : nPerfect);
        }
      }
    }

    private bool ShouldSerializenPerfect() {
      return this.nPerfectSpecified;
    }

    /// <summary>
    /// Calling this and assigning false to nPerfectSpecified have the same effect, and neither
    /// touches any other field.
    /// </summary>
    private void ResetnPerfect() {
      this.nPerfectSpecified = false;
    }

    [ProtoMember(4, IsRequired=false, Name="nGreat", DataFormat=DataFormat.TwosComplement)]
    public int nGreat {
      get {
        int? nGreat = this._nGreat;
        return (nGreat != null) ? nGreat.GetValueOrDefault() : 0;
      }
      set {
        this._nGreat = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nGreatSpecified {
      get {
        {
          int? nGreat = this._nGreat;
          return nGreat != null;
        }
      }
      set {
              int? nGreat = null;
        bool flag = value == (this._nGreat == null);
        if (flag) {
          this._nGreat = (value ? new int?(this.nGreat) : nGreat);
        }
      }
    }

    private bool ShouldSerializenGreat() {
      return this.nGreatSpecified;
    }

    private void ResetnGreat() {
      this.nGreatSpecified = false;
    }

    [ProtoMember(5, IsRequired=false, Name="nGood", DataFormat=DataFormat.TwosComplement)]
    public int nGood {
      get {
        int? nGood = this._nGood;
        return (nGood != null) ? nGood.GetValueOrDefault() : 0;
      }
      set {
        this._nGood = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nGoodSpecified {
      get {
        {
          int? nGood = this._nGood;
          return nGood != null;
        }
      }
      set {
              int? nGood = null;
        bool flag = value == (this._nGood == null);
        if (flag) {
          this._nGood = (value ? new int?(this.nGood) : nGood);
        }
      }
    }

    private bool ShouldSerializenGood() {
      return this.nGoodSpecified;
    }

    private void ResetnGood() {
      this.nGoodSpecified = false;
    }

    [ProtoMember(6, IsRequired=false, Name="nMiss", DataFormat=DataFormat.TwosComplement)]
    public int nMiss {
      get {
        int? nMiss = this._nMiss;
        return (nMiss != null) ? nMiss.GetValueOrDefault() : 0;
      }
      set {
        this._nMiss = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nMissSpecified {
      get {
        {
          int? nMiss = this._nMiss;
          return nMiss != null;
        }
      }
      set {
              int? nMiss = null;
        bool flag = value == (this._nMiss == null);
        if (flag) {
          this._nMiss = (value ? new int?(this.nMiss) : nMiss);
        }
      }
    }

    private bool ShouldSerializenMiss() {
      return this.nMissSpecified;
    }

    private void ResetnMiss() {
      this.nMissSpecified = false;
    }

    /// <summary>
    /// Tags 7 and 8 are separate fields with separate presence. Nothing here links nScore to
    /// nRealScore or keeps them consistent, so each must be assigned on its own.
    /// </summary>
    [ProtoMember(7, IsRequired=false, Name="nScore", DataFormat=DataFormat.TwosComplement)]
    public int nScore {
      get {
        int? nScore = this._nScore;
        return (nScore != null) ? nScore.GetValueOrDefault() : 0;
      }
      set {
        this._nScore = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nScoreSpecified {
      get {
        {
          int? nScore = this._nScore;
          return nScore != null;
        }
      }
      set {
              int? nScore = null;
        bool flag = value == (this._nScore == null);
        if (flag) {
          this._nScore = (value ? new int?(this.nScore) : nScore);
        }
      }
    }

    private bool ShouldSerializenScore() {
      return this.nScoreSpecified;
    }

    private void ResetnScore() {
      this.nScoreSpecified = false;
    }

    [ProtoMember(8, IsRequired=false, Name="nRealScore", DataFormat=DataFormat.TwosComplement)]
    public int nRealScore {
      get {
        int? nRealScore = this._nRealScore;
        return (nRealScore != null) ? nRealScore.GetValueOrDefault() : 0;
      }
      set {
        this._nRealScore = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nRealScoreSpecified {
      get {
        {
          int? nRealScore = this._nRealScore;
          return nRealScore != null;
        }
      }
      set {
              int? nRealScore = null;
        bool flag = value == (this._nRealScore == null);
        if (flag) {
          this._nRealScore = (value ? new int?(this.nRealScore) : nRealScore);
        }
      }
    }

    private bool ShouldSerializenRealScore() {
      return this.nRealScoreSpecified;
    }

    private void ResetnRealScore() {
      this.nRealScoreSpecified = false;
    }

    /// <summary>
    /// Tag 9. When a message carries this tag twice, decoding keeps the later value, as protobuf
    /// merge rules do for scalars, and the setter path marks the field present.
    /// </summary>
    [ProtoMember(9, IsRequired=false, Name="nRank", DataFormat=DataFormat.TwosComplement)]
    public int nRank {
      get {
        int? nRank = this._nRank;
        return (nRank != null) ? nRank.GetValueOrDefault() : 0;
      }
      set {
        this._nRank = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nRankSpecified {
      get {
        {
          int? nRank = this._nRank;
          return nRank != null;
        }
      }
      set {
              int? nRank = null;
        bool flag = value == (this._nRank == null);
        if (flag) {
          this._nRank = (value ? new int?(this.nRank) : nRank);
        }
      }
    }

    private bool ShouldSerializenRank() {
      return this.nRankSpecified;
    }

    private void ResetnRank() {
      this.nRankSpecified = false;
    }

    [ProtoMember(10, IsRequired=false, Name="nTeamRank", DataFormat=DataFormat.TwosComplement)]
    public int nTeamRank {
      get {
        int? nTeamRank = this._nTeamRank;
        return (nTeamRank != null) ? nTeamRank.GetValueOrDefault() : 0;
      }
      set {
        this._nTeamRank = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nTeamRankSpecified {
      get {
        {
          int? nTeamRank = this._nTeamRank;
          return nTeamRank != null;
        }
      }
      set {
              int? nTeamRank = null;
        bool flag = value == (this._nTeamRank == null);
        if (flag) {
          this._nTeamRank = (value ? new int?(this.nTeamRank) : nTeamRank);
        }
      }
    }

    private bool ShouldSerializenTeamRank() {
      return this.nTeamRankSpecified;
    }

    private void ResetnTeamRank() {
      this.nTeamRankSpecified = false;
    }

    /// <summary>
    /// Tag 11. The property accepts any int, including negatives, with no range check, so keeping
    /// values in bounds is up to callers.
    /// </summary>
    [ProtoMember(11, IsRequired=false, Name="nMaxComb", DataFormat=DataFormat.TwosComplement)]
    public int nMaxComb {
      get {
        int? nMaxComb = this._nMaxComb;
        return (nMaxComb != null) ? nMaxComb.GetValueOrDefault() : 0;
      }
      set {
        this._nMaxComb = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nMaxCombSpecified {
      get {
        {
          int? nMaxComb = this._nMaxComb;
          return nMaxComb != null;
        }
      }
      set {
              int? nMaxComb = null;
        bool flag = value == (this._nMaxComb == null);
        if (flag) {
          this._nMaxComb = (value ? new int?(this.nMaxComb) : nMaxComb);
        }
      }
    }

    private bool ShouldSerializenMaxComb() {
      return this.nMaxCombSpecified;
    }

    private void ResetnMaxComb() {
      this.nMaxCombSpecified = false;
    }

    /// <summary>
    /// Tags 12 to 15 repeat the layout of tags 3 to 6 on separate fields. Setting a field in one
    /// group never updates the matching field in the other.
    /// </summary>
    [ProtoMember(12, IsRequired=false, Name="nKeyPerfect", DataFormat=DataFormat.TwosComplement)]
    public int nKeyPerfect {
      get {
        int? nKeyPerfect = this._nKeyPerfect;
        return (nKeyPerfect != null) ? nKeyPerfect.GetValueOrDefault() : 0;
      }
      set {
        this._nKeyPerfect = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nKeyPerfectSpecified {
      get {
        {
          int? nKeyPerfect = this._nKeyPerfect;
          return nKeyPerfect != null;
        }
      }
      set {
              int? nKeyPerfect = null;
        bool flag = value == (this._nKeyPerfect == null);
        if (flag) {
          this._nKeyPerfect = (value ? new int?(this.nKeyPerfect) : nKeyPerfect);
        }
      }
    }

    private bool ShouldSerializenKeyPerfect() {
      return this.nKeyPerfectSpecified;
    }

    private void ResetnKeyPerfect() {
      this.nKeyPerfectSpecified = false;
    }

    [ProtoMember(13, IsRequired=false, Name="nKeyGreat", DataFormat=DataFormat.TwosComplement)]
    public int nKeyGreat {
      get {
        int? nKeyGreat = this._nKeyGreat;
        return (nKeyGreat != null) ? nKeyGreat.GetValueOrDefault() : 0;
      }
      set {
        this._nKeyGreat = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nKeyGreatSpecified {
      get {
        {
          int? nKeyGreat = this._nKeyGreat;
          return nKeyGreat != null;
        }
      }
      set {
              int? nKeyGreat = null;
        bool flag = value == (this._nKeyGreat == null);
        if (flag) {
          this._nKeyGreat = (value ? new int?(this.nKeyGreat) : nKeyGreat);
        }
      }
    }

    private bool ShouldSerializenKeyGreat() {
      return this.nKeyGreatSpecified;
    }

    private void ResetnKeyGreat() {
      this.nKeyGreatSpecified = false;
    }

    [ProtoMember(14, IsRequired=false, Name="nKeyGood", DataFormat=DataFormat.TwosComplement)]
    public int nKeyGood {
      get {
        int? nKeyGood = this._nKeyGood;
        return (nKeyGood != null) ? nKeyGood.GetValueOrDefault() : 0;
      }
      set {
        this._nKeyGood = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nKeyGoodSpecified {
      get {
        {
          int? nKeyGood = this._nKeyGood;
          return nKeyGood != null;
        }
      }
      set {
              int? nKeyGood = null;
        bool flag = value == (this._nKeyGood == null);
        if (flag) {
          this._nKeyGood = (value ? new int?(this.nKeyGood) : nKeyGood);
        }
      }
    }

    private bool ShouldSerializenKeyGood() {
      return this.nKeyGoodSpecified;
    }

    private void ResetnKeyGood() {
      this.nKeyGoodSpecified = false;
    }

    [ProtoMember(15, IsRequired=false, Name="nKeyMiss", DataFormat=DataFormat.TwosComplement)]
    public int nKeyMiss {
      get {
        int? nKeyMiss = this._nKeyMiss;
        return (nKeyMiss != null) ? nKeyMiss.GetValueOrDefault() : 0;
      }
      set {
        this._nKeyMiss = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nKeyMissSpecified {
      get {
        {
          int? nKeyMiss = this._nKeyMiss;
          return nKeyMiss != null;
        }
      }
      set {
              int? nKeyMiss = null;
        bool flag = value == (this._nKeyMiss == null);
        if (flag) {
          this._nKeyMiss = (value ? new int?(this.nKeyMiss) : nKeyMiss);
        }
      }
    }

    private bool ShouldSerializenKeyMiss() {
      return this.nKeyMissSpecified;
    }

    private void ResetnKeyMiss() {
      this.nKeyMissSpecified = false;
    }

    /// <summary>
    /// Tags 16 and 17 are independent fields. No code here compares nCPerfect with nMaxCPerfect or
    /// makes one bound the other.
    /// </summary>
    [ProtoMember(16, IsRequired=false, Name="nCPerfect", DataFormat=DataFormat.TwosComplement)]
    public int nCPerfect {
      get {
        int? nCPerfect = this._nCPerfect;
        return (nCPerfect != null) ? nCPerfect.GetValueOrDefault() : 0;
      }
      set {
        this._nCPerfect = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nCPerfectSpecified {
      get {
        {
          int? nCPerfect = this._nCPerfect;
          return nCPerfect != null;
        }
      }
      set {
              int? nCPerfect = null;
        bool flag = value == (this._nCPerfect == null);
        if (flag) {
          this._nCPerfect = (value ? new int?(this.nCPerfect) : nCPerfect);
        }
      }
    }

    private bool ShouldSerializenCPerfect() {
      return this.nCPerfectSpecified;
    }

    private void ResetnCPerfect() {
      this.nCPerfectSpecified = false;
    }

    [ProtoMember(17, IsRequired=false, Name="nMaxCPerfect", DataFormat=DataFormat.TwosComplement)]
    public int nMaxCPerfect {
      get {
        int? nMaxCPerfect = this._nMaxCPerfect;
        return (nMaxCPerfect != null) ? nMaxCPerfect.GetValueOrDefault() : 0;
      }
      set {
        this._nMaxCPerfect = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nMaxCPerfectSpecified {
      get {
        {
          int? nMaxCPerfect = this._nMaxCPerfect;
          return nMaxCPerfect != null;
        }
      }
      set {
              int? nMaxCPerfect = null;
        bool flag = value == (this._nMaxCPerfect == null);
        if (flag) {
          this._nMaxCPerfect = (value ? new int?(this.nMaxCPerfect) : nMaxCPerfect);
        }
      }
    }

    private bool ShouldSerializenMaxCPerfect() {
      return this.nMaxCPerfectSpecified;
    }

    private void ResetnMaxCPerfect() {
      this.nMaxCPerfectSpecified = false;
    }

    [ProtoMember(18, IsRequired=false, Name="nKeyCount", DataFormat=DataFormat.TwosComplement)]
    public int nKeyCount {
      get {
        int? nKeyCount = this._nKeyCount;
        return (nKeyCount != null) ? nKeyCount.GetValueOrDefault() : 0;
      }
      set {
        this._nKeyCount = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nKeyCountSpecified {
      get {
        {
          int? nKeyCount = this._nKeyCount;
          return nKeyCount != null;
        }
      }
      set {
              int? nKeyCount = null;
        bool flag = value == (this._nKeyCount == null);
        if (flag) {
          this._nKeyCount = (value ? new int?(this.nKeyCount) : nKeyCount);
        }
      }
    }

    private bool ShouldSerializenKeyCount() {
      return this.nKeyCountSpecified;
    }

    private void ResetnKeyCount() {
      this.nKeyCountSpecified = false;
    }

    /// <summary>
    /// Tag 19. Encoding writes fields in tag order, so a reader using another protobuf library sees
    /// nRoundCount after nKeyCount whatever order they were assigned in.
    /// </summary>
    [ProtoMember(19, IsRequired=false, Name="nRoundCount", DataFormat=DataFormat.TwosComplement)]
    public int nRoundCount {
      get {
        int? nRoundCount = this._nRoundCount;
        return (nRoundCount != null) ? nRoundCount.GetValueOrDefault() : 0;
      }
      set {
        this._nRoundCount = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nRoundCountSpecified {
      get {
        {
          int? nRoundCount = this._nRoundCount;
          return nRoundCount != null;
        }
      }
      set {
              int? nRoundCount = null;
        bool flag = value == (this._nRoundCount == null);
        if (flag) {
          this._nRoundCount = (value ? new int?(this.nRoundCount) : nRoundCount);
        }
      }
    }

    private bool ShouldSerializenRoundCount() {
      return this.nRoundCountSpecified;
    }

    private void ResetnRoundCount() {
      this.nRoundCountSpecified = false;
    }

    /// <summary>
    /// Tag 20 follows the same storage rules. A 0 assigned here is transmitted, while an unset
    /// field is omitted, and receivers then fall back to their own default.
    /// </summary>
    [ProtoMember(20, IsRequired=false, Name="nAccuracy", DataFormat=DataFormat.TwosComplement)]
    public int nAccuracy {
      get {
        int? nAccuracy = this._nAccuracy;
        return (nAccuracy != null) ? nAccuracy.GetValueOrDefault() : 0;
      }
      set {
        this._nAccuracy = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nAccuracySpecified {
      get {
        {
          int? nAccuracy = this._nAccuracy;
          return nAccuracy != null;
        }
      }
      set {
              int? nAccuracy = null;
        bool flag = value == (this._nAccuracy == null);
        if (flag) {
          this._nAccuracy = (value ? new int?(this.nAccuracy) : nAccuracy);
        }
      }
    }

    private bool ShouldSerializenAccuracy() {
      return this.nAccuracySpecified;
    }

    private void ResetnAccuracy() {
      this.nAccuracySpecified = false;
    }

    /// <summary>
    /// Enum field with tag 21, encoded as a varint of the member's numeric value. Renumbering
    /// DanceGrade members therefore changes what existing encoded data decodes to.
    /// </summary>
    [ProtoMember(21, IsRequired=false, Name="danceGrade", DataFormat=DataFormat.TwosComplement)]
    public DanceGrade danceGrade {
      get {
        DanceGrade? danceGrade = this._danceGrade;
        // An absent grade reads as enmDanceGrade_E. The Specified setter below stores this same
        // value when it turns presence on, so marking the grade present without assigning it
        // encodes enmDanceGrade_E.
        return (danceGrade != null) ? danceGrade.GetValueOrDefault() : DanceGrade.enmDanceGrade_E;
      }
      set {
        this._danceGrade = new DanceGrade?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool danceGradeSpecified {
      get {
        {
          DanceGrade? danceGrade = this._danceGrade;
          return danceGrade != null;
        }
      }
      set {
              DanceGrade? danceGrade = null;
        bool flag = value == (this._danceGrade == null);
        if (flag) {
          this._danceGrade = (value ? new DanceGrade?(this.danceGrade) : danceGrade);
        }
      }
    }

    /// <summary>
    /// Like the scalar hooks, this gates tag 21 on the nullable backing field, so a grade that was
    /// never assigned is left out of the encoding entirely.
    /// </summary>
    private bool ShouldSerializedanceGrade() {
      return this.danceGradeSpecified;
    }

    private void ResetdanceGrade() {
      this.danceGradeSpecified = false;
    }

    /// <summary>
    /// Tags 22 to 24 are stored separately from the base, extra and VIP amounts at tags 26 to 31.
    /// Nothing in this class adds those amounts into these fields, so a producer must fill both
    /// sides itself.
    /// </summary>
    [ProtoMember(22, IsRequired=false, Name="nGCoinGained", DataFormat=DataFormat.TwosComplement)]
    public int nGCoinGained {
      get {
        int? nGCoinGained = this._nGCoinGained;
        return (nGCoinGained != null) ? nGCoinGained.GetValueOrDefault() : 0;
      }
      set {
        this._nGCoinGained = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nGCoinGainedSpecified {
      get {
        {
          int? nGCoinGained = this._nGCoinGained;
          return nGCoinGained != null;
        }
      }
      set {
              int? nGCoinGained = null;
        bool flag = value == (this._nGCoinGained == null);
        if (flag) {
          this._nGCoinGained = (value ? new int?(this.nGCoinGained) : nGCoinGained);
        }
      }
    }

    private bool ShouldSerializenGCoinGained() {
      return this.nGCoinGainedSpecified;
    }

    private void ResetnGCoinGained() {
      this.nGCoinGainedSpecified = false;
    }

    [ProtoMember(23, IsRequired=false, Name="nExpGained", DataFormat=DataFormat.TwosComplement)]
    public int nExpGained {
      get {
        int? nExpGained = this._nExpGained;
        return (nExpGained != null) ? nExpGained.GetValueOrDefault() : 0;
      }
      set {
        this._nExpGained = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nExpGainedSpecified {
      get {
        {
          int? nExpGained = this._nExpGained;
          return nExpGained != null;
        }
      }
      set {
              int? nExpGained = null;
        bool flag = value == (this._nExpGained == null);
        if (flag) {
          this._nExpGained = (value ? new int?(this.nExpGained) : nExpGained);
        }
      }
    }

    private bool ShouldSerializenExpGained() {
      return this.nExpGainedSpecified;
    }

    private void ResetnExpGained() {
      this.nExpGainedSpecified = false;
    }

    [ProtoMember(24, IsRequired=false, Name="nSkillGained", DataFormat=DataFormat.TwosComplement)]
    public int nSkillGained {
      get {
        int? nSkillGained = this._nSkillGained;
        return (nSkillGained != null) ? nSkillGained.GetValueOrDefault() : 0;
      }
      set {
        this._nSkillGained = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nSkillGainedSpecified {
      get {
        {
          int? nSkillGained = this._nSkillGained;
          return nSkillGained != null;
        }
      }
      set {
              int? nSkillGained = null;
        bool flag = value == (this._nSkillGained == null);
        if (flag) {
          this._nSkillGained = (value ? new int?(this.nSkillGained) : nSkillGained);
        }
      }
    }

    private bool ShouldSerializenSkillGained() {
      return this.nSkillGainedSpecified;
    }

    private void ResetnSkillGained() {
      this.nSkillGainedSpecified = false;
    }

    /// <summary>
    /// Tag 25 carries a nested message. Because of DefaultValue(null) and the null reference
    /// default, an unassigned item is not written, and decoding leaves the field null when the tag
    /// is missing.
    /// </summary>
    [DefaultValue(null), ProtoMember(25, IsRequired=false, Name="stBonusItem", DataFormat=DataFormat.Default)]
    public ItemGained stBonusItem {
      get {
        return this._stBonusItem;
      }
      set {
        // No Specified, ShouldSerialize or Reset members exist for this field. Presence is the
        // null test alone, so assigning null is the way to clear it.
        this._stBonusItem = value;
      }
    }

    /// <summary>
    /// Numbering resumes at tag 26 after the nested message. The base amounts use the same nullable
    /// pattern as the earlier ints.
    /// </summary>
    [ProtoMember(26, IsRequired=false, Name="nBaseGCoin", DataFormat=DataFormat.TwosComplement)]
    public int nBaseGCoin {
      get {
        int? nBaseGCoin = this._nBaseGCoin;
        return (nBaseGCoin != null) ? nBaseGCoin.GetValueOrDefault() : 0;
      }
      set {
        this._nBaseGCoin = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nBaseGCoinSpecified {
      get {
        {
          int? nBaseGCoin = this._nBaseGCoin;
          return nBaseGCoin != null;
        }
      }
      set {
              int? nBaseGCoin = null;
        bool flag = value == (this._nBaseGCoin == null);
        if (flag) {
          this._nBaseGCoin = (value ? new int?(this.nBaseGCoin) : nBaseGCoin);
        }
      }
    }

    private bool ShouldSerializenBaseGCoin() {
      return this.nBaseGCoinSpecified;
    }

    private void ResetnBaseGCoin() {
      this.nBaseGCoinSpecified = false;
    }

    [ProtoMember(27, IsRequired=false, Name="nBaseExp", DataFormat=DataFormat.TwosComplement)]
    public int nBaseExp {
      get {
        int? nBaseExp = this._nBaseExp;
        return (nBaseExp != null) ? nBaseExp.GetValueOrDefault() : 0;
      }
      set {
        this._nBaseExp = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nBaseExpSpecified {
      get {
        {
          int? nBaseExp = this._nBaseExp;
          return nBaseExp != null;
        }
      }
      set {
              int? nBaseExp = null;
        bool flag = value == (this._nBaseExp == null);
        if (flag) {
          this._nBaseExp = (value ? new int?(this.nBaseExp) : nBaseExp);
        }
      }
    }

    private bool ShouldSerializenBaseExp() {
      return this.nBaseExpSpecified;
    }

    private void ResetnBaseExp() {
      this.nBaseExpSpecified = false;
    }

    /// <summary>
    /// Tags 28 and 29 have their own presence. Left unset, they read 0 through their properties
    /// rather than failing.
    /// </summary>
    [ProtoMember(28, IsRequired=false, Name="nExtraGCoin", DataFormat=DataFormat.TwosComplement)]
    public int nExtraGCoin {
      get {
        int? nExtraGCoin = this._nExtraGCoin;
        return (nExtraGCoin != null) ? nExtraGCoin.GetValueOrDefault() : 0;
      }
      set {
        this._nExtraGCoin = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nExtraGCoinSpecified {
      get {
        {
          int? nExtraGCoin = this._nExtraGCoin;
          return nExtraGCoin != null;
        }
      }
      set {
              int? nExtraGCoin = null;
        bool flag = value == (this._nExtraGCoin == null);
        if (flag) {
          this._nExtraGCoin = (value ? new int?(this.nExtraGCoin) : nExtraGCoin);
        }
      }
    }

    private bool ShouldSerializenExtraGCoin() {
      return this.nExtraGCoinSpecified;
    }

    private void ResetnExtraGCoin() {
      this.nExtraGCoinSpecified = false;
    }

    [ProtoMember(29, IsRequired=false, Name="nExtraExp", DataFormat=DataFormat.TwosComplement)]
    public int nExtraExp {
      get {
        int? nExtraExp = this._nExtraExp;
        return (nExtraExp != null) ? nExtraExp.GetValueOrDefault() : 0;
      }
      set {
        this._nExtraExp = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nExtraExpSpecified {
      get {
        {
          int? nExtraExp = this._nExtraExp;
          return nExtraExp != null;
        }
      }
      set {
              int? nExtraExp = null;
        bool flag = value == (this._nExtraExp == null);
        if (flag) {
          this._nExtraExp = (value ? new int?(this.nExtraExp) : nExtraExp);
        }
      }
    }

    private bool ShouldSerializenExtraExp() {
      return this.nExtraExpSpecified;
    }

    private void ResetnExtraExp() {
      this.nExtraExpSpecified = false;
    }

    /// <summary>
    /// Tags 30 and 31 are the last optional ints before the lists. Their Reset methods, like every
    /// Reset here, only clear presence on their own field and never touch the repeated lists.
    /// </summary>
    [ProtoMember(30, IsRequired=false, Name="nVIPGCoin", DataFormat=DataFormat.TwosComplement)]
    public int nVIPGCoin {
      get {
        int? nVIPGCoin = this._nVIPGCoin;
        return (nVIPGCoin != null) ? nVIPGCoin.GetValueOrDefault() : 0;
      }
      set {
        this._nVIPGCoin = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nVIPGCoinSpecified {
      get {
        {
          int? nVIPGCoin = this._nVIPGCoin;
          return nVIPGCoin != null;
        }
      }
      set {
              int? nVIPGCoin = null;
        bool flag = value == (this._nVIPGCoin == null);
        if (flag) {
          this._nVIPGCoin = (value ? new int?(this.nVIPGCoin) : nVIPGCoin);
        }
      }
    }

    private bool ShouldSerializenVIPGCoin() {
      return this.nVIPGCoinSpecified;
    }

    private void ResetnVIPGCoin() {
      this.nVIPGCoinSpecified = false;
    }

    [ProtoMember(31, IsRequired=false, Name="nVIPExp", DataFormat=DataFormat.TwosComplement)]
    public int nVIPExp {
      get {
        int? nVIPExp = this._nVIPExp;
        return (nVIPExp != null) ? nVIPExp.GetValueOrDefault() : 0;
      }
      set {
        this._nVIPExp = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nVIPExpSpecified {
      get {
        {
          int? nVIPExp = this._nVIPExp;
          return nVIPExp != null;
        }
      }
      set {
              int? nVIPExp = null;
        bool flag = value == (this._nVIPExp == null);
        if (flag) {
          this._nVIPExp = (value ? new int?(this.nVIPExp) : nVIPExp);
        }
      }
    }

    private bool ShouldSerializenVIPExp() {
      return this.nVIPExpSpecified;
    }

    private void ResetnVIPExp() {
      this.nVIPExpSpecified = false;
    }

    /// <summary>
    /// Repeated field with no setter and not marked packed, so each element is written as a varint
    /// under its own tag 32 header. An empty list writes nothing and decodes back to an empty,
    /// non-null list.
    /// </summary>
    [ProtoMember(32, Name="arrBonusGCoin", DataFormat=DataFormat.TwosComplement)]
    public List<int> arrBonusGCoin {
      get {
        // Returns the live list, so callers add or clear entries directly. Decoding into an
        // existing instance appends to what is already there rather than replacing it.
        return this._arrBonusGCoin;
      }
    }

    /// <summary>
    /// Tag 33 follows the same rules as tag 32. Nothing here keeps the two lists the same length or
    /// pairs their entries by index.
    /// </summary>
    [ProtoMember(33, Name="arrBonusExp", DataFormat=DataFormat.TwosComplement)]
    public List<int> arrBonusExp {
      get {
        return this._arrBonusExp;
      }
    }

    /// <summary>
    /// Tag 34 is declared after the repeated fields in tag order, and encoding writes it after
    /// them.
    /// </summary>
    [ProtoMember(34, IsRequired=false, Name="nResultScore", DataFormat=DataFormat.TwosComplement)]
    public int nResultScore {
      get {
        int? nResultScore = this._nResultScore;
        return (nResultScore != null) ? nResultScore.GetValueOrDefault() : 0;
      }
      set {
        this._nResultScore = new int?(value);
      }
    }

    [XmlIgnore, Browsable(false)]
    public bool nResultScoreSpecified {
      get {
        {
          int? nResultScore = this._nResultScore;
          return nResultScore != null;
        }
      }
      set {
              int? nResultScore = null;
        // Same presence-change test as every other scalar. For example, with _nResultScore null,
        // assigning false compares false with true and changes nothing.
        bool flag = value == (this._nResultScore == null);
        if (flag) {
          this._nResultScore = (value ? new int?(this.nResultScore) : nResultScore);
        }
      }
    }

    /// <summary>
    /// Last ShouldSerialize hook. Together with the others, it means a freshly constructed instance
    /// encodes to no bytes at all: every scalar is null, the item is null, both lists are empty and
    /// no extension object exists yet.
    /// </summary>
    private bool ShouldSerializenResultScore() {
      return this.nResultScoreSpecified;
    }

    /// <summary>
    /// Leaves the other 30 scalars, the item and the lists as they are. Clearing a whole result
    /// needs each Reset called, or a new instance.
    /// </summary>
    private void ResetnResultScore() {
      this.nResultScoreSpecified = false;
    }
  }
}
