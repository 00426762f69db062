/*
 * Reports the end of a round as a protobuf-net message. Field 1 is an optional flag for whether
 * all rounds are over. Fields 2 to 6 are repeated: per-round results and match status for roles
 * and NPCs, plus team status. The flag uses a nullable backing field with a Specified property, so
 * a flag that was never sent stays distinct from false. The lists are readonly and filled in
 * place.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoundEndInfo")]
    public class RoundEndInfo : global::ProtoBuf.IExtensible
    {
        public RoundEndInfo() {}
        
        /// <summary>
        /// Null means the flag was absent, and bAllRoundOver then reads false, the same as an
        /// explicit false. Only bAllRoundOverSpecified shows the difference.
        /// </summary>
        private bool? _bAllRoundOver;
        /// <summary>
        /// With DataFormat.Default, a bool goes on the wire as a varint 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bAllRoundOver", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bAllRoundOver
        {
            get { return _bAllRoundOver ?? default(bool); }
            set { _bAllRoundOver = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bAllRoundOverSpecified
        {
            get { return _bAllRoundOver != null; }
            set 
            {
                // On a fresh object, setting true stores false explicitly, so field 1 is written
                // as false. Setting false afterwards returns the field to null and it is omitted
                // again.
                if (value == (_bAllRoundOver == null))
                    _bAllRoundOver = value ? bAllRoundOver : (bool?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether to write field 1.
        /// </summary>
        private bool ShouldSerializebAllRoundOver() { return bAllRoundOverSpecified; }
        private void ResetbAllRoundOver() { bAllRoundOverSpecified = false; }

        /// <summary>
        /// Field 2 holds player entries and field 3 below holds NPC entries, both of type
        /// RoundResult. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoundResult> _arrRoundResult = new global::System.Collections.Generic.List<RoundResult>();
        [global::ProtoBuf.ProtoMember(2, Name=@"arrRoundResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoundResult> arrRoundResult
        {
            get { return _arrRoundResult; }
        }
    
        private readonly global::System.Collections.Generic.List<RoundResult> _arrNPCRoundResult = new global::System.Collections.Generic.List<RoundResult>();
        [global::ProtoBuf.ProtoMember(3, Name=@"arrNPCRoundResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoundResult> arrNPCRoundResult
        {
            get { return _arrNPCRoundResult; }
        }
    
        /// <summary>
        /// Decoding appends to this existing list, so reusing an instance without clearing it mixes
        /// old and new entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleMatchStatus> _arrRoleMatchStatus = new global::System.Collections.Generic.List<RoleMatchStatus>();
        [global::ProtoBuf.ProtoMember(4, Name=@"arrRoleMatchStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleMatchStatus> arrRoleMatchStatus
        {
            get { return _arrRoleMatchStatus; }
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
  
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Stores undeclared incoming fields so a re-serialized message still carries them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
