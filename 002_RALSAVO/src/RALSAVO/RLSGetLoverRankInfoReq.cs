/*
 * Request carrying a list of role ids and an optional rank type. The list is always present but
 * may be empty; the rank type uses the nullable-presence pattern.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetLoverRankInfoReq")]
	public class RLSGetLoverRankInfoReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		
		/// <summary>
		/// This field is not marked as packed, so each id is written with its own tag. Decoding
		/// appends to the existing list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _arrRoleID = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(1, Name=@"arrRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> arrRoleID
		{
			get { return _arrRoleID; }
		}
	  
		private RankType? _rankType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public RankType rankType
		{
			// When absent, the getter returns enmRankType_None. rankTypeSpecified is the only way
			// to tell that default from a rank type that was sent explicitly.
			get { return _rankType ?? RankType.enmRankType_None; }
			set { _rankType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rankTypeSpecified
		{
			get { return _rankType != null; }
			// Setting the flag to true on an absent rank type stores enmRankType_None, so that
			// value is then serialized.
			set { if (value == (_rankType == null)) _rankType = value ? this.rankType : (RankType?)null; }
		}
		private bool ShouldSerializerankType() { return rankTypeSpecified; }
		private void ResetrankType() { rankTypeSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
