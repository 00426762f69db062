/*
 * Notification message that carries two guild info snapshots, old and new, plus an optional signed
 * 64-bit role ID. The sub-messages use null to mean absent, while the role ID keeps a nullable
 * backing field so that 0 can be told apart from unset.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name="RLSGuildInfoUpdatedNoti")]
	[global::System.Serializable]
	public class RLSGuildInfoUpdatedNoti : global::ProtoBuf.IExtensible, INoti
	{
		public RLSGuildInfoUpdatedNoti()
		{
		}
		
		private GuildInfo _oldInfo;
		/// <summary>
		/// oldInfo and newInfo are separate references with field numbers 1 and 2. Readers must
		/// handle either one being null, since the serializer leaves null members out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="oldInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildInfo oldInfo
		{
			get { return _oldInfo; }
			set { _oldInfo = value; }
		}
		private GuildInfo _newInfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildInfo newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}
		
		private long? _nRoleID;
		/// <summary>
		/// TwosComplement encoding writes negative longs as ten-byte varints, while non-negative
		/// IDs take only as many bytes as their size needs.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set
			{
				if (value == (_nRoleID == null))
				{
					_nRoleID = value ? this.nRoleID : (long?)null;
				}
			}
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
