/*
 * Carries one optional int under tag 1 and a repeated int list under tag 2. The int is stored
 * nullable so absence differs from 0, and its Specified and ShouldSerialize members decide whether
 * tag 1 is written. The list is written element by element, and an empty list writes nothing.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable, ProtoContract(Name="KeyCommit")]
	public class KeyCommit : IExtensible
	{
		private int? _nKeyInfo;

		private IExtension extensionObject;

		/// <summary>
		/// Readonly with a getter only, so protobuf-net fills it in place; deserializing into an
		/// existing object appends to what it already holds.
		/// </summary>
		private readonly List<int> _arrOption = new List<int>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="nKeyInfo", DataFormat=DataFormat.TwosComplement)]
		public int nKeyInfo
		{
			get
			{
				int? nullable = this._nKeyInfo;
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				this._nKeyInfo = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nKeyInfoSpecified
		{
			get
			{
				return this._nKeyInfo != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nKeyInfo;
				if (flag == !nullable.HasValue)
				{
					KeyCommit keyCommit = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nKeyInfo);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					keyCommit._nKeyInfo = nullable2;
				}
			}
		}

		private bool ShouldSerializenKeyInfo()
		{
			return this.nKeyInfoSpecified;
		}

		private void ResetnKeyInfo()
		{
			this.nKeyInfoSpecified = false;
		}

		[ProtoMember(2, Name="arrOption", DataFormat=DataFormat.TwosComplement)]
		public List<int> arrOption
		{
			get
			{
				return this._arrOption;
			}
		}
	}
}
