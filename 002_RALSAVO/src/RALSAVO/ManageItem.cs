/*
 * Defines a protobuf-net message that pairs a role id and a ManageType with an item id, an
 * unsigned quantity, and a title and content text. Every value lives in a nullable backing field,
 * and getters return a fallback while it is null. The Specified properties and the ShouldSerialize
 * and Reset methods report or clear presence, so that only set fields are written. Unknown wire
 * fields are kept in the extension object for round trips.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
namespace RALSAVO
{
	[global::System.Serializable, ProtoContract(Name=@"ManageItem")]
	public class ManageItem : global::ProtoBuf.IExtensible
	{
		public ManageItem() {}
		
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
		
		private ManageType? _manage;
		[ProtoMember(2, IsRequired = false, Name=@"manage", DataFormat = DataFormat.TwosComplement)]
		public ManageType manage
		{
			// An unset manage reads as enmManageType_None, which cannot be told apart from an
			// explicit enmManageType_None unless manageSpecified is checked.
			get { return _manage ?? ManageType.enmManageType_None; }
			set { _manage = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool manageSpecified
		{
			get { return _manage != null; }
			// Only presence is toggled. With _manage null, true stores enmManageType_None, and
			// with a value present, false clears it; any other call does nothing.
			set { if (value == (_manage == null)) _manage = value ? this.manage : (ManageType?)null; }
		}
		private bool ShouldSerializemanage() { return manageSpecified; }
		private void Resetmanage() { manageSpecified = false; }
		
		private int? _nItemID;
		[ProtoMember(3, IsRequired = false, Name=@"nItemID", DataFormat = DataFormat.TwosComplement)]
		public int nItemID
		{
			get { return _nItemID ?? default(int); }
			set { _nItemID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemIDSpecified
		{
			get { return _nItemID != null; }
			set { if (value == (_nItemID == null)) _nItemID = value ? this.nItemID : (int?)null; }
		}
		private bool ShouldSerializenItemID() { return nItemIDSpecified; }
		private void ResetnItemID() { nItemIDSpecified = false; }
		
		/// <summary>
		/// The field is unsigned, so the fallback is 0 and no negative count can be held. A
		/// quantity set to 0 is still present and still written.
		/// </summary>
		private uint? _nQuantity;
		/// <summary>
		/// For a uint, TwosComplement is a plain varint, so 300 goes out as two bytes.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"nQuantity", DataFormat = DataFormat.TwosComplement)]
		public uint nQuantity
		{
			get { return _nQuantity ?? default(uint); }
			set { _nQuantity = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nQuantitySpecified
		{
			get { return _nQuantity != null; }
			set { if (value == (_nQuantity == null)) _nQuantity = value ? this.nQuantity : (uint?)null; }
		}
		private bool ShouldSerializenQuantity() { return nQuantitySpecified; }
		private void ResetnQuantity() { nQuantitySpecified = false; }
		
		private string _szTitle;
		[ProtoMember(5, IsRequired = false, Name=@"szTitle", DataFormat = DataFormat.Default)]
		public string szTitle
		{
			// Reads never return null, and setting null returns the field to absent instead of
			// storing an empty title.
			get { return _szTitle ?? string.Empty; }
			set { _szTitle = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szTitleSpecified
		{
			get { return _szTitle != null; }
			set { if (value == (_szTitle == null)) _szTitle = value ? this.szTitle : (string)null; }
		}
		private bool ShouldSerializeszTitle() { return szTitleSpecified; }
		private void ResetszTitle() { szTitleSpecified = false; }
		
		private string _szContent;
		[ProtoMember(6, IsRequired = false, Name=@"szContent", DataFormat = DataFormat.Default)]
		public string szContent
		{
			// Same rule as szTitle: an explicitly empty string is present and written, whereas
			// null is absent.
			get { return _szContent ?? string.Empty; }
			set { _szContent = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool szContentSpecified
		{
			get { return _szContent != null; }
			set { if (value == (_szContent == null)) _szContent = value ? this.szContent : (string)null; }
		}
		private bool ShouldSerializeszContent() { return szContentSpecified; }
		private void ResetszContent() { szContentSpecified = false; }
		/// <summary>
		/// Extensible.GetExtensionObject creates this lazily only when asked with createIfMissing
		/// true; otherwise it may stay null.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
