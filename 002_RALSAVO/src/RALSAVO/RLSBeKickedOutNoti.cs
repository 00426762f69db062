/*
 * Protobuf-net message that carries one optional string, the kicker name. A nullable backing field
 * tracks whether the name is present, so an unset name is left off the wire while reads still get
 * an empty string. Unknown fields read during deserialization are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSBeKickedOutNoti")]
	[global::System.Serializable]
	public class RLSBeKickedOutNoti : global::ProtoBuf.IExtensible, INoti
	{
		public RLSBeKickedOutNoti()
		{
		}
		
		private string _kickerName;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="kickerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string kickerName
		{
			// When the field is absent this returns an empty string, but kickerNameSpecified stays
			// false until something is assigned.
			get { return _kickerName ?? ""; }
			set { _kickerName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool kickerNameSpecified
		{
			get { return _kickerName != null; }
			set
			{
				if (value == (_kickerName == null))
				{
					_kickerName = value ? this.kickerName : null;
				}
			}
		}
		private bool ShouldSerializekickerName() { return kickerNameSpecified; }
		private void ResetkickerName() { kickerNameSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
