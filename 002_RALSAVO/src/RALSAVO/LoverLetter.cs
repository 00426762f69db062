/*
 * Defines a protobuf-net message with seven optional fields, each kept in a nullable backing field
 * so an unset field can be told apart from one set to its default value. Public getters return a
 * fallback (zero, empty string or FriendType.enmFriendType_None) when a field is unset, and each
 * Specified flag reports and toggles presence. protobuf-net calls the ShouldSerialize and Reset
 * methods by naming convention, so only set fields are written and a reset returns a field to
 * absent. Data for undeclared field numbers is held in the extension object.
 */
namespace RALSAVO
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoverLetter")]
	public class LoverLetter : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Each nullable field stays null until a setter, deserialization or its Specified flag
		/// fills it; null means the field is left out of the output.
		/// </summary>
		private long? _recerID;
		private long? _writerID;
		private string _writerName;
		private FriendType? _writeTime;
		private uint? _letterID;
		private string _letterText;
		private uint? _state;
		/// <summary>
		/// Created on demand by GetExtensionObject and keeps unknown wire fields, so reading and
		/// then writing a message carries them through.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		public LoverLetter() 
		{ 
		}
		/// <summary>
		/// When createIfMissing is false and no extra data was ever stored, this can return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative recerID or writerID takes ten bytes
		/// on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long recerID
		{
			// Reading an unset field gives 0 but does not mark it set, so the next serialize still
			// omits it.
			get { return _recerID ?? default(long); }
			set { _recerID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool recerIDSpecified
		{
			get { return _recerID != null; }
			// Acts only when the requested state differs from the current one. Setting true on an
			// unset field stores the getter's fallback (here 0) and makes it present; setting
			// false nulls it; setting true when already set keeps the stored value.
			set { if (value == (_recerID == null)) _recerID = value ? recerID : (long?)null; }
		}
		/// <summary>
		/// Returns false for an unset field, so protobuf-net skips writing it.
		/// </summary>
		private bool ShouldSerializerecerID() { return recerIDSpecified; }
		private void ResetrecerID() { recerIDSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"writerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long writerID
		{
			get { return _writerID ?? default(long); }
			set { _writerID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool writerIDSpecified
		{
			get { return _writerID != null; }
			set { if (value == (_writerID == null)) _writerID = value ? writerID : (long?)null; }
		}
		private bool ShouldSerializewriterID() { return writerIDSpecified; }
		private void ResetwriterID() { writerIDSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"writerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string writerName
		{
			// Unset reads as an empty string while writerNameSpecified stays false; assigning null
			// through this setter makes the field unset again.
			get { return _writerName ?? ""; }
			set { _writerName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool writerNameSpecified
		{
			get { return _writerName != null; }
			set { if (value == (_writerName == null)) _writerName = value ? writerName : (string)null; }
		}
		private bool ShouldSerializewriterName() { return writerNameSpecified; }
		private void ResetwriterName() { writerNameSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"writeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FriendType writeTime
		{
			// An unset writeTime reads as FriendType.enmFriendType_None.
			get { return _writeTime ?? FriendType.enmFriendType_None; }
			set { _writeTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool writeTimeSpecified
		{
			get { return _writeTime != null; }
			set { if (value == (_writeTime == null)) _writeTime = value ? writeTime : (FriendType?)null; }
		}
		private bool ShouldSerializewriteTime() { return writeTimeSpecified; }
		private void ResetwriteTime() { writeTimeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"letterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint letterID
		{
			get { return _letterID ?? default(uint); }
			set { _letterID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool letterIDSpecified
		{
			get { return _letterID != null; }
			set { if (value == (_letterID == null)) _letterID = value ? letterID : (uint?)null; }
		}
		private bool ShouldSerializeletterID() { return letterIDSpecified; }
		private void ResetletterID() { letterIDSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"letterText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string letterText
		{
			get { return _letterText ?? ""; }
			set { _letterText = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool letterTextSpecified
		{
			get { return _letterText != null; }
			set { if (value == (_letterText == null)) _letterText = value ? letterText : (string)null; }
		}
		private bool ShouldSerializeletterText() { return letterTextSpecified; }
		private void ResetletterText() { letterTextSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint state
		{
			get { return _state ?? default(uint); }
			set { _state = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool stateSpecified
		{
			get { return _state != null; }
			set { if (value == (_state == null)) _state = value ? state : (uint?)null; }
		}
		private bool ShouldSerializestate() { return stateSpecified; }
		/// <summary>
		/// Returns state to absent through the Specified setter; afterwards the getter returns 0.
		/// </summary>
		private void Resetstate() { stateSpecified = false; }
	}
	
}
