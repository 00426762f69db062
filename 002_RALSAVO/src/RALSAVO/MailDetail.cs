/*
 * Defines a protobuf-net message for one mail entry: ids, a read flag, a type, two times, a title,
 * the content, a list of option strings and a list of ItemBase entries. Each scalar sits in a
 * nullable field, so a value never set stays distinct from one set to its default. Getters hide
 * the null behind a fallback, and the matching Specified, ShouldSerialize and Reset members report
 * or clear that presence. Unknown wire fields are kept in the extension object.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
namespace RALSAVO
{
	/// <summary>
	/// The numbers in the ProtoMember attributes below are what goes on the wire, so renaming a
	/// property is harmless, but changing or reusing a number breaks data written earlier.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"MailDetail")]
	public class MailDetail : global::ProtoBuf.IExtensible
	{
		public MailDetail() {}
		
		/// <summary>
		/// Null means absent. Assigning any value, 0 included, makes the field present, so nMailID
		/// = 0 is still written.
		/// </summary>
		private long? _nMailID;
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative id takes ten bytes rather than the
		/// shorter ZigZag form.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"nMailID", DataFormat = DataFormat.TwosComplement)]
		public long nMailID
		{
			get { return _nMailID ?? default(long); }
			set { _nMailID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMailIDSpecified
		{
			get { return _nMailID != null; }
			// Only a change of presence acts. Setting true on an unset field stores the getter's
			// fallback (0 here), and setting false drops the value to null. Setting true on a
			// field already holding 42 leaves 42 as it is.
			set { if (value == (_nMailID == null)) _nMailID = value ? this.nMailID : (long?)null; }
		}
		/// <summary>
		/// These methods are found by name through reflection, so serializers skip the member while
		/// it is unset; Reset clears it through the Specified setter.
		/// </summary>
		private bool ShouldSerializenMailID() { return nMailIDSpecified; }
		private void ResetnMailID() { nMailIDSpecified = false; }
		
		private bool? _bBeRead;
		[ProtoMember(2, IsRequired = false, Name=@"bBeRead", DataFormat = DataFormat.Default)]
		public bool bBeRead
		{
			get { return _bBeRead ?? default(bool); }
			set { _bBeRead = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bBeReadSpecified
		{
			get { return _bBeRead != null; }
			set { if (value == (_bBeRead == null)) _bBeRead = value ? this.bBeRead : (bool?)null; }
		}
		private bool ShouldSerializebBeRead() { return bBeReadSpecified; }
		private void ResetbBeRead() { bBeReadSpecified = false; }
		
		private MailType? _mailType;
		[ProtoMember(3, IsRequired = false, Name=@"mailType", DataFormat = DataFormat.TwosComplement)]
		public MailType mailType
		{
			// An absent type reads as enmMailType_Syetem, so through the getter it looks the same
			// as an explicit enmMailType_Syetem; only mailTypeSpecified tells them apart.
			get { return _mailType ?? MailType.enmMailType_Syetem; }
			set { _mailType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool mailTypeSpecified
		{
			get { return _mailType != null; }
			set { if (value == (_mailType == null)) _mailType = value ? this.mailType : (MailType?)null; }
		}
		private bool ShouldSerializemailType() { return mailTypeSpecified; }
		private void ResetmailType() { mailTypeSpecified = false; }
		
		private long? _nFromID;
		[ProtoMember(4, IsRequired = false, Name=@"nFromID", DataFormat = DataFormat.TwosComplement)]
		public long nFromID
		{
			get { return _nFromID ?? default(long); }
			set { _nFromID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nFromIDSpecified
		{
			get { return _nFromID != null; }
			set { if (value == (_nFromID == null)) _nFromID = value ? this.nFromID : (long?)null; }
		}
		private bool ShouldSerializenFromID() { return nFromIDSpecified; }
		private void ResetnFromID() { nFromIDSpecified = false; }
		
		private int? _nSendTime;
		[ProtoMember(5, IsRequired = false, Name=@"nSendTime", DataFormat = DataFormat.TwosComplement)]
		public int nSendTime
		{
			get { return _nSendTime ?? default(int); }
			set { _nSendTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSendTimeSpecified
		{
			get { return _nSendTime != null; }
			set { if (value == (_nSendTime == null)) _nSendTime = value ? this.nSendTime : (int?)null; }
		}
		private bool ShouldSerializenSendTime() { return nSendTimeSpecified; }
		private void ResetnSendTime() { nSendTimeSpecified = false; }
		
		private string _szTitle;
		[ProtoMember(6, IsRequired = false, Name=@"szTitle", DataFormat = DataFormat.Default)]
		public string szTitle
		{
			// Reads never return null, and assigning null makes the title absent again, the same
			// as setting szTitleSpecified to false.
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
		[ProtoMember(7, IsRequired = false, Name=@"szContent", DataFormat = DataFormat.Default)]
		public string szContent
		{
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
		/// The list is readonly and get-only, so it exists from construction and deserialized
		/// entries go into this same instance; callers add, remove or clear instead of replacing
		/// it.
		/// </summary>
		private readonly List<string> _arrOption = new List<string>();
		[ProtoMember(8, Name=@"arrOption", DataFormat = DataFormat.Default)]
		public List<string> arrOption
		{
			get { return _arrOption; }
		}
	
		private int? _nDeleteTime;
		[ProtoMember(9, IsRequired = false, Name=@"nDeleteTime", DataFormat = DataFormat.TwosComplement)]
		public int nDeleteTime
		{
			get { return _nDeleteTime ?? default(int); }
			set { _nDeleteTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nDeleteTimeSpecified
		{
			get { return _nDeleteTime != null; }
			set { if (value == (_nDeleteTime == null)) _nDeleteTime = value ? this.nDeleteTime : (int?)null; }
		}
		private bool ShouldSerializenDeleteTime() { return nDeleteTimeSpecified; }
		private void ResetnDeleteTime() { nDeleteTimeSpecified = false; }
		
		/// <summary>
		/// Like arrOption, this list has no Specified flag. An empty list writes nothing, so empty
		/// and absent are the same.
		/// </summary>
		private readonly List<ItemBase> _arrItemBase = new List<ItemBase>();
		[ProtoMember(10, Name=@"arrItemBase", DataFormat = DataFormat.Default)]
		public List<ItemBase> arrItemBase
		{
			get { return _arrItemBase; }
		}
		/// <summary>
		/// Holds fields this contract does not know. Extensible.GetExtensionObject creates it
		/// lazily when createIfMissing is true, so those fields survive a read-then-write round
		/// trip.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
