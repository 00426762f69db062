/*
 * Defines a protobuf-net message describing one skill entry: an enum ID, an unsigned level, a
 * signed integer, an enum rarity and a slot index, all optional under tags 1 to 5. It follows the
 * same presence scheme as the attribute messages. Values sit in nullable backing fields, getters
 * substitute a default when a value is absent, and Specified flags report presence.
 * ShouldSerialize and Reset hooks are found by name. RoleSkillInfo carries these objects as its
 * list entries.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillInfo")]
	public class SkillInfo : global::ProtoBuf.IExtensible
	{
		public SkillInfo() {}
		
		/// <summary>
		/// An absent skill ID reads as GameSkillID.enmSkillID_None and an absent rarity as
		/// SkillRarity.enmSkillRarity_None. The Specified flags are therefore the only way to tell
		/// absent from an explicit None.
		/// </summary>
		private GameSkillID? _skillID;
		private uint? _nLevel;
		private int? _nRandom;
		private SkillRarity? _rarity;
		private int? _nSlotIdex;
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// Enum values go on the wire as varints of their underlying integer value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameSkillID skillID
		{
			get { return _skillID ?? GameSkillID.enmSkillID_None; }
			set { _skillID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skillIDSpecified
		{
			get { return _skillID != null; }
			// Setting true on an absent ID stores enmSkillID_None as an explicit value, setting
			// false drops it, and any other call does nothing.
			set { if (value == (_skillID == null)) _skillID = value ? this.skillID : (GameSkillID?)null; }
		}
		private bool ShouldSerializeskillID() { return skillIDSpecified; }
		private void ResetskillID() { skillIDSpecified = false; }

		/// <summary>
		/// Unsigned: a level of 0 and an absent level both read 0, and only nLevelSpecified tells
		/// them apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nLevel
		{
			get { return _nLevel ?? default(uint); }
			set { _nLevel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLevelSpecified
		{
			get { return _nLevel != null; }
			set { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (uint?)null; }
		}
		private bool ShouldSerializenLevel() { return nLevelSpecified; }
		private void ResetnLevel() { nLevelSpecified = false; }

		/// <summary>
		/// Signed, so negative values are allowed and cost ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRandom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRandom
		{
			get { return _nRandom ?? default(int); }
			set { _nRandom = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRandomSpecified
		{
			get { return _nRandom != null; }
			set { if (value == (_nRandom == null)) _nRandom = value ? this.nRandom : (int?)null; }
		}
		private bool ShouldSerializenRandom() { return nRandomSpecified; }
		private void ResetnRandom() { nRandomSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SkillRarity rarity
		{
			get { return _rarity ?? SkillRarity.enmSkillRarity_None; }
			set { _rarity = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool raritySpecified
		{
			get { return _rarity != null; }
			set { if (value == (_rarity == null)) _rarity = value ? this.rarity : (SkillRarity?)null; }
		}
		private bool ShouldSerializerarity() { return raritySpecified; }
		private void Resetrarity() { raritySpecified = false; }

		/// <summary>
		/// Tag 5 is the last declared field; tags not declared here land in extensionObject when
		/// read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nSlotIdex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSlotIdex
		{
			get { return _nSlotIdex ?? default(int); }
			set { _nSlotIdex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSlotIdexSpecified
		{
			get { return _nSlotIdex != null; }
			set { if (value == (_nSlotIdex == null)) _nSlotIdex = value ? this.nSlotIdex : (int?)null; }
		}
		private bool ShouldSerializenSlotIdex() { return nSlotIdexSpecified; }
		/// <summary>
		/// Clearing the slot index makes nSlotIdex read 0, the same as slot 0, while tag 5 is left
		/// out of the next write.
		/// </summary>
		private void ResetnSlotIdex() { nSlotIdexSpecified = false; }

   	}
}
