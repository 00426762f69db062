/*
 * Defines a protobuf-net message that pairs a 64-bit role identifier under tag 1 with eleven
 * optional 32-bit integer values under tags 2 to 12, and keeps unknown fields for round-tripping.
 * As in AttrInfo, each value sits in a nullable backing field: the public property returns 0 when
 * it is null, and the Specified property reports and changes presence. ShouldSerialize and Reset
 * let the serializer omit or clear absent fields. The six values shared by name with AttrInfo
 * carry tags one higher here, so bytes from one message decode with shifted meanings in the other.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleAttrInfo")]
	public class RoleAttrInfo : global::ProtoBuf.IExtensible
	{
		public RoleAttrInfo() {}
		
		/// <summary>
		/// A long rather than an int; with TwosComplement it is written as a varint of up to ten
		/// bytes. Null means no role ID was sent, which nRoleID alone cannot tell apart from an ID
		/// of 0.
		/// </summary>
		private long? _nRoleID;
		private int? _nMan;
		private int? _nInt;
		private int? _nDex;
		private int? _nPer;
		private int? _nCha;
		private int? _nFee;
		/// <summary>
		/// These five values have no counterpart in AttrInfo; like the others, null means absent.
		/// </summary>
		private int? _nPop;
		private int? _nHon;
		private int? _nPow;
		private int? _nDan;
		private int? _nOption;
		/// <summary>
		/// Filled by protobuf-net with any fields whose tags are not declared here, so
		/// re-serializing preserves them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nRoleID
		{
			get { return _nRoleID ?? default(long); }
			set { _nRoleID = value; }
		}
		/// <summary>
		/// XmlIgnore keeps the flag itself out of XML output, while XmlSerializer can still use the
		/// NameSpecified convention to decide whether nRoleID is emitted. Browsable(false) hides
		/// the flag from property grids.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get { return _nRoleID != null; }
			// Changes state only when presence actually flips: true on an absent ID stores 0L, and
			// false discards the stored ID. For example, nRoleID = 42 followed by nRoleIDSpecified
			// = true keeps 42.
			set { if (value == (_nRoleID == null)) _nRoleID = value ? this.nRoleID : (long?)null; }
		}
		/// <summary>
		/// The serializer looks these up by name; while the ID is absent, tag 1 is not written at
		/// all.
		/// </summary>
		private bool ShouldSerializenRoleID() { return nRoleIDSpecified; }
		private void ResetnRoleID() { nRoleIDSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMan
		{
			get { return _nMan ?? default(int); }
			// Assigning any value, even 0, marks the field present so it will be serialized; only
			// nManSpecified = false or ResetnMan removes it.
			set { _nMan = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nManSpecified
		{
			get { return _nMan != null; }
			set { if (value == (_nMan == null)) _nMan = value ? this.nMan : (int?)null; }
		}
		private bool ShouldSerializenMan() { return nManSpecified; }
		private void ResetnMan() { nManSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nInt
		{
			get { return _nInt ?? default(int); }
			set { _nInt = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nIntSpecified
		{
			get { return _nInt != null; }
			set { if (value == (_nInt == null)) _nInt = value ? this.nInt : (int?)null; }
		}
		private bool ShouldSerializenInt() { return nIntSpecified; }
		private void ResetnInt() { nIntSpecified = false; }


		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nDex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDex
		{
			get { return _nDex ?? default(int); }
			set { _nDex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nDexSpecified
		{
			get { return _nDex != null; }
			set { if (value == (_nDex == null)) _nDex = value ? this.nDex : (int?)null; }
		}
		private bool ShouldSerializenDex() { return nDexSpecified; }
		private void ResetnDex() { nDexSpecified = false; }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nPer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPer
		{
			get { return _nPer ?? default(int); }
			set { _nPer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nPerSpecified
		{
			get { return _nPer != null; }
			set { if (value == (_nPer == null)) _nPer = value ? this.nPer : (int?)null; }
		}
		private bool ShouldSerializenPer() { return nPerSpecified; }
		private void ResetnPer() { nPerSpecified = false; }

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nCha", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCha
		{
			get { return _nCha ?? default(int); }
			set { _nCha = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nChaSpecified
		{
			get { return _nCha != null; }
			set { if (value == (_nCha == null)) _nCha = value ? this.nCha : (int?)null; }
		}
		private bool ShouldSerializenCha() { return nChaSpecified; }
		private void ResetnCha() { nChaSpecified = false; }

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nFee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFee
		{
			get { return _nFee ?? default(int); }
			set { _nFee = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nFeeSpecified
		{
			get { return _nFee != null; }
			set { if (value == (_nFee == null)) _nFee = value ? this.nFee : (int?)null; }
		}
		private bool ShouldSerializenFee() { return nFeeSpecified; }
		private void ResetnFee() { nFeeSpecified = false; }

		/// <summary>
		/// From tag 8 on, the fields have no counterpart in AttrInfo.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nPop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPop
		{
			get { return _nPop ?? default(int); }
			set { _nPop = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nPopSpecified
		{
			get { return _nPop != null; }
			set { if (value == (_nPop == null)) _nPop = value ? this.nPop : (int?)null; }
		}
		private bool ShouldSerializenPop() { return nPopSpecified; }
		private void ResetnPop() { nPopSpecified = false; }

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nHon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nHon
		{
			get { return _nHon ?? default(int); }
			set { _nHon = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nHonSpecified
		{
			get { return _nHon != null; }
			set { if (value == (_nHon == null)) _nHon = value ? this.nHon : (int?)null; }
		}
		private bool ShouldSerializenHon() { return nHonSpecified; }
		private void ResetnHon() { nHonSpecified = false; }

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nPow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPow
		{
			get { return _nPow ?? default(int); }
			set { _nPow = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nPowSpecified
		{
			get { return _nPow != null; }
			set { if (value == (_nPow == null)) _nPow = value ? this.nPow : (int?)null; }
		}
		private bool ShouldSerializenPow() { return nPowSpecified; }
		private void ResetnPow() { nPowSpecified = false; }

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nDan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDan
		{
			get { return _nDan ?? default(int); }
			set { _nDan = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nDanSpecified
		{
			get { return _nDan != null; }
			set { if (value == (_nDan == null)) _nDan = value ? this.nDan : (int?)null; }
		}
		private bool ShouldSerializenDan() { return nDanSpecified; }
		private void ResetnDan() { nDanSpecified = false; }

		/// <summary>
		/// nOption follows the same presence rules as the rest. Its tag 12 is the highest declared
		/// here, so higher tags met while reading go to extensionObject.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nOption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nOption
		{
			get { return _nOption ?? default(int); }
			set { _nOption = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nOptionSpecified
		{
			// For example, a message carrying only tags 1 and 12 reads back with nRoleIDSpecified
			// and nOptionSpecified true and every other Specified flag false.
			get { return _nOption != null; }
			set { if (value == (_nOption == null)) _nOption = value ? this.nOption : (int?)null; }
		}
		private bool ShouldSerializenOption() { return nOptionSpecified; }
		/// <summary>
		/// Reset clears presence, after which nOption reads 0 and tag 12 is omitted on the next
		/// write.
		/// </summary>
		private void ResetnOption() { nOptionSpecified = false; }

   	}	
}
