/*
 * Defines protobuf-net message contracts for guild operations: request and response pairs plus one
 * notification with no fields. Each optional scalar lives in a nullable backing field. Its public
 * getter returns a fallback when nothing is stored. A matching Specified property, with
 * ShouldSerialize and Reset methods, lets protobuf-net write the field only when a value was set
 * and clear it on reset. Repeated fields are readonly lists with no setter, so callers and the
 * deserializer add into the same instance. Every class keeps an extension object that protobuf-net
 * uses to hold fields the contract does not declare.
 */
namespace RALSAVO {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Request carrying only an optional role ID at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildThemeMusicReq")]
    [System.Serializable()]
    public class RLSGetGuildThemeMusicReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
        
        /// <summary>
        /// Null means the role ID was never set. The public getter cannot show this, because it
        /// reports a stored 0 the same way.
        /// </summary>
        private long? _nRoleID;
        private ProtoBuf.IExtension extensionObject;
        public RLSGetGuildThemeMusicReq() { }

        /// <summary>
        /// Field 1 uses plain varint (TwosComplement) encoding, so a negative value always takes
        /// ten bytes. Peers match fields by number, so changing 1 breaks compatibility with them,
        /// while renaming the property does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID {
            // Returns 0 when unset, so callers that must tell "not sent" from 0 have to check
            // nRoleIDSpecified.
            get { return this._nRoleID.GetValueOrDefault(); }
            set { this._nRoleID = value; }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of XML output, and Browsable(false) hides it from
        /// property grids. It exists for the serializer's presence check.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified {
			get { return this._nRoleID != null; }
			// Acts only when the requested state differs from the current one. With the field
			// null, setting true stores the getter's fallback 0, so a 0 is then written on the
			// wire. With the field holding 42, setting true does nothing and 42 stays, while
			// setting false returns it to null.
			set { if (value == (this._nRoleID== null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializenRoleID and ResetnRoleID by naming convention. Both go
		/// through the Specified property rather than touching the field directly.
		/// </summary>
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		/// <summary>
		/// Explicit interface implementation, so the extension store is reachable only through
		/// IExtensible. The ref lets the helper put a newly created store into the field on first
		/// use when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}
    
    /// <summary>
    /// Response for the theme-music request: a ZigZag error code plus a list of GuildThemeMusic
    /// entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildThemeMusicResp")]
    [System.Serializable()]
    public class RLSGetGuildThemeMusicResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp {
        
        private int? _nErrorCode;
        /// <summary>
        /// Readonly and initialized inline, so the list is never null, even after an empty message.
        /// Deserializing into an existing instance appends to this list rather than replacing it.
        /// </summary>
        private readonly List<GuildThemeMusic> _stThemeMusic = new List<GuildThemeMusic>();
        private ProtoBuf.IExtension extensionObject;
        public RLSGetGuildThemeMusicResp() {}

        /// <summary>
        /// ZigZag maps signed values to unsigned before varint encoding: 0→0, -1→1, 1→2, -2→3. A
        /// small negative error code therefore takes one byte instead of the ten a TwosComplement
        /// negative needs. Both ends must agree on the format, or -1 decodes as a different number.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nErrorCode", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode {
            get { return this._nErrorCode.GetValueOrDefault(); }
            set { this._nErrorCode = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified {
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode == null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		/// <summary>
		/// An empty list produces no bytes on the wire, so a receiver cannot tell an empty list
		/// from one that was never sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"stThemeMusic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildThemeMusic> stThemeMusic {
            get { return _stThemeMusic; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same shape as the theme-music request: an optional role ID at field 1 and nothing else, with
    /// the same unset-means-0 getter.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSGetTodayGuildTaskCountReq")]
    [System.Serializable()]
    public class RLSGetTodayGuildTaskCountReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
        
        private long? _nRoleID;
        private ProtoBuf.IExtension extensionObject;
        public RLSGetTodayGuildTaskCountReq() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID {
            get { return this._nRoleID.GetValueOrDefault(); }
            set { this._nRoleID = value; }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified {
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID== null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}
    
    /// <summary>
    /// Response with three optional ZigZag integers numbered 1 to 3. Each has its own nullable
    /// field and presence flag, so any subset can be sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSGetTodayGuildTaskCountResp")]
    [System.Serializable()]
    public class RLSGetTodayGuildTaskCountResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp {
        
        private int? _nErrorCode;
        /// <summary>
        /// An unset nCurCount reads as 0, just like a real 0, so presence has to be checked through
        /// nCurCountSpecified.
        /// </summary>
        private int? _nCurCount;
        private int? _nTotalCount;
        private ProtoBuf.IExtension extensionObject;
        public RLSGetTodayGuildTaskCountResp() {}

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nErrorCode", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode {
            get { return this._nErrorCode.GetValueOrDefault(); }
            set { this._nErrorCode = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified {
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode == null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"nCurCount", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int nCurCount {
            get { return this._nCurCount.GetValueOrDefault(); }
            set { this._nCurCount = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nCurCountSpecified {
			get { return this._nCurCount != null; }
			set { if (value == (this._nCurCount == null)) this._nCurCount = value ? this.nCurCount : (int?)null; }
		}
		private bool ShouldSerializenCurCount() { return nCurCountSpecified; }
		private void ResetnCurCount() { nCurCountSpecified = false; }
		
		/// <summary>
		/// Assigning nTotalCount through the property always marks it present, even when the value
		/// is 0, because the setter stores a non-null value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"nTotalCount", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int nTotalCount {
            get { return this._nTotalCount.GetValueOrDefault(); }
            set { this._nTotalCount = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nTotalCountSpecified {
			get { return this._nTotalCount != null; }
			set { if (value == (this._nTotalCount == null)) this._nTotalCount = value ? this.nTotalCount : (int?)null; }
		}
		private bool ShouldSerializenTotalCount() { return nTotalCountSpecified; }
		private void ResetnTotalCount() { nTotalCountSpecified = false; }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request holding only a list of guild IDs. With no explicit constructor, a new instance has
    /// an empty list and writes nothing until IDs are added.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildInfoListByIDReq")]
    [System.Serializable()]
    public class RLSGetGuildInfoListByIDReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
        
        private readonly List<int> _arrGuildID = new List<int>();
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A repeated int without IsPacked, so each ID is written as its own tagged varint, and a
        /// negative ID costs ten bytes under TwosComplement. Callers fill the list in place because
        /// the property has no setter.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name=@"arrGuildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrGuildID {
            get { return _arrGuildID; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Response pairing an optional ZigZag error code with guild records at field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildInfoListByIDResp")]
    [System.Serializable()]
    public class RLSGetGuildInfoListByIDResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp {
        
        private int? _nErrorCode;
        private readonly List<GuildInfo> _arrGuildInfo = new List<GuildInfo>();
        private ProtoBuf.IExtension extensionObject;
        public RLSGetGuildInfoListByIDResp() {}

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nErrorCode", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode {
            get { return this._nErrorCode.GetValueOrDefault(); }
            set { this._nErrorCode = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified {
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode == null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		/// <summary>
		/// Each GuildInfo is written as a nested, length-prefixed message. A List imposes no
		/// uniqueness, so duplicates are kept in order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"arrGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildInfo> arrGuildInfo {
            get { return _arrGuildInfo; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Rank request: a list of role IDs at field 1 and an optional rank type at field 2. The field
    /// numbers, not the declaration order, fix the wire layout.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildRankInfoReq")]
    [System.Serializable()]
    public class RLSGetGuildRankInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
        
        /// <summary>
        /// A nullable enum keeps "not sent" separate from an explicit enmRankType_None.
        /// </summary>
        private RankType? _rankType;
        private readonly List<long> _arrRoleID = new List<long>();
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, Name=@"arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> arrRoleID {
            get { return _arrRoleID; }
        }
        
        /// <summary>
        /// The enum is written as its numeric value in varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false , Name=@"rankType", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public RankType rankType
        {
        	// Unset reads as enmRankType_None, so the getter cannot tell an absent rank type from
        	// one explicitly set to that member.
        	get { return this._rankType ?? RankType.enmRankType_None; }
            set { this._rankType = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool rankTypeSpecified {
			get { return this._rankType != null; }
			// Setting this flag to true on an empty field stores enmRankType_None explicitly, so
			// it is then written to the wire.
			set { if (value == (this._rankType== null)) this._rankType = value ? this.rankType : (RankType?)null; }
		}
		private bool ShouldSerializerankType() { return rankTypeSpecified; }
		private void ResetrankType() { rankTypeSpecified = false; }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Rank response with an error code at 1, a rank type at 2, guild records at 3 and integers at
    /// 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSGetGuildRankInfoResp")]
    [System.Serializable()]
    public class RLSGetGuildRankInfoResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp {
        
        private int? _nErrorCode;
        private RankType? _rankType;
        private readonly List<GuildInfo> _arrGuildInfo = new List<GuildInfo>();
        /// <summary>
        /// Nothing in this class keeps arrValue and arrGuildInfo the same length. Any link between
        /// their positions is left to the code that fills and reads them.
        /// </summary>
        private readonly List<int> _arrValue = new List<int>();
        private ProtoBuf.IExtension extensionObject;
        public RLSGetGuildRankInfoResp() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nErrorCode", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode {
            get { return this._nErrorCode.GetValueOrDefault(); }
            set { this._nErrorCode = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified {
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode == null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		/// <summary>
		/// Same number, enum and fallback as the request's rank type, but set independently of it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false , Name=@"rankType", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public RankType rankType
        {
        	get { return this._rankType ?? RankType.enmRankType_None; }
            set { this._rankType = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool rankTypeSpecified {
			get { return this._rankType != null; }
			set { if (value == (this._rankType== null)) this._rankType = value ? this.rankType : (RankType?)null; }
		}
		private bool ShouldSerializerankType() { return rankTypeSpecified; }
		private void ResetrankType() { rankTypeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(3, Name=@"arrGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildInfo> arrGuildInfo {
            get { return _arrGuildInfo; }
        }
        
        [global::ProtoBuf.ProtoMember(4, Name=@"arrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> arrValue {
            get { return _arrValue; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request with a single optional integer, nOperate, at field 1 in TwosComplement form.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSDisbandGuildReq")]
    [System.Serializable()]
    public class RLSDisbandGuildReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
        
        private int? _nOperate;
        private ProtoBuf.IExtension extensionObject;
        public RLSDisbandGuildReq() {}

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nOperate", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nOperate {
            get { return this._nOperate.GetValueOrDefault(); }
            set { this._nOperate = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nOperateSpecified {
			get { return this._nOperate != null; }
			set { if (value == (this._nOperate == null)) this._nOperate = value ? this.nOperate : (int?)null; }
		}
		private bool ShouldSerializenOperate() { return nOperateSpecified; }
		private void ResetnOperate() { nOperateSpecified = false; }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}

    /// <summary>
    /// Response with a ZigZag error code at 1 and two TwosComplement integers: nDisbandTime at 2
    /// and nOperate at 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSDisbandGuildResp")]
    [System.Serializable()]
    public class RLSDisbandGuildResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp {
        
        private int? _nErrorCode;
        private int? _nDisbandTime;
        private int? _nOperate;
        private ProtoBuf.IExtension extensionObject;
        public RLSDisbandGuildResp() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nErrorCode", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode {
            get { return this._nErrorCode.GetValueOrDefault(); }
            set { this._nErrorCode = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified {
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode == null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		/// <summary>
		/// Plain varint int: a value up to 127 costs one byte, and each further seven bits costs
		/// one more byte. A negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"nDisbandTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nDisbandTime {
            get { return this._nDisbandTime.GetValueOrDefault(); }
            set { this._nDisbandTime = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nDisbandTimeSpecified {
			get { return this._nDisbandTime != null; }
			set { if (value == (this._nDisbandTime == null)) this._nDisbandTime = value ? this.nDisbandTime : (int?)null; }
		}
		private bool ShouldSerializenDisbandTime() { return nDisbandTimeSpecified; }
		private void ResetnDisbandTime() { nDisbandTimeSpecified = false; }
		
		/// <summary>
		/// Uses field 3 here, while the request's nOperate uses field 1. Numbers are scoped per
		/// message, so the two do not clash.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"nOperate", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nOperate {
            get { return this._nOperate.GetValueOrDefault(); }
            set { this._nOperate = value; }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nOperateSpecified {
			get { return this._nOperate != null; }
			set { if (value == (this._nOperate == null)) this._nOperate = value ? this.nOperate : (int?)null; }
		}
		private bool ShouldSerializenOperate() { return nOperateSpecified; }
		private void ResetnOperate() { nOperateSpecified = false; }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Notification with no declared fields. It serializes to an empty message, and anything a
    /// sender adds beyond the contract lands in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSDisbandGuildNoti")]
    [System.Serializable()]
    public class RLSDisbandGuildNoti : global::ProtoBuf.IExtensible, ProtoBuf.INoti {
        private ProtoBuf.IExtension extensionObject;
        public RLSDisbandGuildNoti() {}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
	
	/// <summary>
	/// Request with an optional role ID at 1 and an optional integer nValue at 2, both written as
	/// plain varints.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RLSUpdateGuildDonateByForceReq")]
    [System.Serializable()]
    public class RLSUpdateGuildDonateByForceReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq {
        
        private long? _nRoleID;
		private int? _nValue;
        private ProtoBuf.IExtension extensionObject;
        public RLSUpdateGuildDonateByForceReq() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nRoleID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long nRoleID {
            get { return this._nRoleID.GetValueOrDefault(); }
            set { this._nRoleID = value; }
        }
        
        /// <summary>
        /// Its presence flag, nValueSpecified, is declared further down. ShouldSerializenValue,
        /// found by naming convention, decides whether field 2 is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"nValue", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nValue {
            get { return this._nValue.GetValueOrDefault(); }
            set { this._nValue = value; }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified {
			get { return this._nRoleID != null; }
			set { if (value == (this._nRoleID== null)) this._nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		[global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nValueSpecified {
			get { return this._nValue != null; }
			// Same state-change rule as the other flags: setting true on an unset value stores 0,
			// which is then sent.
			set { if (value == (this._nValue== null)) this._nValue = value ? this.nValue : (int?)null; }
		}
		private bool ShouldSerializenValue() { return nValueSpecified; }
		private void ResetnValue() { nValueSpecified = false; }
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}

    /// <summary>
    /// Response carrying only an optional ZigZag error code.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RLSUpdateGuildDonateByForceResp")]
    [System.Serializable()]
    public class RLSUpdateGuildDonateByForceResp : global::ProtoBuf.IExtensible, ProtoBuf.IResp {
        
        private int? _nErrorCode;
        private ProtoBuf.IExtension extensionObject;
        public RLSUpdateGuildDonateByForceResp() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"nErrorCode", DataFormat=global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode {
            get { return this._nErrorCode.GetValueOrDefault(); }
            set { this._nErrorCode = value; }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified {
			get { return this._nErrorCode != null; }
			set { if (value == (this._nErrorCode == null)) this._nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
        /// <summary>
        /// Same extension store as the other messages. It keeps undeclared fields so they survive a
        /// read-then-write round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
