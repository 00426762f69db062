/*
 * Notification message holding old and new guild member info sub-messages, both optional and null
 * when absent. With no scalar fields there are no presence flags. Unknown fields read from the
 * wire are kept in the extension object and written back on serialization.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSGuildMemberUpdatedNoti")]
	[global::System.Serializable]
	public class RLSGuildMemberUpdatedNoti : global::ProtoBuf.IExtensible, INoti
	{
		public RLSGuildMemberUpdatedNoti()
		{
		}
		
		private GuildMemberInfo _oldInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="oldInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildMemberInfo oldInfo
		{
			get { return _oldInfo; }
			set { _oldInfo = value; }
		}
		private GuildMemberInfo _newInfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildMemberInfo newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// With createIfMissing false this returns whatever is stored, possibly null, so plain
		/// reads allocate nothing.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
