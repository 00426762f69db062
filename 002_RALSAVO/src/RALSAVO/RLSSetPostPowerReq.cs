/*
 * Request with two optional numbers, an unsigned postIndex at tag 1 and a signed postPower at tag
 * 2. Both use nullable backing fields: the getters return 0 when a value is absent, and the
 * Specified flags read and switch presence. ShouldSerialize and Reset let the serializer skip or
 * clear each tag on its own.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable]
	[ProtoContract(Name="RLSSetPostPowerReq")]
	public class RLSSetPostPowerReq : IExtensible, IReq
	{
		/// <summary>
		/// Null keeps tag 1 unwritten, while an explicit 0 is still sent.
		/// </summary>
		private uint? _postIndex;

		private int? _postPower;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="postIndex", DataFormat=DataFormat.TwosComplement)]
		public uint postIndex
		{
			get
			{
				uint? postIndex = this._postIndex;
				if (!postIndex.HasValue)
				{
					return 0u;
				}
				return postIndex.Value;
			}
			set
			{
				this._postIndex = new uint?(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool postIndexSpecified
		{
			get
			{
				uint? postIndex = this._postIndex;
				return postIndex.HasValue;
			}
			set
			{
				bool flag = value;
				uint? postIndex = this._postIndex;
				if (flag == !postIndex.HasValue)
				{
					this._postIndex = (value ? new uint?(this.postIndex) : default(uint?));
				}
			}
		}

		private bool ShouldSerializepostIndex()
		{
			return this.postIndexSpecified;
		}

		private void ResetpostIndex()
		{
			this.postIndexSpecified = false;
		}

		/// <summary>
		/// Signed but written in two's complement format, unlike the ZigZag error codes: -1 goes
		/// out as a ten-byte varint, while small positive values stay one byte.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="postPower", DataFormat=DataFormat.TwosComplement)]
		public int postPower
		{
			get
			{
				int? postPower = this._postPower;
				if (!postPower.HasValue)
				{
					return 0;
				}
				return postPower.Value;
			}
			set
			{
				this._postPower = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool postPowerSpecified
		{
			get
			{
				int? postPower = this._postPower;
				return postPower.HasValue;
			}
			set
			{
				bool flag = value;
				int? postPower = this._postPower;
				if (flag == !postPower.HasValue)
				{
					// True on an unset value stores 0, and false on a set value clears it to null.
					// Matching calls do nothing.
					this._postPower = (value ? new int?(this.postPower) : default(int?));
				}
			}
		}

		private bool ShouldSerializepostPower()
		{
			return this.postPowerSpecified;
		}

		private void ResetpostPower()
		{
			this.postPowerSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
