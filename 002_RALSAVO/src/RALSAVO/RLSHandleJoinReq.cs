/*
 * Request message with a role ID, a guild ID, an answer choice and a repeated list of signed
 * 64-bit values. Each scalar has a nullable backing field, a Specified flag and
 * ShouldSerialize/Reset methods, which protobuf-net uses to write only the fields that were
 * assigned. dealList is created with the object and has no setter, so it is filled in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSHandleJoinReq")]
	[global::System.Serializable]
	public class RLSHandleJoinReq : global::ProtoBuf.IExtensible, IReq
	{
		public RLSHandleJoinReq()
		{
		}
		
		private long? _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set
			{
				if (value == (_roleID == null))
				{
					_roleID = value ? this.roleID : (long?)null;
				}
			}
		}
		private bool ShouldSerializeroleID() { return roleIDSpecified; }
		private void ResetroleID() { roleIDSpecified = false; }
		
		private uint? _guildID;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
				if (value == (_guildID == null))
				{
					_guildID = value ? this.guildID : (uint?)null;
				}
			}
		}
		private bool ShouldSerializeguildID() { return guildIDSpecified; }
		private void ResetguildID() { guildIDSpecified = false; }
		
		private Answer? _answerType;
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="answerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Answer answerType
		{
			// Unlike the other enum fields in these messages, an absent answerType reads as
			// enmAnswer_Agree rather than a None value. Code that reads this property without
			// checking answerTypeSpecified therefore treats a missing answer as agreement.
			get { return _answerType ?? Answer.enmAnswer_Agree; }
			set { _answerType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool answerTypeSpecified
		{
			get { return _answerType != null; }
			set
			{
				// Example: on a new object, answerTypeSpecified = true stores enmAnswer_Agree
				// taken from the getter default, and a later answerTypeSpecified = false sets the
				// field back to null.
				if (value == (_answerType == null))
				{
					_answerType = value ? this.answerType : (Answer?)null;
				}
			}
		}
		private bool ShouldSerializeanswerType() { return answerTypeSpecified; }
		private void ResetanswerType() { answerTypeSpecified = false; }
		
		private readonly List<long> _dealList = new List<long>();
		/// <summary>
		/// There is no presence tracking here, so after deserialization an empty list and an unsent
		/// list look the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name="dealList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> dealList
		{
			get { return _dealList; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
