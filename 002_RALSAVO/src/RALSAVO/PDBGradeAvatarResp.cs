/*
 * A protobuf-net response message carrying an error code, role ID, source channel, an ID, avatar
 * and skill data, and a failure flag. Each optional scalar is stored in a nullable field. Its
 * getter substitutes a default when the field is unset, and its Specified property,
 * ShouldSerialize and Reset methods let the serializer skip unset fields. Wire fields it does not
 * recognise go to the extension object.
 */
namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBGradeAvatarResp")]
	public class PDBGradeAvatarResp : global::ProtoBuf.IExtensible, global::ProtoBuf.IResp
	{
		public PDBGradeAvatarResp() {}
		
		private int? _nErrorCode;
		/// <summary>
		/// ZigZag encoding keeps negative error codes short on the wire, where plain
		/// two's-complement varints would spend ten bytes on each negative value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int nErrorCode
		{
			// An unset code reads as 0, and reading it does not mark it as set.
			get { return _nErrorCode ?? default(int); }
			set { _nErrorCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get { return _nErrorCode != null; }
			// This acts only when the requested state differs from the current one. Setting true
			// on an unset field stores the getter's default, so the field becomes present as 0.
			// Setting false clears it.
			set { if (value == (_nErrorCode == null)) _nErrorCode = value ? this.nErrorCode : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds these two methods by name, so the code is written only when
		/// nErrorCodeSpecified is true.
		/// </summary>
		private bool ShouldSerializenErrorCode() { return nErrorCodeSpecified; }
		private void ResetnErrorCode() { nErrorCodeSpecified = false; }
		
		private long? _nRoleID;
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
		
		private SourceChannel? _source;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SourceChannel source
		{
			// An unset source reads as enmSourceChannel_Advente but stays unspecified, so it is
			// not serialized.
			get { return _source ?? SourceChannel.enmSourceChannel_Advente; }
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
		
		private int? _nID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nID
		{
			get { return _nID ?? default(int); }
			set { _nID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nIDSpecified
		{
			get { return _nID != null; }
			set { if (value == (_nID == null)) _nID = value ? this.nID : (int?)null; }
		}
		private bool ShouldSerializenID() { return nIDSpecified; }
		private void ResetnID() { nIDSpecified = false; }
		
		private AvatarInfo _stAvatarInfo;
		/// <summary>
		/// Message members have no Specified pair: null means the field is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stAvatarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AvatarInfo stAvatarInfo
		{
			get { return _stAvatarInfo; }
			set { _stAvatarInfo = value; }
		}
		
		private RoleSkillInfo _stRoleSkillInfo;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleSkillInfo stRoleSkillInfo
		{
			get { return _stRoleSkillInfo; }
			set { _stRoleSkillInfo = value; }
		}
		
		private bool? _bFail;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bFail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bFail
		{
			// An unset flag reads false, the same as an explicit false; only bFailSpecified tells
			// the two apart.
			get { return _bFail ?? default(bool); }
			set { _bFail = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bFailSpecified
		{
			get { return _bFail != null; }
			set { if (value == (_bFail == null)) _bFail = value ? this.bFail : (bool?)null; }
		}
		private bool ShouldSerializebFail() { return bFailSpecified; }
		private void ResetbFail() { bFailSpecified = false; }
		
		/// <summary>
		/// This holds fields read from the wire that match no member, so they survive a
		/// re-serialize. It is created lazily when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
