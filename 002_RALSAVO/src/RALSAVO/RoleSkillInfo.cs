/*
 * Defines a protobuf-net message holding a repeated list of SkillInfo entries under tag 1, plus
 * storage for unknown fields.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace RALSAVO
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleSkillInfo")]
	public class RoleSkillInfo : global::ProtoBuf.IExtensible
	{
		public RoleSkillInfo() {}
		
		/// <summary>
		/// The list is readonly and getter-only, so protobuf-net appends decoded entries to it.
		/// Merging into a reused instance therefore adds to what it already holds, and an empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillInfo> _arrSkillInfo = new global::System.Collections.Generic.List<SkillInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"arrSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SkillInfo> arrSkillInfo
		{
			get { return _arrSkillInfo; }
		}
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
   	}
	
}
