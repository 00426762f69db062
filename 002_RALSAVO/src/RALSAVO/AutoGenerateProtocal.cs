/*
 * Defines protobuf-net message contracts: request, response and notification types, each a bag of
 * optional scalar fields plus repeated lists. Every optional scalar follows one scheme: a nullable
 * backing field records presence, the public getter falls back to a fixed default, a Specified
 * property exposes and toggles presence, and private ShouldSerialize/Reset hooks let the
 * serializer skip absent fields. Repeated fields are getter-only lists that the serializer fills
 * in place. Each type keeps an extension object, so fields it does not declare survive a read and
 * a later write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	/// <summary>
	/// Response carrying an overall error code plus item lists; the field numbers 1 to 4 in the
	/// ProtoMember attributes are the wire identity, so renumbering breaks compatibility with peers
	/// while renaming the C# members does not.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGMOperateItemResp")]
	public class PDBGMOperateItemResp : global::ProtoBuf.IExtensible, IResp
	{
		public PDBGMOperateItemResp() {}
		
		/// <summary>
		/// Null means "not present on the wire", which is how presence is told apart from an
		/// explicit zero.
		/// </summary>
		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An absent value reads as 0, so callers who must tell "unset" from "sent as 0" have
			// to check nErrorCodeSpecified instead.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		/// <summary>
		/// Hidden from XmlSerializer output and designers so the presence flag is not emitted as a
		/// data member of its own.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set 
			{
				// The body runs only when the request changes presence. Example: field null, set
				// true gives 0 == 0 ... true == true, so the field becomes the getter's default 0;
				// field 5, set true does nothing and 5 is kept; field 5, set false clears it to
				// null.
				if (value == (_nErrorCode == null))
				{
					_nErrorCode = value ? nErrorCode : (int?)null;
				}
			}
		}
		/// <summary>
		/// protobuf-net calls this by naming convention to decide whether to write field 1, so an
		/// unset code is omitted rather than sent as 0; Reset is the matching hook that clears
		/// presence.
		/// </summary>
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		/// <summary>
		/// Readonly and getter-only: deserialization adds into this same instance, so reading into
		/// an object that already holds items appends to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ManageItem> _arrFailed = new global::System.Collections.Generic.List<ManageItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"arrFailed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ManageItem> arrFailed
		{
			get { return _arrFailed; }
		}
  
		/// <summary>
		/// Each element is ZigZag-encoded; without IsPacked every entry is written with its own
		/// tag.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _arrErrorCode = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"arrErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public global::System.Collections.Generic.List<int> arrErrorCode
		{
			get { return _arrErrorCode; }
		}
  
		/// <summary>
		/// Filled and read the same way as arrFailed; nothing in this type ties the two lists or
		/// the error-code list to one another by position.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ManageItem> _arrSuccess = new global::System.Collections.Generic.List<ManageItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"arrSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ManageItem> arrSuccess
		{
			get { return _arrSuccess; }
		}
		
		/// <summary>
		/// Created lazily by protobuf-net to hold unknown fields read from the wire, so those bytes
		/// are written back when the message is reserialized.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through IExtensible; with
		/// createIfMissing false it can return null when no unknown fields were seen.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request with two optional fields: a long identifier and a VIPLevel value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGMUpdateVIPReq")]
	public class PDBGMUpdateVIPReq : global::ProtoBuf.IExtensible, IReq
	{
		public PDBGMUpdateVIPReq() {}
		
		private long? _nRoleID;
		/// <summary>
		/// TwosComplement writes a plain varint; a negative long takes the full ten bytes, while
		/// non-negative values stay short.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set 
			{
				if (value == (_nRoleID == null))
				{
					_nRoleID = value ? nRoleID : (long?)null;
				}
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		/// <summary>
		/// An enum field uses the same nullable presence scheme as the numeric fields.
		/// </summary>
		private VIPLevel? _vipLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public VIPLevel vipLevel
		{
			// When absent, the getter yields enmVIPLevel_Null rather than the enum's zero value,
			// so that member, not 0, is the read default.
			get { return _vipLevel ?? VIPLevel.enmVIPLevel_Null; }
			set { _vipLevel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool vipLevelSpecified
		{
			get { return _vipLevel != null; }
			set 
			{
				if (value == (_vipLevel == null))
				{
					// When presence is switched on for an unset field, it stores enmVIPLevel_Null,
					// the getter's fallback.
					_vipLevel = value ? vipLevel : (VIPLevel?)null;
				}
			}
		}
		private bool ShouldSerializevipLevel() { return vipLevelSpecified; }
		private void ResetvipLevel() { vipLevelSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response echoing the identifier and VIPLevel alongside an error code; field numbers here
	/// start at 1 for the error code, so they differ from the request's numbering for the
	/// same-named members.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGMUpdateVIPResp")]
	public class PDBGMUpdateVIPResp : global::ProtoBuf.IExtensible, IResp
	{
		public PDBGMUpdateVIPResp() {}
		
		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set 
			{
				if (value == (_nErrorCode == null))
				{
					_nErrorCode = value ? nErrorCode : (int?)null;
				}
			}
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private long? _nRoleID;
		/// <summary>
		/// Field 2 here but field 1 in the request type, so the two types are not interchangeable
		/// on the wire even though the member names match.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set 
			{
				if (value == (_nRoleID == null))
				{
					_nRoleID = value ? nRoleID : (long?)null;
				}
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		private VIPLevel? _vipLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public VIPLevel vipLevel
		{
			get { return _vipLevel ?? VIPLevel.enmVIPLevel_Null; }
			set { _vipLevel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool vipLevelSpecified
		{
			get { return _vipLevel != null; }
			set 
			{
				if (value == (_vipLevel == null))
				{
					_vipLevel = value ? vipLevel : (VIPLevel?)null;
				}
			}
		}
		private bool ShouldSerializevipLevel() { return vipLevelSpecified; }
		private void ResetvipLevel() { vipLevelSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request identified by a role name string and a zone number rather than by a numeric id.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGMCloseGuideReq")]
	public class PDBGMCloseGuideReq : global::ProtoBuf.IExtensible, IReq
	{
		public PDBGMCloseGuideReq() {}
		
		/// <summary>
		/// For strings, null is the "absent" marker, while an empty string is a real value that is
		/// written to the wire.
		/// </summary>
		private string _szRoleName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szRoleName
		{
			// Reading an absent name gives string.Empty, so an empty read does not prove the field
			// was sent; check szRoleNameSpecified.
			get { return _szRoleName ?? string.Empty; }
			set { _szRoleName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szRoleNameSpecified
		{
			get { return _szRoleName != null; }
			set 
			{
				if (value == (_szRoleName == null))
				{
					// Switching presence on for an unset name stores string.Empty, the getter's
					// fallback.
					_szRoleName = value ? szRoleName : (string)null;
				}
			}
		}
		private bool ShouldSerializeszRoleName() { return szRoleNameSpecified; }
		private void ResetszRoleName() { szRoleNameSpecified = false; }
		
		/// <summary>
		/// Uses TwosComplement, not ZigZag, so a negative zone number such as -1 encodes in ten
		/// bytes instead of one.
		/// </summary>
		private int? _nZoneID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nZoneID
		{
			get { return _nZoneID ?? default(int); }
			set { _nZoneID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nZoneIDSpecified
		{
			get { return _nZoneID != null; }
			set 
			{
				if (value == (_nZoneID == null))
				{
					_nZoneID = value ? nZoneID : (int?)null;
				}
			}
		}
		private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
		private void ResetnZoneID() { nZoneIDSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Response holding only an error code; the code stays absent unless it is set or its Specified
	/// flag is turned on.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGMCloseGuideResp")]
	public class PDBGMCloseGuideResp : global::ProtoBuf.IExtensible, IResp
	{
		public PDBGMCloseGuideResp() {}
		
		private int? _nErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			set 
			{
				if (value == (_nErrorCode == null))
				{
					_nErrorCode = value ? nErrorCode : (int?)null;
				}
			}
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Notification type carrying a single long identifier in field 1, under the same presence
	/// rules as the other types.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGMCloseGuideNoti")]
	public class PDBGMCloseGuideNoti : global::ProtoBuf.IExtensible, INoti
	{
		public PDBGMCloseGuideNoti() {}
		
		private long? _nRoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			set 
			{
				if (value == (_nRoleID == null))
				{
					_nRoleID = value ? nRoleID : (long?)null;
				}
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Paged ranking request: an int mode, a RankType, a page number and a list of long option
	/// values.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RASGetRankReq")]
	public class RASGetRankReq : global::ProtoBuf.IExtensible, IReq
	{
		public RASGetRankReq() {}
        #region Fields

        /// <summary>
        /// Unset mode reads as 0, indistinguishable from an explicit 0 except through
        /// modeSpecified.
        /// </summary>
        private int? _mode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mode
        {
            get { return _mode ?? default(int); }
            set { _mode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modeSpecified
        {
            get { return _mode != null; }
            set
            {
                if (value == (_mode == null))
                {
                    _mode = value ? mode : (int?)null;
                }
            }
        }
        private bool ShouldSerializemode() { return modeSpecified; }
        private void Resetmode() { modeSpecified = false; }

        /// <summary>
        /// Absent rankType reads as enmRankType_None; the enum is written as its underlying
        /// integer.
        /// </summary>
        private RankType? _rankType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RankType rankType
        {
            get { return _rankType ?? RankType.enmRankType_None; }
            set { _rankType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rankTypeSpecified
        {
            get { return _rankType != null; }
            set
            {
                if (value == (_rankType == null))
                {
                    _rankType = value ? rankType : (RankType?)null;
                }
            }
        }
        private bool ShouldSerializerankType() { return rankTypeSpecified; }
        private void ResetrankType() { rankTypeSpecified = false; }

        /// <summary>
        /// No range check is made here; any int, including 0 and negatives, is stored and sent as
        /// given.
        /// </summary>
        private int? _pageID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pageID
        {
            get { return _pageID ?? default(int); }
            set { _pageID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pageIDSpecified
        {
            get { return _pageID != null; }
            set
            {
                if (value == (_pageID == null))
                {
                    _pageID = value ? pageID : (int?)null;
                }
            }
        }
        private bool ShouldSerializepageID() { return pageIDSpecified; }
        private void ResetpageID() { pageIDSpecified = false; }

        /// <summary>
        /// An empty list writes nothing for field 4, so a receiver cannot tell an empty list from
        /// one that was never sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _optionArr = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(4, Name = @"optionArr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> optionArr
        {
            get { return _optionArr; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
	
	/// <summary>
	/// Paged ranking response: fields 2 to 4 mirror the request's mode, rankType and pageID under
	/// shifted numbers, followed by the result rows, the total page count and a list of RankType
	/// values.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RASGetRankResp")]
	public class RASGetRankResp : global::ProtoBuf.IExtensible, IResp
	{
		public RASGetRankResp() {}
        #region Fields
        
        /// <summary>
        /// ZigZag here, unlike the TwosComplement int fields below, so a negative code like -1
        /// encodes as 1 in a single byte.
        /// </summary>
        private int? _nErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nErrorCode
        {
            get { return _nErrorCode ?? default(int); }
            set { _nErrorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nErrorCodeSpecified
        {
            get { return _nErrorCode != null; }
            set
            {
                if (value == (_nErrorCode == null))
                {
                    _nErrorCode = value ? nErrorCode : (int?)null;
                }
            }
        }
        private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
        private void ResetnErrorCode() { nErrorCodeSpecified = false; }

        private int? _mode;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mode
        {
            get { return _mode ?? default(int); }
            set { _mode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modeSpecified
        {
            get { return _mode != null; }
            set
            {
                if (value == (_mode == null))
                {
                    _mode = value ? mode : (int?)null;
                }
            }
        }
        private bool ShouldSerializemode() { return modeSpecified; }
        private void Resetmode() { modeSpecified = false; }

        private RankType? _rankType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RankType rankType
        {
            get { return _rankType ?? RankType.enmRankType_None; }
            set { _rankType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rankTypeSpecified
        {
            get { return _rankType != null; }
            set
            {
                if (value == (_rankType == null))
                {
                    _rankType = value ? rankType : (RankType?)null;
                }
            }
        }
        private bool ShouldSerializerankType() { return rankTypeSpecified; }
        private void ResetrankType() { rankTypeSpecified = false; }

        private int? _pageID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pageID
        {
            get { return _pageID ?? default(int); }
            set { _pageID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pageIDSpecified
        {
            get { return _pageID != null; }
            set
            {
                if (value == (_pageID == null))
                {
                    _pageID = value ? pageID : (int?)null;
                }
            }
        }
        private bool ShouldSerializepageID() { return pageIDSpecified; }
        private void ResetpageID() { pageIDSpecified = false; }

        /// <summary>
        /// Rows are nested messages, each written as a length-delimited field 5 entry in list
        /// order, and read back appended in that same order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankInfoUnit> _rankInfoList = new global::System.Collections.Generic.List<RankInfoUnit>();
        [global::ProtoBuf.ProtoMember(5, Name = @"rankInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankInfoUnit> rankInfoList
        {
            get { return _rankInfoList; }
        }

        /// <summary>
        /// Absent reads as 0, so a 0 from the getter alone does not say whether the sender reported
        /// zero pages or omitted the field.
        /// </summary>
        private int? _totalPageID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"totalPageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalPageID
        {
            get { return _totalPageID ?? default(int); }
            set { _totalPageID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalPageIDSpecified
        {
            get { return _totalPageID != null; }
            set
            {
                if (value == (_totalPageID == null))
                {
                    _totalPageID = value ? totalPageID : (int?)null;
                }
            }
        }
        private bool ShouldSerializetotalPageID() { return totalPageIDSpecified; }
        private void ResettotalPageID() { totalPageIDSpecified = false; }

        /// <summary>
        /// Enum values are written as their integers, one tagged entry each; a value the local
        /// RankType does not define may still be stored, because C# enums accept any underlying
        /// integer.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankType> _openRank = new global::System.Collections.Generic.List<RankType>();
        [global::ProtoBuf.ProtoMember(7, Name = @"openRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<RankType> openRank
        {
            get { return _openRank; }
        }

        /// <summary>
        /// Unknown fields a newer peer might add to this response are kept here and not dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
