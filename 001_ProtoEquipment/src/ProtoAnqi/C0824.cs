/*
 * Declares the anqi menu exchange as protobuf-net messages: an empty request, and a reply with two
 * repeated sections. The sections are collection entries of AnqiMenuCollectItem and page tabs of
 * AnqiMenuTypeItem, and each tab gives a type number and a display name.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoAnqi
{
    /// <summary>
    /// 暗器菜单协议
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0824_AnqiMenuReqMessage")]
    public partial class C0824_AnqiMenuReqMessage : IExtensible
    {
        /// <summary>
        /// The request has no members, so without extension data it serializes to zero bytes and
        /// the message type alone is the whole request.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [Serializable, ProtoContract(Name = @"C0824_AnqiMenuRespMessage")]
    public partial class C0824_AnqiMenuRespMessage : IExtensible
    {
        /// <summary>
        /// Repeated field 1, whose element type AnqiMenuCollectItem is declared alongside the C0830
        /// messages.
        /// </summary>
        private readonly List<AnqiMenuCollectItem> _collectItems = new List<AnqiMenuCollectItem>();
        [ProtoMember(1, Name = @"collectItems", DataFormat = DataFormat.Default)]
        public List<AnqiMenuCollectItem> collectItems
        {
            get { return _collectItems; }
        }

        private readonly List<AnqiMenuTypeItem> _anqiMenuTypeItems = new List<AnqiMenuTypeItem>();
        [ProtoMember(2, Name = @"anqiMenuTypeItems", DataFormat = DataFormat.Default)]
        public List<AnqiMenuTypeItem> anqiMenuTypeItems
        {
            get { return _anqiMenuTypeItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
  }

  /// <summary>
  /// 暗器菜单分页Item
  /// </summary>
  [Serializable, ProtoContract(Name = @"AnqiMenuTypeItem")]
  public partial class AnqiMenuTypeItem : IExtensible
  {
    /// <summary>
    /// Type 0 is the default and is not written, so a tab with type 0 arrives with only its name.
    /// </summary>
    private int _type;

    [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// The empty-string initializer matches DefaultValue(""), so an absent name reads back as
    /// empty, not null.
    /// </summary>
    private string _typeName = string.Empty;

    [ProtoMember(2, IsRequired = false, Name = @"typeName", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string typeName
    {
      get { return _typeName; }
      set { _typeName = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
