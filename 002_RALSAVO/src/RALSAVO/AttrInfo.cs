/*
 * Defines a protobuf-net message of six optional 32-bit integer fields, tagged 1 to 6, that also
 * keeps any fields it does not recognise. Each value lives in a nullable backing field, so null
 * means absent rather than zero. The public property reads null as 0, and its Specified twin
 * reports and toggles presence. The private ShouldSerialize and Reset methods let the serializer
 * skip absent fields and clear them. All six fields repeat the same shape, so a change to one
 * should be mirrored in the others.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttrInfo")]
	public class AttrInfo : global::ProtoBuf.IExtensible
	{
		public AttrInfo() {}

		/// <summary>
		/// Null means the field was never set or was cleared; any assignment through nMan,
		/// including 0, makes it present and therefore written.
		/// </summary>
		private int? _nMan;
		private int? _nInt;
		private int? _nDex;
		private int? _nPer;
		private int? _nCha;
		private int? _nFee;
		/// <summary>
		/// Created lazily by protobuf-net to hold fields with unknown tags read during
		/// deserialization, so they are written back out unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// TwosComplement writes a plain varint, so small positive values take one byte and any
		/// negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nMan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMan
		{
			get { return _nMan ?? default(int); }
			set { _nMan = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nManSpecified
		{
			get { return _nMan != null; }
			// Acts only when the flag would actually change. Setting true on an absent field
			// stores 0, the getter's default, and setting false drops the value. For example,
			// after nMan = 5, nManSpecified = true leaves 5, while nManSpecified = false makes
			// nMan read 0 and keeps tag 1 out of the output.
			set { if (value == (_nMan == null)) _nMan = value ? this.nMan : (int?)null; }
		}
		private bool ShouldSerializenMan() { return nManSpecified; }
		private void ResetnMan() { nManSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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


		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nDex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nPer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nCha", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nFee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// <summary>
		/// Like the other ShouldSerialize and Reset pairs, these are found by name by the
		/// serializer rather than called from this class. The first decides whether tag 6 is
		/// written, and the second clears it.
		/// </summary>
		private bool ShouldSerializenFee() { return nFeeSpecified; }
		private void ResetnFee() { nFeeSpecified = false; }
   	}
}
