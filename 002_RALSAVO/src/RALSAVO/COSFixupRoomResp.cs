/*
 * Answers a fixup-room request as a protobuf-net message. It carries an error code, the role id,
 * the source channel, the target ids and a matching list of per-target results. Scalars use
 * nullable backing fields, so unset ones are skipped on write and read back as defaults. The two
 * lists are created with the object and receive decoded entries in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
	[global::ProtoBuf.ProtoContract(Name = "COSFixupRoomResp")]
	[Serializable]
	public class COSFixupRoomResp : IExtensible, IResp
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// ZigZag maps signed values so that small negative numbers stay short on the wire. For
		/// example, -1 encodes as 1 and 1 encodes as 2, each in one byte, while a two's-complement
		/// varint for -1 takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nErrorCode", DataFormat = DataFormat.ZigZag)]
		public int nErrorCode
		{
			get
			{
				int? num = this._nErrorCode;
				// An unset error code reads as 0, the same as an explicit 0; only
				// nErrorCodeSpecified tells the two apart.
				return (num == null) ? 0 : num.GetValueOrDefault();
			}
			set
			{
				this._nErrorCode = new int?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get
			{
				return this._nErrorCode != null;
			}
			set
			{
				// A change happens only when the requested state differs from the current one.
				// Setting true on an empty field stores the current getter default (0); setting
				// false on a filled field clears it. Repeated calls with the same value leave the
				// field untouched.
				bool flag = value == (this._nErrorCode == null);
				if (flag)
				{
					this._nErrorCode = (value ? new int?(this.nErrorCode) : null);
				}
			}
		}

		private bool ShouldSerializenErrorCode()
		{
			return this.nErrorCodeSpecified;
		}

		private void ResetnErrorCode()
		{
			this.nErrorCodeSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
		public long nRoleID
		{
			get
			{
				long? num = this._nRoleID;
				return (num == null) ? 0L : num.GetValueOrDefault();
			}
			set
			{
				this._nRoleID = new long?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRoleIDSpecified
		{
			get
			{
				return this._nRoleID != null;
			}
			set
			{
				bool flag = value == (this._nRoleID == null);
				if (flag)
				{
					this._nRoleID = (value ? new long?(this.nRoleID) : null);
				}
			}
		}

		private bool ShouldSerializenRoleID()
		{
			return this.nRoleIDSpecified;
		}

		private void ResetnRoleID()
		{
			this.nRoleIDSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "source", DataFormat = DataFormat.TwosComplement)]
		public SourceChannel source
		{
			get
			{
				SourceChannel? source = this._source;
				// An unset source reads as enmSourceChannel_CreateRoom, the same default the
				// request uses.
				return (source == null) ? SourceChannel.enmSourceChannel_CreateRoom : source.GetValueOrDefault();
			}
			set
			{
				this._source = new SourceChannel?(value);
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get
			{
				return this._source != null;
			}
			set
			{
				bool flag = value == (this._source == null);
				if (flag)
				{
					this._source = (value ? new SourceChannel?(this.source) : null);
				}
			}
		}

		private bool ShouldSerializesource()
		{
			return this.sourceSpecified;
		}

		private void Resetsource()
		{
			this.sourceSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(4, Name = "arrTarget", DataFormat = DataFormat.TwosComplement)]
		public List<long> arrTarget
		{
			get
			{
				return this._arrTarget;
			}
		}

		/// <summary>
		/// Field 5 is repeated. Each InviteResult is written in the TwosComplement format, and a
		/// read appends entries to this list through the getter.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name = "arrResult", DataFormat = DataFormat.TwosComplement)]
		public List<InviteResult> arrResult
		{
			get
			{
				return this._arrResult;
			}
		}

		private int? _nErrorCode;

		private long? _nRoleID;

		private SourceChannel? _source;

		private IExtension extensionObject;

		private readonly List<long> _arrTarget = new List<long>();

		/// <summary>
		/// Both lists are readonly and created up front, so they are never null. Reusing a message
		/// object across reads would append to the entries already held.
		/// </summary>
		private readonly List<InviteResult> _arrResult = new List<InviteResult>();
	}
}
