/*
 * Request message with one optional unsigned guild ID. Its presence is tracked apart from its
 * value, so a guild ID of 0 can be sent explicitly or left out. protobuf-net calls
 * ShouldSerializeguildID to decide whether field 1 is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSGetApplyListReq")]
	[global::System.Serializable]
	public class RLSGetApplyListReq : global::ProtoBuf.IExtensible, IReq
	{
		public RLSGetApplyListReq()
		{
		}
		
		private uint? _guildID;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint guildID
		{
			get { return _guildID ?? default(uint); }
			set { _guildID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool guildIDSpecified
		{
			get { return _guildID != null; }
			set
			{
				// This acts only when the flag would change. Setting true on an unset field stores
				// the getter's default of 0, setting false on a set field clears it, and a call
				// that matches the current state does nothing.
				if (value == (_guildID == null))
				{
					_guildID = value ? this.guildID : (uint?)null;
				}
			}
		}
		private bool ShouldSerializeguildID() { return guildIDSpecified; }
		private void ResetguildID() { guildIDSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
