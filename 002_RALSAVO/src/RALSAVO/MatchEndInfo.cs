/*
 * Groups end-of-match results into five repeated protobuf-net fields: balance results and match
 * status, each split between roles and NPCs, plus team status. Every list is allocated with the
 * object and never replaced. Readers and the deserializer therefore work on the same instances.
 * Unrecognised fields go to the extension store.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace RALSAVO
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchEndInfo")]
    public class MatchEndInfo : global::ProtoBuf.IExtensible
    {
        public MatchEndInfo() {}
        
        /// <summary>
        /// Field 1. An empty list produces no bytes, so after a round trip an empty list and an
        /// omitted one read the same.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BalanceResult> _arrBalanceResult = new global::System.Collections.Generic.List<BalanceResult>();
        [global::ProtoBuf.ProtoMember(1, Name=@"arrBalanceResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BalanceResult> arrBalanceResult
        {
            get { return _arrBalanceResult; }
        }
    
        /// <summary>
        /// Shares BalanceResult with field 1. Only field number 2 tells NPC entries apart from the
        /// others on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BalanceResult> _arrNPCBalanceResult = new global::System.Collections.Generic.List<BalanceResult>();
        [global::ProtoBuf.ProtoMember(2, Name=@"arrNPCBalanceResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BalanceResult> arrNPCBalanceResult
        {
            get { return _arrNPCBalanceResult; }
        }
    
        /// <summary>
        /// Merging data into an existing instance appends to these lists rather than replacing
        /// them. An object reused for a new message must have its lists cleared first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleMatchStatus> _arrRoleMatchStatus = new global::System.Collections.Generic.List<RoleMatchStatus>();
        [global::ProtoBuf.ProtoMember(3, Name=@"arrRoleMatchStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleMatchStatus> arrRoleMatchStatus
        {
            get { return _arrRoleMatchStatus; }
        }
    
        private readonly global::System.Collections.Generic.List<RoleMatchStatus> _arrNPCMatchStatus = new global::System.Collections.Generic.List<RoleMatchStatus>();
        [global::ProtoBuf.ProtoMember(4, Name=@"arrNPCMatchStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleMatchStatus> arrNPCMatchStatus
        {
            get { return _arrNPCMatchStatus; }
        }
    
        /// <summary>
        /// Field 5 is the only team-level list. Its length need not match any of the per-role lists
        /// above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TeamMatchStatus> _arrTeamMatchStatus = new global::System.Collections.Generic.List<TeamMatchStatus>();
        [global::ProtoBuf.ProtoMember(5, Name=@"arrTeamMatchStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TeamMatchStatus> arrTeamMatchStatus
        {
            get { return _arrTeamMatchStatus; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the store for undeclared fields on request. Without that request, it may return
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
