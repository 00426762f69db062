/*
 * Describes a protobuf-net message with three optional fields under tags 1 to 3, an int, a
 * BeatType enum and another int, plus a repeated int list under tag 4. Each optional field keeps a
 * nullable backing value, so its Specified property reports whether it was set or read, and the
 * ShouldSerialize methods stop absent fields from being written. Unset getters return 0 or
 * enmBeatType_Normal, never null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable, ProtoContract(Name="KeyGoal")]
	public class KeyGoal : IExtensible
	{
		private int? _nKeyInfo;

		/// <summary>
		/// Null means absent; when present, the enum is written as its integer value.
		/// </summary>
		private BeatType? _beatType;

		private int? _nPos;

		private IExtension extensionObject;

		/// <summary>
		/// Readonly, so the list object is never replaced; callers add to it or clear it.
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
					KeyGoal keyGoal = this;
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
					keyGoal._nKeyInfo = nullable2;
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

		[ProtoMember(2, IsRequired=false, Name="beatType", DataFormat=DataFormat.TwosComplement)]
		public BeatType beatType
		{
			get
			{
				BeatType? nullable = this._beatType;
				// An unset beatType reads as enmBeatType_Normal, the same as one explicitly set to
				// it, so only beatTypeSpecified tells the two apart.
				return ((nullable == null) ? BeatType.enmBeatType_Normal : nullable.GetValueOrDefault());
			}
			set
			{
				this._beatType = new BeatType?(value);
			}
		}

		[Browsable(false), XmlIgnore]
		public bool beatTypeSpecified
		{
			get
			{
				return this._beatType != null;
			}
			set
			{
				bool flag = value;
				BeatType? nullable = this._beatType;
				// Setting true on an unset field stores enmBeatType_Normal from the getter and
				// makes it present. Setting false drops it, and repeating the current state does
				// nothing.
				if (flag == !nullable.HasValue)
				{
					KeyGoal keyGoal = this;
					BeatType? nullable2;
					if (value)
					{
						nullable2 = new BeatType?(this.beatType);
					}
					else
					{
						BeatType? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					keyGoal._beatType = nullable2;
				}
			}
		}

		private bool ShouldSerializebeatType()
		{
			return this.beatTypeSpecified;
		}

		private void ResetbeatType()
		{
			this.beatTypeSpecified = false;
		}

		[ProtoMember(3, IsRequired=false, Name="nPos", DataFormat=DataFormat.TwosComplement)]
		public int nPos
		{
			get
			{
				int? nullable = this._nPos;
				return ((nullable == null) ? 0 : nullable.GetValueOrDefault());
			}
			set
			{
				this._nPos = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nPosSpecified
		{
			get
			{
				return this._nPos != null;
			}
			set
			{
				bool flag = value;
				int? nullable = this._nPos;
				if (flag == !nullable.HasValue)
				{
					KeyGoal keyGoal = this;
					int? nullable2;
					if (value)
					{
						nullable2 = new int?(this.nPos);
					}
					else
					{
						int? nullable3;
						nullable3 = null;
						nullable2 = nullable3;
					}
					keyGoal._nPos = nullable2;
				}
			}
		}

		private bool ShouldSerializenPos()
		{
			return this.nPosSpecified;
		}

		private void ResetnPos()
		{
			this.nPosSpecified = false;
		}

		/// <summary>
		/// No IsPacked, so each element goes out with its own tag 4. An empty list writes nothing
		/// and reads back empty, not null.
		/// </summary>
		[ProtoMember(4, Name="arrOption", DataFormat=DataFormat.TwosComplement)]
		public List<int> arrOption
		{
			get
			{
				return this._arrOption;
			}
		}
	}
}
