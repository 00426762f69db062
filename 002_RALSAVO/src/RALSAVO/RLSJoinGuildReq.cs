/*
 * Request message with an optional role ID, join type and guild ID. Each is stored in a nullable
 * backing field, so an unset value reads as 0 or enmJoinType_None yet is not written. The
 * Specified properties are hidden from XML serialization and property browsers and serve
 * protobuf-net's ShouldSerialize/Reset pattern.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSJoinGuildReq")]
	[global::System.Serializable]
	public class RLSJoinGuildReq : global::ProtoBuf.IExtensible, IReq
	{
		public RLSJoinGuildReq()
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
		/// <summary>
		/// protobuf-net calls this before writing field 1 and skips the field when it returns
		/// false.
		/// </summary>
		private bool ShouldSerializeroleID() { return roleIDSpecified; }
		private void ResetroleID() { roleIDSpecified = false; }
		
		private JoinType? _joinType;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="joinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public JoinType joinType
		{
			// An absent value reads as enmJoinType_None, so a sent None and an unsent field differ
			// only in joinTypeSpecified.
			get { return _joinType ?? JoinType.enmJoinType_None; }
			set { _joinType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool joinTypeSpecified
		{
			get { return _joinType != null; }
			set
			{
				if (value == (_joinType == null))
				{
					// The cast gives both branches the same nullable type. Setting true on an
					// unset field stores enmJoinType_None.
					_joinType = value ? this.joinType : (JoinType?)null;
				}
			}
		}
		private bool ShouldSerializejoinType() { return joinTypeSpecified; }
		private void ResetjoinType() { joinTypeSpecified = false; }
		
		private uint? _guildID;
		/// <summary>
		/// Field numbers are what goes on the wire, so renumbering this member breaks exchange with
		/// peers built on the current number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
