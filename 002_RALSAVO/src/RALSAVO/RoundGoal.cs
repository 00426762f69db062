/*
 * Holds an ordered list of KeyGoal messages under tag 1 and an optional RoundType under tag 2, as
 * a protobuf-net message. The list is readonly and filled in place on read. The round type uses a
 * nullable backing field with the same Specified and ShouldSerialize presence pattern as the other
 * messages.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable, ProtoContract(Name="RoundGoal")]
	public class RoundGoal : IExtensible
	{
		private RoundType? _roundType;

		private IExtension extensionObject;

		private readonly List<KeyGoal> _arrKeyList = new List<KeyGoal>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Each KeyGoal is written as a nested length-prefixed message, one tagged entry per
		/// element.
		/// </summary>
		[ProtoMember(1, Name="arrKeyList", DataFormat=DataFormat.Default)]
		public List<KeyGoal> arrKeyList
		{
			get
			{
				return this._arrKeyList;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="roundType", DataFormat=DataFormat.TwosComplement)]
		public RoundType roundType
		{
			get
			{
				RoundType? nullable = this._roundType;
				// An unset round type reads as enmRoundType_Normal; only roundTypeSpecified shows
				// whether it was actually set or read.
				return ((nullable == null) ? RoundType.enmRoundType_Normal : nullable.GetValueOrDefault());
			}
			set
			{
				this._roundType = new RoundType?(value);
			}
		}

		[Browsable(false), XmlIgnore]
		public bool roundTypeSpecified
		{
			get
			{
				return this._roundType != null;
			}
			set
			{
				bool flag = value;
				RoundType? nullable = this._roundType;
				if (flag == !nullable.HasValue)
				{
					RoundGoal roundGoal = this;
					RoundType? nullable2;
					if (value)
					{
						nullable2 = new RoundType?(this.roundType);
					}
					else
					{
						RoundType? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					roundGoal._roundType = nullable2;
				}
			}
		}

		private bool ShouldSerializeroundType()
		{
			return this.roundTypeSpecified;
		}

		private void ResetroundType()
		{
			this.roundTypeSpecified = false;
		}
	}
}
