/*
 * Declares one protobuf-net notify message whose only content is a repeated list of
 * MineRoleDataItem entries on tag 1, plus an extension object that keeps unknown tags.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace ProtoLife {

  #region Messages
  [global::ProtoBuf.ProtoContractAttribute(Name=@"C0970_LifeRoleDataNotifyMessage")]
  [global::System.Serializable]
  public partial class C0970_LifeRoleDataNotifyMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A getter-only readonly list. The serializer appends decoded items to it, and an empty list
    /// sends nothing and reads back as empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MineRoleDataItem> _roleDateItem = new global::System.Collections.Generic.List<MineRoleDataItem>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"roleDateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MineRoleDataItem> roleDateItem {
      get { return _roleDateItem; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion Messages
}

#endregion Designer generated code
