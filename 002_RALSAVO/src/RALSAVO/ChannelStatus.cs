/*
 * Holds one channel's status as a protobuf-net message with seven optional fields: realm type,
 * channel ID, channel name, and current and maximum player and room counts. Each field is stored
 * in a nullable or reference backing field, where null means the field is absent from the message.
 * The public getter hides absence behind a fallback value, and the paired Specified property
 * reports and toggles presence. protobuf-net calls ShouldSerialize and Reset methods by name to
 * decide what to write or clear, and it keeps fields not declared here in the extension object.
 */
using System;
using System.ComponentModel;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChannelStatus")]
	public class ChannelStatus : global::ProtoBuf.IExtensible
	{
		public ChannelStatus() {}
		
		private RealmType? _realmType;
		/// <summary>
		/// Field numbers 1 to 7 are the identity on the wire: renaming a property is harmless, but
		/// changing a number breaks compatibility with peers using the old layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"realmType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public RealmType realmType
		{
			// An absent realm type reads as enmRealmType_Invalid, so check realmTypeSpecified to
			// tell it from a value that was set.
			get { return _realmType ?? RealmType.enmRealmType_Invalid; }
			set { _realmType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool realmTypeSpecified
		{
			get { return _realmType != null; }
			// The assignment runs only when presence actually changes. Setting true while
			// _realmType is null stores the current getter value, enmRealmType_Invalid, and makes
			// it present; setting false while present clears it; any other call changes nothing.
			set { if (value == (_realmType== null)) _realmType = value ? this.realmType : (RealmType?)null; }
		}
		/// <summary>
		/// These private methods are found by protobuf-net through their exact names, so renaming
		/// them silently breaks conditional serialization and reset.
		/// </summary>
		private bool ShouldSerializerealmType() { return realmTypeSpecified; }
		private void ResetrealmType() { realmTypeSpecified = false; }
		
		private int? _nChannelID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nChannelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nChannelID
		{
			// Assigning 0 explicitly marks the field present, so 0 is written, while an unset
			// field is skipped even though both read as 0.
			get { return _nChannelID ?? default(int); }
			set { _nChannelID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nChannelIDSpecified
		{
			get { return _nChannelID != null; }
			set { if (value == (_nChannelID== null)) _nChannelID = value ? this.nChannelID : (int?)null; }
		}
		private bool ShouldSerializenChannelID() { return nChannelIDSpecified; }
		private void ResetnChannelID() { nChannelIDSpecified = false; }
		
		private string _szChannelName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szChannelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szChannelName
		{
			// Assigning null through this setter clears presence, and the getter then returns an
			// empty string instead of null.
			get { return _szChannelName ?? string.Empty; }
			set { _szChannelName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szChannelNameSpecified
		{
			get { return _szChannelName != null; }
			set { if (value == (_szChannelName == null)) _szChannelName = value ? this.szChannelName : (string)null; }
		}
		private bool ShouldSerializeszChannelName() { return szChannelNameSpecified; }
		private void ResetszChannelName() { szChannelNameSpecified = false; }
		
		private uint? _nCurPlayerCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCurPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nCurPlayerCount
		{
			// The four counts are unsigned, so no negative value can be stored or read back.
			get { return _nCurPlayerCount ?? default(uint); }
			set { _nCurPlayerCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCurPlayerCountSpecified
		{
			get { return _nCurPlayerCount != null; }
			set { if (value == (_nCurPlayerCount== null)) _nCurPlayerCount = value ? this.nCurPlayerCount : (uint?)null; }
		}
		private bool ShouldSerializenCurPlayerCount() { return nCurPlayerCountSpecified; }
		private void ResetnCurPlayerCount() { nCurPlayerCountSpecified = false; }
		
		private uint? _nMaxPlayerCount;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nMaxPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nMaxPlayerCount
		{
			get { return _nMaxPlayerCount ?? default(uint); }
			set { _nMaxPlayerCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMaxPlayerCountSpecified
		{
			get { return _nMaxPlayerCount != null; }
			set { if (value == (_nMaxPlayerCount== null)) _nMaxPlayerCount = value ? this.nMaxPlayerCount : (uint?)null; }
		}
		private bool ShouldSerializenMaxPlayerCount() { return nMaxPlayerCountSpecified; }
		private void ResetnMaxPlayerCount() { nMaxPlayerCountSpecified = false; }
		
		private uint? _nCurRoomCount;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nCurRoomCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nCurRoomCount
		{
			get { return _nCurRoomCount ?? default(uint); }
			set { _nCurRoomCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCurRoomCountSpecified
		{
			get { return _nCurRoomCount != null; }
			set { if (value == (_nCurRoomCount== null)) _nCurRoomCount = value ? this.nCurRoomCount : (uint?)null; }
		}
		private bool ShouldSerializenCurRoomCount() { return nCurRoomCountSpecified; }
		private void ResetnCurRoomCount() { nCurRoomCountSpecified = false; }
		
		private uint? _nMaxRoomCount;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nMaxRoomCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nMaxRoomCount
		{
			get { return _nMaxRoomCount ?? default(uint); }
			set { _nMaxRoomCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMaxRoomCountSpecified
		{
			get { return _nMaxRoomCount != null; }
			set { if (value == (_nMaxRoomCount== null)) _nMaxRoomCount = value ? this.nMaxRoomCount : (uint?)null; }
		}
		private bool ShouldSerializenMaxRoomCount() { return nMaxRoomCountSpecified; }
		private void ResetnMaxRoomCount() { nMaxRoomCountSpecified = false; }
		/// <summary>
		/// Created lazily and kept on the instance, so data under field numbers this class doesn't
		/// declare can survive a read and a later write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// With createIfMissing false this can return null when no extension data exists yet.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
