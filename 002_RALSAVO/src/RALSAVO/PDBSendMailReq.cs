/*
 * Defines a single protobuf-net request that carries a sender ID, a recipient ID, a SourceChannel
 * value and a MailDetail payload. The three scalars keep their presence in nullable fields and are
 * written only when present. The payload is a plain reference that is written only when it is
 * non-null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RALSAVO {
	#region Base Message

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDBSendMailReq")]
		public partial class PDBSendMailReq : global::ProtoBuf.IExtensible ,global::ProtoBuf.IReq
		{
			private long? _nFromID;
			private long? _nToID;
			/// <summary>
			/// Null here means no channel was given. This is separate from holding
			/// enmSourceChannel_None, which still counts as present.
			/// </summary>
			private SourceChannel? _source;
			private MailDetail _stMailDetail;
			private global::ProtoBuf.IExtension extensionObject;
			
			public PDBSendMailReq() {}
			global::ProtoBuf.IExtension	global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing){ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nFromID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long nFromID 
			{
				get { return (long)(_nFromID == null ? default(long) : _nFromID); }
				set { _nFromID = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nFromIDSpecified 
			{
				get { return _nFromID != null ;}
				set { if (value == (_nFromID == null)) _nFromID = value ? new long? (nFromID) : null; }
			}
			private bool ShouldSerializenFromID() { return nFromIDSpecified; }
			private void ResetnFromID() { nFromIDSpecified = false; }

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nToID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long nToID 
			{
				get { return (long)(_nToID == null ? default(long) : _nToID); }
				set { _nToID = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nToIDSpecified 
			{
				get { return _nToID != null ;}
				set { if (value == (_nToID == null)) _nToID = value ? new long? (nToID) : null; }
			}
			private bool ShouldSerializenToID() { return nToIDSpecified; }
			private void ResetnToID() { nToIDSpecified = false; }

			/// <summary>
			/// Tags jump from 2 to 4. A tag-3 field arriving on the wire has no property, so it is
			/// kept in the extension object.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public SourceChannel source 
			{
				// An absent source reads as enmSourceChannel_None. Assigning that same member
				// explicitly still marks the field present and writes it.
				get { return (SourceChannel)(_source == null ? SourceChannel.enmSourceChannel_None : _source); }
				set { _source = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool sourceSpecified 
			{
				get { return _source != null ;}
				set { if (value == (_source == null)) _source = value ? new SourceChannel? (source) : null; }
			}
			private bool ShouldSerializesource() { return sourceSpecified; }
			private void Resetsource() { sourceSpecified = false; }

			/// <summary>
			/// A null detail is simply left out of the message. A non-null detail is written as an
			/// embedded message under tag 5.
			/// </summary>
			[global::System.ComponentModel.DefaultValue(null)]
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stMailDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public MailDetail stMailDetail
			{
				get { return _stMailDetail; }
				set { _stMailDetail = value; }
			}
			}
				#endregion

} //end namespace RALSAVO
