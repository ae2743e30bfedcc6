/*
 * Protobuf-net message that pairs a string at field 1 with a repeated MarryPartyItem list at field
 * 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1320_MarryPartyListRespMessage")]
  [Serializable]
  public class C1320_MarryPartyListRespMessage : IExtensible
  {
    public C1320_MarryPartyListRespMessage() {}
    
    private string _selfPartyBookInfo = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selfPartyBookInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string selfPartyBookInfo
    {
      get { return _selfPartyBookInfo; }
      set { _selfPartyBookInfo = value; }
    }
    /// <summary>
    /// The list is get-only and readonly. Protobuf-net appends decoded entries to this existing
    /// list, one for each occurrence of field 2, and writes each element as its own field-2 record.
    /// An empty list writes nothing, so receivers get an empty list and never null. Callers fill it
    /// with Add or Clear because it cannot be replaced.
    /// </summary>
    private readonly List<ProtoMarry.MarryPartyItem> _partyList = new List<ProtoMarry.MarryPartyItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"partyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ProtoMarry.MarryPartyItem> partyList
    {
      get { return _partyList; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
