/*
 * Notification message with two optional sub-messages: the inviter's public role info and the
 * guild info. Each is null when absent and is left out on write. Unknown incoming fields are kept
 * in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSJoinGuildNoti")]
	[global::System.Serializable]
	public class RLSJoinGuildNoti : global::ProtoBuf.IExtensible, INoti
	{
		public RLSJoinGuildNoti()
		{
		}
		
		private RolePublicInfo _stInviterInfo;
		/// <summary>
		/// There is no presence flag here, so assigning null is how the field is cleared. A
		/// deserialized message leaves it null when field 1 was not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="stInviterInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RolePublicInfo stInviterInfo
		{
			get { return _stInviterInfo; }
			set { _stInviterInfo = value; }
		}
		private GuildInfo _stGuildInfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="stGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildInfo stGuildInfo
		{
			get { return _stGuildInfo; }
			set { _stGuildInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
