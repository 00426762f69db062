/*
 * Defines protobuf-net contracts for one exchange. A request names a target ID, a card value and a
 * message, and a response echoes the target ID with an error code. A notification carries both
 * parties' IDs and names alongside the card and message, and a reply request carries both IDs, an
 * AnswerResultType and a card value. Each class is independent and holds optional nullable fields,
 * each exposed through a value property, a Specified flag and ShouldSerialize/Reset methods that
 * protobuf-net finds by name. Each class also has an extension object that keeps unknown tags. The
 * same field name takes different tags across classes: confesseeID is tag 1 in the request, 2 in
 * the response and 3 in the notification, so each contract must be edited on its own.
 */
namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSConfessReq")]
	public class RLSConfessReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		public RLSConfessReq() {}
		
		private long? _confesseeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confesseeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long confesseeID
		{
			// An absent target ID reads as 0, so a sender that never assigns confesseeID sends no
			// tag and the receiver sees 0.
			get { return _confesseeID ?? default(long); }
			set { _confesseeID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confesseeIDSpecified
		{
			get { return _confesseeID != null; }
			set { if (value == (_confesseeID == null)) _confesseeID = value ? confesseeID : (long?)null; }
		}
		private bool ShouldSerializeconfesseeID() { return confesseeIDSpecified; }
		private void ResetconfesseeID() { confesseeIDSpecified = false; }
		
		/// <summary>
		/// A uint with TwosComplement encodes as a plain unsigned varint, so values up to
		/// 4294967295 fit in at most five bytes.
		/// </summary>
		private uint? _confessIDCard;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confessIDCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint confessIDCard
		{
			get { return _confessIDCard ?? default(uint); }
			set { _confessIDCard = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confessIDCardSpecified
		{
			get { return _confessIDCard != null; }
			// As with the other flags, turning this on for an absent card stores 0 and makes it
			// present, and turning it off discards the stored value.
			set { if (value == (_confessIDCard == null)) _confessIDCard = value ? confessIDCard : (uint?)null; }
		}
		private bool ShouldSerializeconfessIDCard() { return confessIDCardSpecified; }
		private void ResetconfessIDCard() { confessIDCardSpecified = false; }
		
		private string _msg;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string msg
		{
			// Null and an empty message both read as "", but only an assigned message, even an
			// empty one, is written to the wire.
			get { return _msg ?? ""; }
			set { _msg = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool msgSpecified
		{
			get { return _msg != null; }
			set { if (value == (_msg == null)) _msg = value ? msg : (string)null; }
		}
		private bool ShouldSerializemsg() { return msgSpecified; }
		private void Resetmsg() { msgSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSConfessResp")]
	public class RLSConfessResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		public RLSConfessResp() {}
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag encoding again keeps negative error codes to a few bytes, and an absent code
		/// reads as 0.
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
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
		}
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private long? _confesseeID;
		/// <summary>
		/// Tag 2 here, where the request uses tag 1 for the same ID, because tag 1 is taken by the
		/// error code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confesseeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long confesseeID
		{
			get { return _confesseeID ?? default(long); }
			set { _confesseeID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confesseeIDSpecified
		{
			get { return _confesseeID != null; }
			set { if (value == (_confesseeID == null)) _confesseeID = value ? confesseeID : (long?)null; }
		}
		private bool ShouldSerializeconfesseeID() { return confesseeIDSpecified; }
		private void ResetconfesseeID() { confesseeIDSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSConfessNoti")]
	public class RLSConfessNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
	{
		public RLSConfessNoti() {}
		
		/// <summary>
		/// Both party IDs and both names travel together: confesserID and its name at tags 1 and 2,
		/// confesseeID and its name at tags 3 and 4.
		/// </summary>
		private long? _confesserID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confesserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long confesserID
		{
			get { return _confesserID ?? default(long); }
			set { _confesserID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confesserIDSpecified
		{
			get { return _confesserID != null; }
			set { if (value == (_confesserID == null)) _confesserID = value ? confesserID : (long?)null; }
		}
		private bool ShouldSerializeconfesserID() { return confesserIDSpecified; }
		private void ResetconfesserID() { confesserIDSpecified = false; }
		
		private string _confesserName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confesserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string confesserName
		{
			// An unsent name reads as an empty string, so a receiver can display it without a null
			// check but cannot tell it from a name sent as "".
			get { return _confesserName ?? ""; }
			set { _confesserName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confesserNameSpecified
		{
			get { return _confesserName != null; }
			set { if (value == (_confesserName == null)) _confesserName = value ? confesserName : (string)null; }
		}
		private bool ShouldSerializeconfesserName() { return confesserNameSpecified; }
		private void ResetconfesserName() { confesserNameSpecified = false; }
		
		private long? _confesseeID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"confesseeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long confesseeID
		{
			get { return _confesseeID ?? default(long); }
			set { _confesseeID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confesseeIDSpecified
		{
			get { return _confesseeID != null; }
			set { if (value == (_confesseeID == null)) _confesseeID = value ? confesseeID : (long?)null; }
		}
		private bool ShouldSerializeconfesseeID() { return confesseeIDSpecified; }
		private void ResetconfesseeID() { confesseeIDSpecified = false; }
		
		private string _confesseeName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"confesseeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string confesseeName
		{
			get { return _confesseeName ?? ""; }
			set { _confesseeName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confesseeNameSpecified
		{
			get { return _confesseeName != null; }
			// The flag toggles presence only. Setting it true when absent stores "" because the
			// getter maps null to empty.
			set { if (value == (_confesseeName == null)) _confesseeName = value ? confesseeName : (string)null; }
		}
		private bool ShouldSerializeconfesseeName() { return confesseeNameSpecified; }
		private void ResetconfesseeName() { confesseeNameSpecified = false; }
		
		private uint? _confessIDCard;
		/// <summary>
		/// Same uint type and encoding as the request's card field, here at tag 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"confessIDCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint confessIDCard
		{
			get { return _confessIDCard ?? default(uint); }
			set { _confessIDCard = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confessIDCardSpecified
		{
			get { return _confessIDCard != null; }
			set { if (value == (_confessIDCard == null)) _confessIDCard = value ? confessIDCard : (uint?)null; }
		}
		private bool ShouldSerializeconfessIDCard() { return confessIDCardSpecified; }
		private void ResetconfessIDCard() { confessIDCardSpecified = false; }
		
		private string _msg;
		/// <summary>
		/// The message sits at tag 6 here but tag 3 in the request, so copying between the two must
		/// go through the properties, not raw bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string msg
		{
			get { return _msg ?? ""; }
			set { _msg = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool msgSpecified
		{
			get { return _msg != null; }
			set { if (value == (_msg == null)) _msg = value ? msg : (string)null; }
		}
		private bool ShouldSerializemsg() { return msgSpecified; }
		private void Resetmsg() { msgSpecified = false; }
		
		/// <summary>
		/// Unknown tags from a newer schema are kept here and written back out when the instance is
		/// serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The IDs are ordered confessee then confesser at tags 1 and 2, the reverse of the
	/// notification's order.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSAnswerConfessReq")]
	public class RLSAnswerConfessReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		public RLSAnswerConfessReq() {}
		
		private long? _confesseeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confesseeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long confesseeID
		{
			get { return _confesseeID ?? default(long); }
			set { _confesseeID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confesseeIDSpecified
		{
			get { return _confesseeID != null; }
			set { if (value == (_confesseeID == null)) _confesseeID = value ? confesseeID : (long?)null; }
		}
		private bool ShouldSerializeconfesseeID() { return confesseeIDSpecified; }
		private void ResetconfesseeID() { confesseeIDSpecified = false; }
		
		private long? _confesserID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confesserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long confesserID
		{
			get { return _confesserID ?? default(long); }
			set { _confesserID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confesserIDSpecified
		{
			get { return _confesserID != null; }
			set { if (value == (_confesserID == null)) _confesserID = value ? confesserID : (long?)null; }
		}
		private bool ShouldSerializeconfesserID() { return confesserIDSpecified; }
		private void ResetconfesserID() { confesserIDSpecified = false; }
		
		private AnswerResultType? _confessResult;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"confessResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public AnswerResultType confessResult
		{
			// An absent result reads as enmAnswerResultType_None, so only confessResultSpecified
			// tells a missing result from an explicit None.
			get { return _confessResult ?? AnswerResultType.enmAnswerResultType_None; }
			set { _confessResult = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confessResultSpecified
		{
			get { return _confessResult != null; }
			// Turning the flag on for an absent result stores enmAnswerResultType_None and makes
			// it present. The enum then goes on the wire as its underlying integer.
			set { if (value == (_confessResult == null)) _confessResult = value ? confessResult : (AnswerResultType?)null; }
		}
		private bool ShouldSerializeconfessResult() { return confessResultSpecified; }
		private void ResetconfessResult() { confessResultSpecified = false; }
		
		private int? _confessIDCard;
		/// <summary>
		/// Declared as int here, so under TwosComplement values 0 to 127 take one byte and any
		/// negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"confessIDCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int confessIDCard
		{
			get { return _confessIDCard ?? default(int); }
			set { _confessIDCard = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confessIDCardSpecified
		{
			get { return _confessIDCard != null; }
			// Flag semantics match every other field: only a change in presence alters the stored
			// value, and a redundant set is ignored.
			set { if (value == (_confessIDCard == null)) _confessIDCard = value ? confessIDCard : (int?)null; }
		}
		private bool ShouldSerializeconfessIDCard() { return confessIDCardSpecified; }
		private void ResetconfessIDCard() { confessIDCardSpecified = false; }
		
		/// <summary>
		/// Created only on demand through GetExtensionObject, so instances that never meet unknown
		/// tags keep this field null.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
