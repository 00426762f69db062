/*
 * Defines a matched request and response message pair serialized with protobuf-net, each carrying
 * a role's person data: an identifier, a type, gender, name, a birthday number, city, a text word,
 * a head picture, a settings value and one more string. Each scalar and string field is held in a
 * nullable backing field, so an unset field can be told apart from one set to its default. The
 * public property hides that null behind a default, and a paired Specified flag reports and
 * toggles presence. protobuf-net calls the private ShouldSerialize and Reset methods by name, so
 * only fields that were assigned or read from the wire get written. The response repeats the
 * request's fields one tag number higher, since tag 1 is taken by an error code.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
    /// <summary>
    /// Request message with tags 1 through 10. The contract name and tag numbers must match the
    /// peer's schema, since protobuf identifies fields by number rather than by property name.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PDBUpdateRolePersonReq")]
    public class PDBUpdateRolePersonReq : IExtensible, IReq
    {

        /// <summary>
        /// Null means the field was never set or was absent from the received bytes; any assigned
        /// value, including 0, counts as present and gets serialized.
        /// </summary>
        private long? _nRoleID;
        [ProtoMember(1, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            // Reading an unset field gives 0 and leaves it unset, so callers that must tell 0 from
            // absent have to check nRoleIDSpecified instead.
            get { return _nRoleID == null ? default(long) : (long)_nRoleID; }
            set { _nRoleID = value; }
        }
        /// <summary>
        /// Hidden from property grids and XML serialization; protobuf-net reaches presence through
        /// the ShouldSerialize method below instead.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            // Changes state only when the flag would actually flip. Setting true on an unset field
            // stores the getter's default, so the field becomes present with value 0. Setting true
            // on a set field keeps its value. Setting false on a set field clears it to null, and
            // setting false on an unset field does nothing.
            set { if(value == (_nRoleID == null))_nRoleID = value ? nRoleID : (long?)null; }
        }
        /// <summary>
        /// protobuf-net finds this by the ShouldSerialize&lt;Name&gt; convention and skips writing
        /// tag 1 when it returns false.
        /// </summary>
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        /// <summary>
        /// Found by the Reset&lt;Name&gt; convention; it returns the field to unset (null) rather
        /// than storing 0.
        /// </summary>
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nRolePersonType;
        [ProtoMember(2, IsRequired = false, Name = @"nRolePersonType", DataFormat = DataFormat.TwosComplement)]
        public int nRolePersonType
        {
            get { return _nRolePersonType == null ? default(int) : (int)_nRolePersonType; }
            set { _nRolePersonType = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nRolePersonTypeSpecified
        {
            get { return _nRolePersonType != null; }
            set { if(value == (_nRolePersonType == null))_nRolePersonType = value ? nRolePersonType : (int?)null; }
        }
        private bool ShouldSerializenRolePersonType() { return nRolePersonTypeSpecified; }
        private void ResetnRolePersonType() { nRolePersonTypeSpecified = false; }

        /// <summary>
        /// Gender is an enum written as a varint of its underlying value.
        /// </summary>
        private Gender? _gender;
        [ProtoMember(3, IsRequired = false, Name = @"gender", DataFormat = DataFormat.TwosComplement)]
        public Gender gender
        {
            // An unset gender reads as enmGender_Unknown, so an absent gender and an explicitly
            // sent enmGender_Unknown look the same here and differ only in genderSpecified.
            get { return _gender == null ? Gender.enmGender_Unknown : (Gender)_gender; }
            set { _gender = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool genderSpecified
        {
            get { return _gender != null; }
            set { if(value == (_gender == null))_gender = value ? gender : (Gender?)null; }
        }
        private bool ShouldSerializegender() { return genderSpecified; }
        private void Resetgender() { genderSpecified = false; }

        /// <summary>
        /// Strings use the same presence scheme, with a null reference in place of a nullable
        /// struct.
        /// </summary>
        private string _szRoleName;
        [ProtoMember(4, IsRequired = false, Name = @"szRoleName", DataFormat = DataFormat.Default)]
        public string szRoleName
        {
            // An unset name reads as an empty string, never null. Assigning an empty string marks
            // the field present and sends a zero-length value, while assigning null leaves it
            // absent.
            get { return _szRoleName ?? string.Empty; }
            set { _szRoleName = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool szRoleNameSpecified
        {
            get { return _szRoleName != null; }
            // Setting true on an unset name stores the empty string and makes it present; setting
            // false drops it back to null.
            set { if(value == (_szRoleName == null))_szRoleName = value ? szRoleName : (string)null; }
        }
        private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
        private void ResetszRoleName() { szRoleNameSpecified = false; }

        private int? _nBirthday;
        [ProtoMember(5, IsRequired = false, Name = @"nBirthday", DataFormat = DataFormat.TwosComplement)]
        public int nBirthday
        {
            get { return _nBirthday == null ? default(int) : (int)_nBirthday; }
            set { _nBirthday = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nBirthdaySpecified
        {
            get { return _nBirthday != null; }
            set { if(value == (_nBirthday == null))_nBirthday = value ? nBirthday : (int?)null; }
        }
        private bool ShouldSerializenBirthday() { return nBirthdaySpecified; }
        private void ResetnBirthday() { nBirthdaySpecified = false; }

        private int? _nCity;
        [ProtoMember(6, IsRequired = false, Name = @"nCity", DataFormat = DataFormat.TwosComplement)]
        public int nCity
        {
            get { return _nCity == null ? default(int) : (int)_nCity; }
            set { _nCity = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nCitySpecified
        {
            get { return _nCity != null; }
            set { if(value == (_nCity == null))_nCity = value ? nCity : (int?)null; }
        }
        private bool ShouldSerializenCity() { return nCitySpecified; }
        private void ResetnCity() { nCitySpecified = false; }

        private string _szWord;
        [ProtoMember(7, IsRequired = false, Name = @"szWord", DataFormat = DataFormat.Default)]
        public string szWord
        {
            get { return _szWord ?? string.Empty; }
            set { _szWord = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool szWordSpecified
        {
            get { return _szWord != null; }
            set { if(value == (_szWord == null))_szWord = value ? szWord : (string)null; }
        }
        private bool ShouldSerializeszWord() { return szWordSpecified; }
        private void ResetszWord() { szWordSpecified = false; }

        /// <summary>
        /// The picture has no Specified flag or nullable wrapper; being a reference, null alone
        /// marks it absent.
        /// </summary>
        private RALSAVO.PicInfo _stHeadPic;
        [ProtoMember(8, IsRequired = false, Name = @"stHeadPic", DataFormat = DataFormat.Default), DefaultValue(null)]
        public RALSAVO.PicInfo stHeadPic
        {
            // The stored reference is returned unchanged, so an unset picture comes back as null
            // and callers must check for it before use.
            get { return _stHeadPic; }
            set { _stHeadPic = value; }
        }

         
        //账户的通用选项
        private int? _nSetting;
        [ProtoMember(9, IsRequired = false, Name = @"nSetting", DataFormat = DataFormat.TwosComplement)]
        public int nSetting
        {
            // Same presence pattern as the fields above, returning 0 while unset.
            get { return _nSetting==null?default(int):(int)_nSetting; }
            set { _nSetting = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nSettingSpecified
        {
            get { return _nSetting != null; }
            set { if(value == (_nSetting == null))_nSetting = value ? nSetting : (int?)null; }
        }
        private bool ShouldSerializenSetting() { return nSettingSpecified; }
        private void ResetnSetting() { nSettingSpecified = false; }

        private string _szQQ;
		/// <summary>
		/// Tag 10 is the highest request tag. A further field needs a new, unused tag number rather
		/// than reusing one of these.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name = @"szQQ", DataFormat = DataFormat.Default)]
        public string szQQ
        {
            get { return _szQQ ?? string.Empty; }
            set { _szQQ = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool szQQSpecified
        {
            get { return _szQQ != null; }
            set { if(value == (_szQQ == null))_szQQ = value ? szQQ : (string)null; }
        }
        private bool ShouldSerializeszQQ() { return szQQSpecified; }
        private void ResetszQQ() { szQQSpecified = false; }

        /// <summary>
        /// Holds fields the serializer read but did not recognise, so they survive a read followed
        /// by a re-write.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation used by protobuf-net; the shared helper creates the
        /// store in extensionObject on demand when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Response message that echoes the request's person fields and adds an error code. Every
    /// shared field's tag is one higher than in the request (nRoleID is 1 there but 2 here), so
    /// bytes of one type read as the other would put values under the wrong fields.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PDBUpdateRolePersonResp")]
    public class PDBUpdateRolePersonResp: IExtensible,IResp
    {
		
		/// <summary>
		/// Unset reads as 0, so check nErrorCodeSpecified to tell a missing code from an explicit
		/// 0.
		/// </summary>
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag keeps negative codes short: -1 encodes as 1 and takes one byte, whereas the
		/// TwosComplement format used by the other int fields spends ten bytes on any negative
		/// value. The peer must use the same signed encoding for this tag.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = DataFormat.ZigZag)]
		public int nErrorCode
		{
			// Uses ?? where the other getters use an explicit null test; the result is the same.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[Browsable(false), XmlIgnore]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set { if(value == (_nErrorCode == null))_nErrorCode = value ? nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        /// <summary>
        /// From here each field matches its request counterpart, with the tag raised by one.
        /// </summary>
        private long? _nRoleID;
        [ProtoMember(2, IsRequired = false, Name = @"nRoleID", DataFormat = DataFormat.TwosComplement)]
        public long nRoleID
        {
            get { return _nRoleID == null ? default(long) : (long)_nRoleID; }
            set { _nRoleID = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nRoleIDSpecified
        {
            get { return _nRoleID != null; }
            set { if(value == (_nRoleID == null))_nRoleID = value ? nRoleID : (long?)null; }
        }
        private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
        private void ResetnRoleID() { nRoleIDSpecified = false; }

        private int? _nRolePersonType;
        [ProtoMember(3, IsRequired = false, Name = @"nRolePersonType", DataFormat = DataFormat.TwosComplement)]
        public int nRolePersonType
        {
            get { return _nRolePersonType == null ? default(int) : (int)_nRolePersonType; }
            set { _nRolePersonType = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nRolePersonTypeSpecified
        {
            get { return _nRolePersonType != null; }
            set { if(value == (_nRolePersonType == null))_nRolePersonType = value ? nRolePersonType : (int?)null; }
        }
        private bool ShouldSerializenRolePersonType() { return nRolePersonTypeSpecified; }
        private void ResetnRolePersonType() { nRolePersonTypeSpecified = false; }

        private Gender? _gender;
        [ProtoMember(4, IsRequired = false, Name = @"gender", DataFormat = DataFormat.TwosComplement)]
        public Gender gender
        {
            // As in the request, an absent gender reads as enmGender_Unknown.
            get { return _gender == null ? Gender.enmGender_Unknown : (Gender)_gender; }
            set { _gender = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool genderSpecified
        {
            get { return _gender != null; }
            set { if(value == (_gender == null))_gender = value ? gender : (Gender?)null; }
        }
        private bool ShouldSerializegender() { return genderSpecified; }
        private void Resetgender() { genderSpecified = false; }

        private string _szRoleName;
        [ProtoMember(5, IsRequired = false, Name = @"szRoleName", DataFormat = DataFormat.Default)]
        public string szRoleName
        {
            get { return _szRoleName ?? string.Empty; }
            set { _szRoleName = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool szRoleNameSpecified
        {
            get { return _szRoleName != null; }
            set { if(value == (_szRoleName == null))_szRoleName = value ? szRoleName : (string)null; }
        }
        private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
        private void ResetszRoleName() { szRoleNameSpecified = false; }

        private int? _nBirthday;
        [ProtoMember(6, IsRequired = false, Name = @"nBirthday", DataFormat = DataFormat.TwosComplement)]
        public int nBirthday
        {
            get { return _nBirthday == null ? default(int) : (int)_nBirthday; }
            set { _nBirthday = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nBirthdaySpecified
        {
            get { return _nBirthday != null; }
            set { if(value == (_nBirthday == null))_nBirthday = value ? nBirthday : (int?)null; }
        }
        private bool ShouldSerializenBirthday() { return nBirthdaySpecified; }
        private void ResetnBirthday() { nBirthdaySpecified = false; }

        private int? _nCity;
        [ProtoMember(7, IsRequired = false, Name = @"nCity", DataFormat = DataFormat.TwosComplement)]
        public int nCity
        {
            get { return _nCity == null ? default(int) : (int)_nCity; }
            set { _nCity = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nCitySpecified
        {
            get { return _nCity != null; }
            set { if(value == (_nCity == null))_nCity = value ? nCity : (int?)null; }
        }
        private bool ShouldSerializenCity() { return nCitySpecified; }
        private void ResetnCity() { nCitySpecified = false; }

        private string _szWord;
        [ProtoMember(8, IsRequired = false, Name = @"szWord", DataFormat = DataFormat.Default)]
        public string szWord
        {
            get { return _szWord ?? string.Empty; }
            set { _szWord = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool szWordSpecified
        {
            get { return _szWord != null; }
            set { if(value == (_szWord == null))_szWord = value ? szWord : (string)null; }
        }
        private bool ShouldSerializeszWord() { return szWordSpecified; }
        private void ResetszWord() { szWordSpecified = false; }

        /// <summary>
        /// As in the request, the picture is tracked only by null and is returned as stored.
        /// </summary>
        private RALSAVO.PicInfo _stHeadPic;
        [ProtoMember(9, IsRequired = false, Name = @"stHeadPic", DataFormat = DataFormat.Default), DefaultValue(null)]
        public RALSAVO.PicInfo stHeadPic
        {
            get { return _stHeadPic; }
            set { _stHeadPic = value; }
        }

         
        //账户的通用选项
        private int? _nSetting;
        [ProtoMember(10, IsRequired = false, Name = @"nSetting", DataFormat = DataFormat.TwosComplement)]
        public int nSetting
        {
            get { return _nSetting==null?default(int):(int)_nSetting; }
            set { _nSetting = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool nSettingSpecified
        {
            get { return _nSetting != null; }
            set { if(value == (_nSetting == null))_nSetting = value ? nSetting : (int?)null; }
        }
        private bool ShouldSerializenSetting() { return nSettingSpecified; }
        private void ResetnSetting() { nSettingSpecified = false; }

        private string _szQQ;
        /// <summary>
        /// Tag 11 is the highest tag in the response.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"szQQ", DataFormat = DataFormat.Default)]
		public string szQQ
        {
            get { return _szQQ ?? string.Empty; }
            set { _szQQ = value; }
        }
        [Browsable(false), XmlIgnore]
        public bool szQQSpecified
        {
            get { return _szQQ != null; }
            set { if(value == (_szQQ == null))_szQQ = value ? szQQ : (string)null; }
        }
        private bool ShouldSerializeszQQ() { return szQQSpecified; }
        private void ResetszQQ() { szQQSpecified = false; }

        private IExtension extensionObject;
        /// <summary>
        /// Keeps unrecognised fields of a received response so that re-serializing it does not drop
        /// them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }



}
