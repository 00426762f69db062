/*
 * Request with an optional gender filter, built on the same nullable backing-store pattern as the
 * other requests.
 */
namespace RALSAVO {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RLSGetNearbyPeopleReq")]
	public class RLSGetNearbyPeopleReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
	{
		
		private Gender? _gender;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Gender gender
		{
			// An absent gender reads as enmGender_Unknown. genderSpecified separates that default
			// from an explicitly sent value.
			get { return _gender ?? Gender.enmGender_Unknown; }
			set { _gender = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool genderSpecified
		{
			get { return _gender != null; }
			// Setting the flag to true on an absent gender stores enmGender_Unknown, so it is then
			// serialized.
			set { if (value == (_gender == null)) _gender = value ? this.gender : (Gender?)null; }
		}
		private bool ShouldSerializegender() { return genderSpecified; }
		private void Resetgender() { genderSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
