/*
 * Holds one login-reward entry as a protobuf-net message: a list of items and an optional state.
 * The state's presence is tracked by a nullable field, its Specified flag and its
 * ShouldSerialize/Reset pair; unknown fields go to the extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace RALSAVO
{
  [global::ProtoBuf.ProtoContract(Name=@"TotalLoginInfo")]
  [Serializable]
  public class TotalLoginInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Never null; decoding appends elements to this list.
    /// </summary>
    private readonly List<ItemBase> _arrItem = new List<ItemBase>();
    private global::RALSAVO.ActivityState? _State;
    private global::ProtoBuf.IExtension extensionObject;
    
    public TotalLoginInfo() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"arrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemBase> arrItem
    {
      get { return _arrItem; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::RALSAVO.ActivityState State
    {
      // An unset state reads as enmActivityState_UnReceive, unlike SpecialActInfo.State, whose
      // fallback is enmActivityState_Sent.
      get { return _State ?? global::RALSAVO.ActivityState.enmActivityState_UnReceive; }
      set { _State = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StateSpecified
    {
      get { return this._State != null; }
      // Turning presence on while unset stores enmActivityState_UnReceive.
      set { if (value == (this._State== null)) this._State = value ? this.State : (global::RALSAVO.ActivityState?)null; }
    }
    private bool ShouldSerializeState() { return StateSpecified; }
    private void ResetState() { StateSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
