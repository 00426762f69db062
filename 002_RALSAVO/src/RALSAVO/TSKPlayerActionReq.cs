/*
 * Request reporting a player action. It carries an action type from PlayerActionDef at tag 1, plus
 * a score and a star count at tags 2 and 3. Each is optional and tracked by a nullable field. A
 * sender can, for example, send a type and a score without stars, and the receiver can tell which
 * were sent through the Specified properties.
 */
using System;
namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name="TSKPlayerActionReq")]
  [global::System.Serializable]
  public class TSKPlayerActionReq : global::ProtoBuf.IExtensible, global::ProtoBuf.IReq
  {
    /// <summary>
    /// Null when no type has been set. Unlike the int fields, the getter then returns
    /// enmPlayerAction_Nonu rather than the enum's zero value.
    /// </summary>
    private global::System.Nullable<PlayerActionDef> _actionType;
    private global::System.Nullable<int> _nActionScore;
    private global::System.Nullable<int> _nActionStar;
    private global::ProtoBuf.IExtension extensionObject;
	
    public TSKPlayerActionReq()
    {
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
    	return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// The enum is written as its underlying integer in plain varint form.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="actionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlayerActionDef actionType
    {
      get { return _actionType ?? PlayerActionDef.enmPlayerAction_Nonu ; }
      set { _actionType = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool actionTypeSpecified
    {
      get { return _actionType != null; }
      set
      {
        bool val = value;
        // Setting actionTypeSpecified true on a fresh object stores enmPlayerAction_Nonu, the
        // getter's fallback, so that member is then sent explicitly.
        if (val == (_actionType == null))
          _actionType = value ? this.actionType : (global::System.Nullable<PlayerActionDef> )null;
      }
    }
    
    /// <summary>
    /// The serializer calls this by naming convention; returning false keeps tag 1 off the wire.
    /// </summary>
    private bool ShouldSerializeactionType() { return actionTypeSpecified; }
    private void ResetactionType() { actionTypeSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nActionScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nActionScore
    {
      get { return _nActionScore ?? default(int); }
      set { _nActionScore = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nActionScoreSpecified
    {
      get { return _nActionScore != null; }
      set
      {
        bool val = value;
        // Follows the same flip rule: true adds a 0 score only if none is stored, and false drops
        // any stored score.
        if (val == (_nActionScore == null))
          _nActionScore = value ? this.nActionScore : (global::System.Nullable<int> )null;
      }
    }
    
    private bool ShouldSerializenActionScore() { return nActionScoreSpecified; }
    private void ResetnActionScore() { nActionScoreSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nActionStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nActionStar
    {
      get { return _nActionStar ?? default(int); }
      set { _nActionStar = value; }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nActionStarSpecified
    {
      get { return _nActionStar != null; }
      set
      {
        bool val = value;
        if (val == (_nActionStar == null))
          _nActionStar = value ? this.nActionStar : (global::System.Nullable<int> )null;
      }
    }
    
    /// <summary>
    /// Unset star counts are omitted, so a receiver sees them as absent rather than 0.
    /// </summary>
    private bool ShouldSerializenActionStar() { return nActionStarSpecified; }
    private void ResetnActionStar() { nActionStarSpecified = false; }

  }
}
