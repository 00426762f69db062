/*
 * Defines two protobuf-net message contracts that carry a friend intimacy value between two role
 * IDs. The response adds an error code, and the notification adds a title string and a level.
 * Every field sits in a nullable backing value, so the wire form can tell "not sent" apart from
 * "sent as zero". Each property has a matching Specified flag and a ShouldSerialize/Reset pair
 * that protobuf-net finds by naming convention. The two classes share no state, and their tags are
 * numbered separately: roleID is tag 2 in the response but tag 1 in the notification.
 */
namespace RALSAVO
{
	/// <summary>
	/// The ProtoContract name is the message name used in the protobuf schema, and Serializable
	/// also lets the runtime binary serializer copy instances.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSUpdateFriendIntimacyResp")]
	public class RLSUpdateFriendIntimacyResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		public RLSUpdateFriendIntimacyResp() {}
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag keeps small negative codes small on the wire: -1 encodes as varint 1 in one byte,
		/// while a two's-complement varint of -1 takes ten bytes. Changing the tag or DataFormat
		/// breaks decoding by peers built against the current layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An unset or undecoded field reads as 0, so callers must check nErrorCodeSpecified to
			// tell a missing code from a real 0.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			// The assignment runs only when the flag actually changes. Setting true on an absent
			// field stores the getter's current value, making the field present, and setting false
			// on a present field clears it to null. For example, with _nErrorCode null,
			// nErrorCodeSpecified = true leaves nErrorCode at 0 but now writes that 0 to the wire.
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? nErrorCode : (int?)null; }
		}
		/// <summary>
		/// protobuf-net calls ShouldSerialize&lt;Name&gt; by convention and omits the tag when it
		/// returns false. Reset&lt;Name&gt; is the matching convention that returns the member to
		/// absent.
		/// </summary>
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private long? _roleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long roleID
		{
			get { return _roleID ?? default(long); }
			set { _roleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roleIDSpecified
		{
			get { return _roleID != null; }
			set { if (value == (_roleID == null)) _roleID = value ? roleID : (long?)null; }
		}
		private bool ShouldSerializeroleID() { return roleIDSpecified; }
		private void ResetroleID() { roleIDSpecified = false; }
		
		private long? _friendID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long friendID
		{
			get { return _friendID ?? default(long); }
			set { _friendID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool friendIDSpecified
		{
			get { return _friendID != null; }
			set { if (value == (_friendID == null)) _friendID = value ? friendID : (long?)null; }
		}
		private bool ShouldSerializefriendID() { return friendIDSpecified; }
		private void ResetfriendID() { friendIDSpecified = false; }
		
		private int? _currentIntimacy;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currentIntimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentIntimacy
		{
			get { return _currentIntimacy ?? default(int); }
			// Assigning any value, even 0, marks intimacy present, so an explicit 0 is sent
			// instead of being omitted.
			set { _currentIntimacy = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool currentIntimacySpecified
		{
			get { return _currentIntimacy != null; }
			set { if (value == (_currentIntimacy == null)) _currentIntimacy = value ? currentIntimacy : (int?)null; }
		}
		private bool ShouldSerializecurrentIntimacy() { return currentIntimacySpecified; }
		private void ResetcurrentIntimacy() { currentIntimacySpecified = false; }
		
		/// <summary>
		/// Holds data from tags this class does not declare, so a message that is decoded and then
		/// written again keeps fields from a newer schema. Extensible.GetExtensionObject creates
		/// the holder lazily, and only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSUpdateFriendIntimacyNoti")]
	public class RLSUpdateFriendIntimacyNoti : global::ProtoBuf.IExtensible, global::ProtoBuf.INoti
	{
		public RLSUpdateFriendIntimacyNoti() {}
		
		/// <summary>
		/// Tag 1 here, unlike the response, so the two contracts cannot be decoded as each other.
		/// </summary>
		private long? _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long roleID
		{
			get { return _roleID ?? default(long); }
			set { _roleID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roleIDSpecified
		{
			get { return _roleID != null; }
			set { if (value == (_roleID == null)) _roleID = value ? roleID : (long?)null; }
		}
		private bool ShouldSerializeroleID() { return roleIDSpecified; }
		private void ResetroleID() { roleIDSpecified = false; }
		
		private long? _friendID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long friendID
		{
			get { return _friendID ?? default(long); }
			set { _friendID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool friendIDSpecified
		{
			get { return _friendID != null; }
			set { if (value == (_friendID == null)) _friendID = value ? friendID : (long?)null; }
		}
		private bool ShouldSerializefriendID() { return friendIDSpecified; }
		private void ResetfriendID() { friendIDSpecified = false; }
		
		private int? _currentIntimacy;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currentIntimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentIntimacy
		{
			get { return _currentIntimacy ?? default(int); }
			set { _currentIntimacy = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool currentIntimacySpecified
		{
			get { return _currentIntimacy != null; }
			set { if (value == (_currentIntimacy == null)) _currentIntimacy = value ? currentIntimacy : (int?)null; }
		}
		private bool ShouldSerializecurrentIntimacy() { return currentIntimacySpecified; }
		private void ResetcurrentIntimacy() { currentIntimacySpecified = false; }
		
		private string _szFriendTitle;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szFriendTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szFriendTitle
		{
			// The getter maps null to an empty string, but szFriendTitleSpecified still tracks
			// null. An explicitly assigned "" is therefore serialized as an empty string, while an
			// unset title is left out.
			get { return _szFriendTitle ?? ""; }
			set { _szFriendTitle = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szFriendTitleSpecified
		{
			get { return _szFriendTitle != null; }
			set { if (value == (_szFriendTitle == null)) _szFriendTitle = value ? szFriendTitle : (string)null; }
		}
		private bool ShouldSerializeszFriendTitle() { return szFriendTitleSpecified; }
		private void ResetszFriendTitle() { szFriendTitleSpecified = false; }
		
		private int? _nFriendLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nFriendLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFriendLevel
		{
			// An absent level reads as 0. Only nFriendLevelSpecified shows whether level 0 was
			// actually sent.
			get { return _nFriendLevel ?? default(int); }
			set { _nFriendLevel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nFriendLevelSpecified
		{
			get { return _nFriendLevel != null; }
			set { if (value == (_nFriendLevel == null)) _nFriendLevel = value ? nFriendLevel : (int?)null; }
		}
		private bool ShouldSerializenFriendLevel() { return nFriendLevelSpecified; }
		private void ResetnFriendLevel() { nFriendLevelSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
