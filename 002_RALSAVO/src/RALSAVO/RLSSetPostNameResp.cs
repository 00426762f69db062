/*
 * Reply holding only an optional signed error code at tag 1, plus storage for unknown tags, with
 * the same nullable field, Specified flag and serializer hooks as the other replies.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSSetPostNameResp")]
	public class RLSSetPostNameResp : IExtensible, IResp
	{
		private int? _nErrorCode;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="nErrorCode", DataFormat=DataFormat.ZigZag)]
		public int nErrorCode
		{
			get
			{
				int? nErrorCode = this._nErrorCode;
				if (!nErrorCode.HasValue)
				{
					return 0;
				}
				return nErrorCode.Value;
			}
			set
			{
				this._nErrorCode = new int?(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nErrorCodeSpecified
		{
			get
			{
				int? nErrorCode = this._nErrorCode;
				return nErrorCode.HasValue;
			}
			set
			{
				bool flag = value;
				int? nErrorCode = this._nErrorCode;
				// True fills an empty slot with 0, and false empties a filled one. Otherwise the
				// field is untouched.
				if (flag == !nErrorCode.HasValue)
				{
					this._nErrorCode = (value ? new int?(this.nErrorCode) : default(int?));
				}
			}
		}

		/// <summary>
		/// The serializer calls this to decide whether tag 1 is written. It stays false until a
		/// code is set or the flag is switched on.
		/// </summary>
		private bool ShouldSerializenErrorCode()
		{
			return this.nErrorCodeSpecified;
		}

		/// <summary>
		/// Returns the code to absent, after which nErrorCode reads 0 and nothing is written for
		/// tag 1.
		/// </summary>
		private void ResetnErrorCode()
		{
			this.nErrorCodeSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
