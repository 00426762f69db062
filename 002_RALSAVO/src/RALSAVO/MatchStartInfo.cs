/*
 * Carries the data for starting a match as a protobuf-net message. Six repeated lists (role
 * attributes, role skills, role match status, NPC attributes, NPC match status and team status)
 * sit under fields 1 to 6, and one optional integer total under field 7. The lists are readonly
 * and filled in place. The integer uses a nullable backing field with Specified, ShouldSerialize
 * and Reset members, so absence is kept apart from zero.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchStartInfo")]
    public class MatchStartInfo : global::ProtoBuf.IExtensible
    {
        public MatchStartInfo() {}
        
        /// <summary>
        /// Get-only, so the list reference never changes. Callers add entries instead of assigning
        /// a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleAttrInfo> _arrRoleAttrInfo = new global::System.Collections.Generic.List<RoleAttrInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"arrRoleAttrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleAttrInfo> arrRoleAttrInfo
        {
            get { return _arrRoleAttrInfo; }
        }
    
        /// <summary>
        /// Field 2 is encoded separately from field 1. Nothing in this type forces the two lists to
        /// have the same length or order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleSkillInfo> _arrRoleSkillInfo = new global::System.Collections.Generic.List<RoleSkillInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"arrRoleSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleSkillInfo> arrRoleSkillInfo
        {
            get { return _arrRoleSkillInfo; }
        }
    
        private readonly global::System.Collections.Generic.List<RoleMatchStatus> _arrRoleMatchStatus = new global::System.Collections.Generic.List<RoleMatchStatus>();
        [global::ProtoBuf.ProtoMember(3, Name=@"arrRoleMatchStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleMatchStatus> arrRoleMatchStatus
        {
            get { return _arrRoleMatchStatus; }
        }
    
        /// <summary>
        /// Field 4 holds NPC attributes and field 5 holds NPC match status. The numbers, not the
        /// order of members in the class, fix the wire layout.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NPCAttrInfo> _arrNPCAttr = new global::System.Collections.Generic.List<NPCAttrInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"arrNPCAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NPCAttrInfo> arrNPCAttr
        {
            get { return _arrNPCAttr; }
        }
    
        private readonly global::System.Collections.Generic.List<RoleMatchStatus> _arrNPCMatchStatus = new global::System.Collections.Generic.List<RoleMatchStatus>();
        [global::ProtoBuf.ProtoMember(5, Name=@"arrNPCMatchStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleMatchStatus> arrNPCMatchStatus
        {
            get { return _arrNPCMatchStatus; }
        }
    
        private readonly global::System.Collections.Generic.List<TeamMatchStatus> _arrTeamMatchStatus = new global::System.Collections.Generic.List<TeamMatchStatus>();
        [global::ProtoBuf.ProtoMember(6, Name=@"arrTeamMatchStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TeamMatchStatus> arrTeamMatchStatus
        {
            get { return _arrTeamMatchStatus; }
        }
    
        /// <summary>
        /// Stays null until set or read from data, and nTotalFans then reads 0.
        /// </summary>
        private int? _nTotalFans;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nTotalFans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalFans
        {
            get { return _nTotalFans ?? default(int); }
            set { _nTotalFans = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalFansSpecified
        {
            get { return _nTotalFans != null; }
            set 
            {
                // On a fresh object, nTotalFansSpecified = true stores 0, so field 7 is emitted as
                // 0. Setting it to false afterwards drops the value back to null. Setting it to
                // true while the value is 5 leaves 5.
                if (value == (_nTotalFans == null))
                    _nTotalFans = value ? nTotalFans : (int?)null;
            }
        }
        /// <summary>
        /// Picked up by protobuf-net through its name, so field 7 is skipped when absent.
        /// </summary>
        private bool ShouldSerializenTotalFans() { return nTotalFansSpecified; }
        private void ResetnTotalFans() { nTotalFansSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields that were read but are not declared here, so they survive being serialized
        /// again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
