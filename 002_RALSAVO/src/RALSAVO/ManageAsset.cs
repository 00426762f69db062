/*
 * Defines a protobuf-net message that carries a role id, an asset type and an integer amount. Each
 * value sits in a nullable backing field so unset and default values stay distinct, and Specified,
 * ShouldSerialize and Reset members work on that state. Unknown wire fields are kept in the
 * extension object.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
namespace RALSAVO
{
	[global::System.Serializable, ProtoContract(Name=@"ManageAsset")]
	public class ManageAsset : global::ProtoBuf.IExtensible
	{
		public ManageAsset() {}
		
		private long? _nRoleID;
		[ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = DataFormat.TwosComplement)]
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
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }
		
		private AssetType? _assetType;
		[ProtoMember(2, IsRequired = false, Name=@"assetType", DataFormat = DataFormat.TwosComplement)]
		public AssetType assetType
		{
			// An absent type falls back to enmAssetType_None, so check assetTypeSpecified to know
			// whether it was actually sent.
			get { return _assetType ?? AssetType.enmAssetType_None; }
			set { _assetType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool assetTypeSpecified
		{
			get { return _assetType != null; }
			// Setting true on an unset field stores enmAssetType_None and marks it present, while
			// setting false clears it. Repeating the current state does nothing.
			set { if (value == (_assetType == null)) _assetType = value ? this.assetType : (AssetType?)null; }
		}
		private bool ShouldSerializeassetType() { return assetTypeSpecified; }
		private void ResetassetType() { assetTypeSpecified = false; }
		
		/// <summary>
		/// This is a signed int written with TwosComplement. A value of -5 is still written, as a
		/// ten-byte varint, because presence rather than sign decides the output.
		/// </summary>
		private int? _nAsset;
		[ProtoMember(3, IsRequired = false, Name=@"nAsset", DataFormat = DataFormat.TwosComplement)]
		public int nAsset
		{
			get { return _nAsset ?? default(int); }
			set { _nAsset = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nAssetSpecified
		{
			get { return _nAsset != null; }
			set { if (value == (_nAsset == null)) _nAsset = value ? this.nAsset : (int?)null; }
		}
		private bool ShouldSerializenAsset() { return nAssetSpecified; }
		private void ResetnAsset() { nAssetSpecified = false; }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
