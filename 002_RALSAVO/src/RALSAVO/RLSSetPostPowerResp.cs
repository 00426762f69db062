/*
 * Reply with just an optional signed error code at tag 1, encoded ZigZag. It has the same
 * default-0 getter, Specified flag and serializer hooks as the other replies, and an extension
 * store for tags the contract does not list.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSSetPostPowerResp")]
	public class RLSSetPostPowerResp : IExtensible, IResp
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
					// An absent code and an explicit 0 both read as 0 here, and
					// nErrorCodeSpecified tells them apart.
					return 0;
				}
				return nErrorCode.Value;
			}
			set
			{
				this._nErrorCode = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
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
				// Acts only when presence changes: true fills an empty slot with 0, and false
				// empties a filled one.
				if (flag == !nErrorCode.HasValue)
				{
					this._nErrorCode = (value ? new int?(this.nErrorCode) : default(int?));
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
