/*
 * Declares protobuf-net message contracts that only hold data: a role ID and picture index request
 * with a reply carrying an error code and role ID; a pay request with payer, account, zone, money,
 * a float amount, source channel, order and option, and a reply that adds a transaction ID plus
 * old and new money; and a role ID with guide stage request. Each field sits in a nullable or
 * reference backing field, so a value never set reads as a default yet is left off the wire. The
 * ...Specified properties expose and toggle that presence. protobuf-net calls the ShouldSerialize
 * and Reset methods by naming convention.
 */
namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBRemoveRolePicReq")]
	public partial class PDBRemoveRolePicReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		/// <summary>
		/// Every backing field starts null, so a freshly constructed instance encodes to an empty
		/// message until properties are assigned.
		/// </summary>
		public PDBRemoveRolePicReq() {}
		
		/// <summary>
		/// Null means the role ID was never set or was cleared, which is what separates "absent"
		/// from an explicit 0 when encoding.
		/// </summary>
		private long? _nRoleID;
		/// <summary>
		/// Tag 1 is the field's identity on the wire; renumbering it breaks decoding against any
		/// peer built from the same contract. TwosComplement writes a plain varint, so a negative
		/// long costs 10 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			// An absent role ID reads as 0, so this getter alone cannot tell a missing ID from an
			// explicit 0; check nRoleIDSpecified for that.
			get { return _nRoleID ?? default(long); }
			// Any assignment, 0 included, marks the field present and it will be encoded.
			set { _nRoleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			// Acts only when presence would change: with _nRoleID null, setting true stores the
			// getter's 0; with a value held, setting false nulls it. Setting true on a present
			// field leaves it alone, so an existing ID is never overwritten with 0, and setting
			// false on an absent one does nothing.
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		/// <summary>
		/// protobuf-net finds this through the ShouldSerialize{Name} convention; returning false
		/// skips the field when writing.
		/// </summary>
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		/// <summary>
		/// Matching Reset{Name} convention, used to put the member back to absent rather than to 0.
		/// </summary>
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		private int? _nPicIndex;
		/// <summary>
		/// Same presence scheme as nRoleID; tag 2 carries the picture index as an int varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nPicIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPicIndex
		{
			get { return _nPicIndex ?? default(int); }
			set { _nPicIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nPicIndexSpecified
		{
			get { return _nPicIndex != null; }
			set { if (value == (_nPicIndex == null)) _nPicIndex = value ? this.nPicIndex : (int?)null; }
		}
		private bool ShouldSerializenPicIndex() { return nPicIndexSpecified; }
		private void ResetnPicIndex() { nPicIndexSpecified = false; }
		
		/// <summary>
		/// Holds fields whose tags this contract does not declare, so they survive a decode
		/// followed by a re-encode; stays null until first needed.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The field is passed by ref so the Extensible helper can create and store the extension
		/// object on first use when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBRemoveRolePicResp")]
	public partial class PDBRemoveRolePicResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		/// <summary>
		/// Starts with both fields absent; setting neither produces a zero-length message.
		/// </summary>
		public PDBRemoveRolePicResp() {}
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag keeps small negative codes short: -1 is written as 1 and 1 as 2, each a single
		/// byte, whereas TwosComplement would spend 10 bytes on -1. Both ends must use the same
		/// format for tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An absent error code reads as 0, the same as an explicit 0; nErrorCodeSpecified
			// tells them apart.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			// Example: on a fresh instance, setting true stores 0 and the code is then written;
			// setting true again changes nothing.
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private long? _nRoleID;
		/// <summary>
		/// Tag 2 here, whereas the request uses tag 1 for nRoleID, because tag 1 holds the error
		/// code; each message has its own numbering.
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
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		/// <summary>
		/// Separate from the request's extension store; unknown fields are kept per instance.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBPayReq")]
	public partial class PDBPayReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		/// <summary>
		/// All eight fields start absent.
		/// </summary>
		public PDBPayReq() {}
		
		/// <summary>
		/// For strings the reference itself marks presence: null is absent, any non-null string,
		/// empty included, is present.
		/// </summary>
		private string _szPayer;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szPayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szPayer
		{
			// An absent payer reads as an empty string, so "" from the getter may mean unset or
			// explicitly empty.
			get { return _szPayer ?? ""; }
			// Assigning null clears presence just as setting szPayerSpecified to false would.
			set { _szPayer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szPayerSpecified
		{
			get { return _szPayer != null; }
			// Turning presence on for an absent string stores an empty string via the getter,
			// which will then be written under tag 1.
			set { if (value == (_szPayer == null)) _szPayer = value ? this.szPayer : (string)null; }
		}
		private bool ShouldSerializeszPayer() { return szPayerSpecified; }
		private void ResetszPayer() { szPayerSpecified = false; }
		
		private string _szAccountID;
		/// <summary>
		/// Tag 2; same nullable-string presence rules as szPayer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szAccountID
		{
			get { return _szAccountID ?? ""; }
			set { _szAccountID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szAccountIDSpecified
		{
			get { return _szAccountID != null; }
			set { if (value == (_szAccountID == null)) _szAccountID = value ? this.szAccountID : (string)null; }
		}
		private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
		private void ResetszAccountID() { szAccountIDSpecified = false; }
		
		private int? _nZoneID;
		/// <summary>
		/// Tag 3, written as a plain int varint, so a negative zone costs 10 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_nZoneID == null)) _nZoneID = value ? this.nZoneID : (int?)null; }
		}
		private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
		private void ResetnZoneID() { nZoneIDSpecified = false; }
		
		private int? _nMoney;
		/// <summary>
		/// Tag 4; negative amounts are accepted and encoded as 10-byte varints, and no range is
		/// checked here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMoney
		{
			get { return _nMoney ?? default(int); }
			set { _nMoney = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMoneySpecified
		{
			get { return _nMoney != null; }
			set { if (value == (_nMoney == null)) _nMoney = value ? this.nMoney : (int?)null; }
		}
		private bool ShouldSerializenMoney() { return nMoneySpecified; }
		private void ResetnMoney() { nMoneySpecified = false; }
		
		private float? _nRMB;
		/// <summary>
		/// FixedSize writes the float as exactly 4 bytes. A float keeps about 7 significant digits,
		/// so 123456.78 is stored as 123456.78125.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nRMB", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float nRMB
		{
			// Absent reads as 0f.
			get { return _nRMB ?? default(float); }
			set { _nRMB = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRMBSpecified
		{
			get { return _nRMB != null; }
			set { if (value == (_nRMB == null)) _nRMB = value ? this.nRMB : (float?)null; }
		}
		private bool ShouldSerializenRMB() { return nRMBSpecified; }
		private void ResetnRMB() { nRMBSpecified = false; }
		
		/// <summary>
		/// The enum travels as a varint of its numeric value; tag 6.
		/// </summary>
		private SourceChannel? _source;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SourceChannel source
		{
			// When absent the getter returns enmSourceChannel_Pay, yet nothing is written; a
			// receiver only sees the same value if its own contract falls back to it.
			get { return _source ?? SourceChannel.enmSourceChannel_Pay; }
			set { _source = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get { return _source != null; }
			// Turning presence on while absent stores enmSourceChannel_Pay, the getter's fallback,
			// which is then written explicitly.
			set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
		}
		private bool ShouldSerializesource() { return sourceSpecified; }
		private void Resetsource() { sourceSpecified = false; }
		
		private string _szOrder;
		/// <summary>
		/// Tag 7; empty-string-when-absent rule as for the other strings.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"szOrder", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szOrder
		{
			get { return _szOrder ?? ""; }
			set { _szOrder = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szOrderSpecified
		{
			get { return _szOrder != null; }
			set { if (value == (_szOrder == null)) _szOrder = value ? this.szOrder : (string)null; }
		}
		private bool ShouldSerializeszOrder() { return szOrderSpecified; }
		private void ResetszOrder() { szOrderSpecified = false; }
		
		private string _szOption;
		/// <summary>
		/// Tag 8; this field appears only in the request, not in PDBPayResp.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"szOption", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szOption
		{
			get { return _szOption ?? ""; }
			set { _szOption = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szOptionSpecified
		{
			get { return _szOption != null; }
			set { if (value == (_szOption == null)) _szOption = value ? this.szOption : (string)null; }
		}
		private bool ShouldSerializeszOption() { return szOptionSpecified; }
		private void ResetszOption() { szOptionSpecified = false; }
		
		/// <summary>
		/// Unknown-field store for the pay request, created lazily through GetExtensionObject
		/// below.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBPayResp")]
	public partial class PDBPayResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		/// <summary>
		/// All eleven fields start absent.
		/// </summary>
		public PDBPayResp() {}
		
		private int? _nErrorCode;
		/// <summary>
		/// Error code under tag 1 with ZigZag, matching PDBRemoveRolePicResp so negative codes stay
		/// short.
		/// </summary>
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
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private string _szPayer;
		/// <summary>
		/// Tags 2 to 8 carry the request's first seven fields in the same order, each shifted up by
		/// one because tag 1 holds the error code; szOption has no counterpart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szPayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szPayer
		{
			get { return _szPayer ?? ""; }
			set { _szPayer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szPayerSpecified
		{
			get { return _szPayer != null; }
			set { if (value == (_szPayer == null)) _szPayer = value ? this.szPayer : (string)null; }
		}
		private bool ShouldSerializeszPayer() { return szPayerSpecified; }
		private void ResetszPayer() { szPayerSpecified = false; }
		
		private string _szAccountID;
		/// <summary>
		/// Tag 3 here versus tag 2 in PDBPayReq.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szAccountID
		{
			get { return _szAccountID ?? ""; }
			set { _szAccountID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szAccountIDSpecified
		{
			get { return _szAccountID != null; }
			set { if (value == (_szAccountID == null)) _szAccountID = value ? this.szAccountID : (string)null; }
		}
		private bool ShouldSerializeszAccountID() { return szAccountIDSpecified; }
		private void ResetszAccountID() { szAccountIDSpecified = false; }
		
		private int? _nZoneID;
		/// <summary>
		/// Tag 4 here versus tag 3 in the request.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_nZoneID == null)) _nZoneID = value ? this.nZoneID : (int?)null; }
		}
		private bool ShouldSerializenZoneID() { return nZoneIDSpecified; }
		private void ResetnZoneID() { nZoneIDSpecified = false; }
		
		private int? _nMoney;
		/// <summary>
		/// Tag 5; nothing in this class ties nMoney to nOldMoney or nNewMoney.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMoney
		{
			get { return _nMoney ?? default(int); }
			set { _nMoney = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMoneySpecified
		{
			get { return _nMoney != null; }
			set { if (value == (_nMoney == null)) _nMoney = value ? this.nMoney : (int?)null; }
		}
		private bool ShouldSerializenMoney() { return nMoneySpecified; }
		private void ResetnMoney() { nMoneySpecified = false; }
		
		private float? _nRMB;
		/// <summary>
		/// Tag 6, 4-byte float, same precision limits as in the request.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nRMB", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float nRMB
		{
			get { return _nRMB ?? default(float); }
			set { _nRMB = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRMBSpecified
		{
			get { return _nRMB != null; }
			set { if (value == (_nRMB == null)) _nRMB = value ? this.nRMB : (float?)null; }
		}
		private bool ShouldSerializenRMB() { return nRMBSpecified; }
		private void ResetnRMB() { nRMBSpecified = false; }
		
		private SourceChannel? _source;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SourceChannel source
		{
			// Same enmSourceChannel_Pay fallback as the request when the field is absent.
			get { return _source ?? SourceChannel.enmSourceChannel_Pay; }
			set { _source = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get { return _source != null; }
			set { if (value == (_source == null)) _source = value ? this.source : (SourceChannel?)null; }
		}
		private bool ShouldSerializesource() { return sourceSpecified; }
		private void Resetsource() { sourceSpecified = false; }
		
		private string _szOrder;
		/// <summary>
		/// Tag 8 for the order string, one higher than in the request.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"szOrder", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szOrder
		{
			get { return _szOrder ?? ""; }
			set { _szOrder = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szOrderSpecified
		{
			get { return _szOrder != null; }
			set { if (value == (_szOrder == null)) _szOrder = value ? this.szOrder : (string)null; }
		}
		private bool ShouldSerializeszOrder() { return szOrderSpecified; }
		private void ResetszOrder() { szOrderSpecified = false; }
		
		private string _szTransID;
		/// <summary>
		/// Tag 9; exists only in the response.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"szTransID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szTransID
		{
			get { return _szTransID ?? ""; }
			set { _szTransID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szTransIDSpecified
		{
			get { return _szTransID != null; }
			set { if (value == (_szTransID == null)) _szTransID = value ? this.szTransID : (string)null; }
		}
		private bool ShouldSerializeszTransID() { return szTransIDSpecified; }
		private void ResetszTransID() { szTransIDSpecified = false; }
		
		private int? _nOldMoney;
		/// <summary>
		/// Tag 10; tracked independently of the other money fields, absent reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nOldMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nOldMoney
		{
			get { return _nOldMoney ?? default(int); }
			set { _nOldMoney = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nOldMoneySpecified
		{
			get { return _nOldMoney != null; }
			set { if (value == (_nOldMoney == null)) _nOldMoney = value ? this.nOldMoney : (int?)null; }
		}
		private bool ShouldSerializenOldMoney() { return nOldMoneySpecified; }
		private void ResetnOldMoney() { nOldMoneySpecified = false; }
		
		private int? _nNewMoney;
		/// <summary>
		/// Tag 11; set and checked separately, so a reply may carry nNewMoney without nOldMoney.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nNewMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNewMoney
		{
			get { return _nNewMoney ?? default(int); }
			set { _nNewMoney = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNewMoneySpecified
		{
			get { return _nNewMoney != null; }
			set { if (value == (_nNewMoney == null)) _nNewMoney = value ? this.nNewMoney : (int?)null; }
		}
		private bool ShouldSerializenNewMoney() { return nNewMoneySpecified; }
		private void ResetnNewMoney() { nNewMoneySpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown-field store for the pay response.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGuideStageReq")]
	public partial class PDBGuideStageReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		/// <summary>
		/// Both fields start absent.
		/// </summary>
		public PDBGuideStageReq() {}
		
		private long? _nRoleID;
		/// <summary>
		/// Tag 1 here, matching PDBRemoveRolePicReq.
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
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		/// <summary>
		/// Enum stored as varint of its numeric value under tag 2.
		/// </summary>
		private GuideStage? _guideStage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guideStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GuideStage guideStage
		{
			// Absent reads as enmGuideStage_None, indistinguishable from an explicit
			// enmGuideStage_None unless guideStageSpecified is checked.
			get { return _guideStage ?? GuideStage.enmGuideStage_None; }
			set { _guideStage = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool guideStageSpecified
		{
			get { return _guideStage != null; }
			// Turning presence on while absent stores enmGuideStage_None, which is then written;
			// turning it off clears any stage.
			set { if (value == (_guideStage == null)) _guideStage = value ? this.guideStage : (GuideStage?)null; }
		}
		private bool ShouldSerializeguideStage() { return guideStageSpecified; }
		private void ResetguideStage() { guideStageSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown-field store for the guide stage request.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
