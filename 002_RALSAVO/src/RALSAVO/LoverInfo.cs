/*
 * Carries the state of one pairing between two role IDs as a protobuf-net message with nineteen
 * optional fields numbered 1 to 19. It holds IDs, a nested FriendInfo, levels and values, two long
 * time values, a flag held as an int, a keepsake group and two strings. Each scalar or string
 * keeps its presence in a nullable field. The getter turns absence into 0 or "". The Specified
 * property reports or switches that presence. ShouldSerializeX and ResetX hand it to the
 * serializer, so only assigned fields go on the wire. A zero that was assigned is still written,
 * unlike an absent one. The message is plain data with no checks between fields, such as between a
 * level and its next-level value.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALSAVO
{
	[Serializable, ProtoContract(Name="LoverInfo")]
	public class LoverInfo : IExtensible
	{
		/// <summary>
		/// Every scalar backing field is nullable. Null is the only marker of absence, and the
		/// public getters hide it by returning 0.
		/// </summary>
		private long? _roleID;

		private long? _loverID;

		/// <summary>
		/// This is the only member with no Specified pair. Its presence is simply whether the
		/// reference is null.
		/// </summary>
		private FriendInfo _loverFrindship;

		private int? _loverType;

		private int? _loverLevel;

		/// <summary>
		/// For strings, null marks absence and the empty string is a present value. So "" assigned
		/// by a caller is still serialized.
		/// </summary>
		private string _LevelTitle;

		private int? _totalLoverValue;

		private int? _todayLoverValue;

		private int? _nextLevelLoverValue;

		private long? _confressTime;

		private long? _marryTime;

		private int? _ifMarry;

		private int? _curKeepsakeID;

		private string _loveDeclaration;

		private long? _skills;

		private int? _nKeepsakeLevel;

		private int? _nKeepsakeSEID;

		private int? _nCurKeepsakeValue;

		private int? _nNextKeepsakeValue;

		/// <summary>
		/// Stores wire fields with numbers this contract does not declare, so that writing the
		/// object again can carry them along.
		/// </summary>
		private IExtension extensionObject;

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// The numbers in ProtoMember are the wire tags. Changing or reusing one breaks
		/// compatibility with data already written under the old numbering. The Name values are
		/// only the contract names.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="roleID", DataFormat=DataFormat.TwosComplement)]
		public long roleID
		{
			get
			{
				// An absent roleID reads as 0. Callers therefore cannot tell an unset ID from an
				// ID of 0 without checking roleIDSpecified.
				return ((long?)this._roleID) ?? 0L;
			}
			set
			{
				// Assigning always marks the field present. This includes 0, which will then be
				// serialized.
				this._roleID = new long?(value);
			}
		}

		[Browsable(false), XmlIgnore]
		public bool roleIDSpecified
		{
			get
			{
				return this._roleID != null;
			}
			set
			{
				// If a caller sets true while the field is null, the field becomes present with
				// the getter's current value, 0. If a caller sets false while it holds 42, it
				// reverts to null. A request that matches the current state leaves the field
				// untouched.
				if (value == (this._roleID == null))
				{
					this._roleID = (value ? new long?(this.roleID) : default(long?));
				}
			}
		}

		/// <summary>
		/// protobuf-net looks up this private ShouldSerialize method by name to decide whether to
		/// emit field 1. Renaming the property without renaming this method loses that link.
		/// </summary>
		private bool ShouldSerializeroleID()
		{
			return this.roleIDSpecified;
		}

		/// <summary>
		/// Reset methods found by name clear the field back to absent. They do not set it to 0.
		/// </summary>
		private void ResetroleID()
		{
			this.roleIDSpecified = false;
		}

		[ProtoMember(2, IsRequired=false, Name="loverID", DataFormat=DataFormat.TwosComplement)]
		public long loverID
		{
			get
			{
				return ((long?)this._loverID) ?? 0L;
			}
			set
			{
				this._loverID = new long?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool loverIDSpecified
		{
			get
			{
				return this._loverID != null;
			}
			set
			{
				if (value == (this._loverID == null))
				{
					this._loverID = (value ? new long?(this.loverID) : default(long?));
				}
			}
		}

		private bool ShouldSerializeloverID()
		{
			return this.loverIDSpecified;
		}

		private void ResetloverID()
		{
			this.loverIDSpecified = false;
		}

		/// <summary>
		/// A null reference here is not written. When a message without tag 3 is read, the property
		/// stays null, so readers must check for null before use.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="loverFrindship", DataFormat=DataFormat.Default), DefaultValue(null)]
		public FriendInfo loverFrindship
		{
			get
			{
				return this._loverFrindship;
			}
			set
			{
				this._loverFrindship = value;
			}
		}

		/// <summary>
		/// TwosComplement writes a plain varint. A negative int therefore takes ten bytes on the
		/// wire, while small non-negative values take one or two.
		/// </summary>
		[ProtoMember(4, IsRequired=false, Name="loverType", DataFormat=DataFormat.TwosComplement)]
		public int loverType
		{
			get
			{
				return this._loverType ?? 0;
			}
			set
			{
				this._loverType = value;
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool loverTypeSpecified
		{
			get
			{
				return this._loverType != null;
			}
			set
			{
				if (value == (this._loverType == null))
				{
					this._loverType = (value ? new int?(this.loverType) : default(int?));
				}
			}
		}

		private bool ShouldSerializeloverType()
		{
			return this.loverTypeSpecified;
		}

		private void ResetloverType()
		{
			this.loverTypeSpecified = false;
		}

		[ProtoMember(5, IsRequired=false, Name="loverLevel", DataFormat=DataFormat.TwosComplement)]
		public int loverLevel
		{
			get
			{
				return this._loverLevel ?? 0;
			}
			set
			{
				this._loverLevel = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool loverLevelSpecified
		{
			get
			{
				return this._loverLevel != null;
			}
			set
			{
				if (value == (this._loverLevel == null))
				{
					this._loverLevel = (value ? new int?(this.loverLevel) : default(int?));
				}
			}
		}

		private bool ShouldSerializeloverLevel()
		{
			return this.loverLevelSpecified;
		}

		private void ResetloverLevel()
		{
			this.loverLevelSpecified = false;
		}

		[ProtoMember(6, IsRequired=false, Name="LevelTitle", DataFormat=DataFormat.Default)]
		public string LevelTitle
		{
			get
			{
				// An absent title reads as "". This getter alone cannot tell it apart from an
				// empty title that was assigned.
				return this._LevelTitle ?? "";
			}
			set
			{
				// Assigning null makes the title absent again. This differs from the scalar
				// setters, which can only make a field present.
				this._LevelTitle = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool LevelTitleSpecified
		{
			get
			{
				return this._LevelTitle != null;
			}
			set
			{
				// Setting true while the field is null stores the getter's fallback "", so an
				// empty string gets written. Setting false throws away whatever text was held.
				if (value == (this._LevelTitle == null))
				{
					this._LevelTitle = (value ? this.LevelTitle : null);
				}
			}
		}

		private bool ShouldSerializeLevelTitle()
		{
			return this.LevelTitleSpecified;
		}

		private void ResetLevelTitle()
		{
			this.LevelTitleSpecified = false;
		}

		[ProtoMember(7, IsRequired=false, Name="totalLoverValue", DataFormat=DataFormat.TwosComplement)]
		public int totalLoverValue
		{
			get
			{
				return this._totalLoverValue ?? 0;
			}
			set
			{
				this._totalLoverValue = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool totalLoverValueSpecified
		{
			get
			{
				return this._totalLoverValue != null;
			}
			set
			{
				if (value == (this._totalLoverValue == null))
				{
					this._totalLoverValue = (value ? new int?(this.totalLoverValue) : default(int?));
				}
			}
		}

		private bool ShouldSerializetotalLoverValue()
		{
			return this.totalLoverValueSpecified;
		}

		private void ResettotalLoverValue()
		{
			this.totalLoverValueSpecified = false;
		}

		[ProtoMember(8, IsRequired=false, Name="todayLoverValue", DataFormat=DataFormat.TwosComplement)]
		public int todayLoverValue
		{
			get
			{
				return this._todayLoverValue ?? 0;
			}
			set
			{
				this._todayLoverValue = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool todayLoverValueSpecified
		{
			get
			{
				return this._todayLoverValue != null;
			}
			set
			{
				if (value == (this._todayLoverValue == null))
				{
					this._todayLoverValue = (value ? new int?(this.todayLoverValue) : default(int?));
				}
			}
		}

		private bool ShouldSerializetodayLoverValue()
		{
			return this.todayLoverValueSpecified;
		}

		private void ResettodayLoverValue()
		{
			this.todayLoverValueSpecified = false;
		}

		[ProtoMember(9, IsRequired=false, Name="nextLevelLoverValue", DataFormat=DataFormat.TwosComplement)]
		public int nextLevelLoverValue
		{
			get
			{
				return this._nextLevelLoverValue ?? 0;
			}
			set
			{
				this._nextLevelLoverValue = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool nextLevelLoverValueSpecified
		{
			get
			{
				return this._nextLevelLoverValue != null;
			}
			set
			{
				if (value == (this._nextLevelLoverValue == null))
				{
					this._nextLevelLoverValue = (value ? new int?(this.nextLevelLoverValue) : default(int?));
				}
			}
		}

		private bool ShouldSerializenextLevelLoverValue()
		{
			return this.nextLevelLoverValueSpecified;
		}

		private void ResetnextLevelLoverValue()
		{
			this.nextLevelLoverValueSpecified = false;
		}

		/// <summary>
		/// The long value is stored and sent exactly as given. No unit or conversion is applied in
		/// this class.
		/// </summary>
		[ProtoMember(10, IsRequired=false, Name="confressTime", DataFormat=DataFormat.TwosComplement)]
		public long confressTime
		{
			get
			{
				return ((long?)this._confressTime) ?? 0L;
			}
			set
			{
				this._confressTime = new long?(value);
			}
		}

		[Browsable(false), XmlIgnore]
		public bool confressTimeSpecified
		{
			get
			{
				return this._confressTime != null;
			}
			set
			{
				if (value == (this._confressTime == null))
				{
					this._confressTime = (value ? new long?(this.confressTime) : default(long?));
				}
			}
		}

		private bool ShouldSerializeconfressTime()
		{
			return this.confressTimeSpecified;
		}

		private void ResetconfressTime()
		{
			this.confressTimeSpecified = false;
		}

		[ProtoMember(11, IsRequired=false, Name="marryTime", DataFormat=DataFormat.TwosComplement)]
		public long marryTime
		{
			get
			{
				return ((long?)this._marryTime) ?? 0L;
			}
			set
			{
				this._marryTime = new long?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool marryTimeSpecified
		{
			get
			{
				return this._marryTime != null;
			}
			set
			{
				if (value == (this._marryTime == null))
				{
					this._marryTime = (value ? new long?(this.marryTime) : default(long?));
				}
			}
		}

		private bool ShouldSerializemarryTime()
		{
			return this.marryTimeSpecified;
		}

		private void ResetmarryTime()
		{
			this.marryTimeSpecified = false;
		}

		/// <summary>
		/// Held as an int, not a bool. Any value, including negatives, is accepted and sent without
		/// a range check.
		/// </summary>
		[ProtoMember(12, IsRequired=false, Name="ifMarry", DataFormat=DataFormat.TwosComplement)]
		public int ifMarry
		{
			get
			{
				return this._ifMarry ?? 0;
			}
			set
			{
				this._ifMarry = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool ifMarrySpecified
		{
			get
			{
				return this._ifMarry != null;
			}
			set
			{
				if (value == (this._ifMarry == null))
				{
					this._ifMarry = (value ? new int?(this.ifMarry) : default(int?));
				}
			}
		}

		private bool ShouldSerializeifMarry()
		{
			return this.ifMarrySpecified;
		}

		private void ResetifMarry()
		{
			this.ifMarrySpecified = false;
		}

		[ProtoMember(13, IsRequired=false, Name="curKeepsakeID", DataFormat=DataFormat.TwosComplement)]
		public int curKeepsakeID
		{
			get
			{
				return this._curKeepsakeID ?? 0;
			}
			set
			{
				this._curKeepsakeID = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool curKeepsakeIDSpecified
		{
			get
			{
				return this._curKeepsakeID != null;
			}
			set
			{
				if (value == (this._curKeepsakeID == null))
				{
					this._curKeepsakeID = (value ? new int?(this.curKeepsakeID) : default(int?));
				}
			}
		}

		private bool ShouldSerializecurKeepsakeID()
		{
			return this.curKeepsakeIDSpecified;
		}

		private void ResetcurKeepsakeID()
		{
			this.curKeepsakeIDSpecified = false;
		}

		[ProtoMember(14, IsRequired=false, Name="loveDeclaration", DataFormat=DataFormat.Default)]
		public string loveDeclaration
		{
			get
			{
				return this._loveDeclaration ?? "";
			}
			set
			{
				this._loveDeclaration = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool loveDeclarationSpecified
		{
			get
			{
				return this._loveDeclaration != null;
			}
			set
			{
				if (value == (this._loveDeclaration == null))
				{
					// Same rule as the title: switching presence on stores "", and switching it
					// off discards the text.
					this._loveDeclaration = (value ? this.loveDeclaration : null);
				}
			}
		}

		private bool ShouldSerializeloveDeclaration()
		{
			return this.loveDeclarationSpecified;
		}

		private void ResetloveDeclaration()
		{
			this.loveDeclarationSpecified = false;
		}

		/// <summary>
		/// A single long sent as a varint. Absent reads as 0, just like a zero that was assigned.
		/// </summary>
		[ProtoMember(15, IsRequired=false, Name="skills", DataFormat=DataFormat.TwosComplement)]
		public long skills
		{
			get
			{
				return ((long?)this._skills) ?? 0L;
			}
			set
			{
				this._skills = new long?(value);
			}
		}

		[Browsable(false), XmlIgnore]
		public bool skillsSpecified
		{
			get
			{
				return this._skills != null;
			}
			set
			{
				if (value == (this._skills == null))
				{
					this._skills = (value ? new long?(this.skills) : default(long?));
				}
			}
		}

		private bool ShouldSerializeskills()
		{
			return this.skillsSpecified;
		}

		private void Resetskills()
		{
			this.skillsSpecified = false;
		}

		/// <summary>
		/// Tags 16 to 19 need a two-byte field key on the wire, while tags 1 to 15 need one. This
		/// adds one byte for each of these four fields when they are present.
		/// </summary>
		[ProtoMember(16, IsRequired=false, Name="nKeepsakeLevel", DataFormat=DataFormat.TwosComplement)]
		public int nKeepsakeLevel
		{
			get
			{
				return this._nKeepsakeLevel ?? 0;
			}
			set
			{
				this._nKeepsakeLevel = value;
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nKeepsakeLevelSpecified
		{
			get
			{
				return this._nKeepsakeLevel != null;
			}
			set
			{
				if (value == (this._nKeepsakeLevel == null))
				{
					this._nKeepsakeLevel = (value ? new int?(this.nKeepsakeLevel) : default(int?));
				}
			}
		}

		private bool ShouldSerializenKeepsakeLevel()
		{
			return this.nKeepsakeLevelSpecified;
		}

		private void ResetnKeepsakeLevel()
		{
			this.nKeepsakeLevelSpecified = false;
		}

		[ProtoMember(17, IsRequired=false, Name="nKeepsakeSEID", DataFormat=DataFormat.TwosComplement)]
		public int nKeepsakeSEID
		{
			get
			{
				return this._nKeepsakeSEID ?? 0;
			}
			set
			{
				this._nKeepsakeSEID = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool nKeepsakeSEIDSpecified
		{
			get
			{
				return this._nKeepsakeSEID != null;
			}
			set
			{
				if (value == (this._nKeepsakeSEID == null))
				{
					this._nKeepsakeSEID = (value ? new int?(this.nKeepsakeSEID) : default(int?));
				}
			}
		}

		private bool ShouldSerializenKeepsakeSEID()
		{
			return this.nKeepsakeSEIDSpecified;
		}

		private void ResetnKeepsakeSEID()
		{
			this.nKeepsakeSEIDSpecified = false;
		}

		[ProtoMember(18, IsRequired=false, Name="nCurKeepsakeValue", DataFormat=DataFormat.TwosComplement)]
		public int nCurKeepsakeValue
		{
			get
			{
				return this._nCurKeepsakeValue ?? 0;
			}
			set
			{
				this._nCurKeepsakeValue = value;
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nCurKeepsakeValueSpecified
		{
			get
			{
				return this._nCurKeepsakeValue != null;
			}
			set
			{
				if (value == (this._nCurKeepsakeValue == null))
				{
					this._nCurKeepsakeValue = (value ? new int?(this.nCurKeepsakeValue) : default(int?));
				}
			}
		}

		private bool ShouldSerializenCurKeepsakeValue()
		{
			return this.nCurKeepsakeValueSpecified;
		}

		private void ResetnCurKeepsakeValue()
		{
			this.nCurKeepsakeValueSpecified = false;
		}

		[ProtoMember(19, IsRequired=false, Name="nNextKeepsakeValue", DataFormat=DataFormat.TwosComplement)]
		public int nNextKeepsakeValue
		{
			get
			{
				return this._nNextKeepsakeValue ?? 0;
			}
			set
			{
				this._nNextKeepsakeValue = value;
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool nNextKeepsakeValueSpecified
		{
			get
			{
				return this._nNextKeepsakeValue != null;
			}
			set
			{
				if (value == (this._nNextKeepsakeValue == null))
				{
					this._nNextKeepsakeValue = (value ? new int?(this.nNextKeepsakeValue) : default(int?));
				}
			}
		}

		private bool ShouldSerializenNextKeepsakeValue()
		{
			return this.nNextKeepsakeValueSpecified;
		}

		/// <summary>
		/// Like every Reset method here, this one only clears presence. Once it runs, the getter
		/// reports 0 and the field is left out of the next write.
		/// </summary>
		private void ResetnNextKeepsakeValue()
		{
			this.nNextKeepsakeValueSpecified = false;
		}
	}
}
