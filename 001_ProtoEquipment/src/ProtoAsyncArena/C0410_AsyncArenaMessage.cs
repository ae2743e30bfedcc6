/*
 * Declares protobuf-net contracts for arena messages: enter, list, battle-result notify, refresh,
 * daily reward and rank. AsyncSpriteDataItem is the shared entry type. The list response and the
 * refresh response each carry a repeated list of it, and each entry nests a SpriteOutwardItem with
 * its own RoleOutwardItem list, plus a reward list. The two spriteId fields use ZigZag encoding
 * while every other integer uses plain varints, so each field's format must match the peer's. The
 * list, refresh, daily reward and rank requests declare no fields, and every class keeps an
 * extension object for unknown fields.
 */
namespace ProtoAsyncArena {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0410_AsyncArenaEnterReqMessage")]
  public partial class C0410_AsyncArenaEnterReqMessage : global::ProtoBuf.IExtensible {
    public C0410_AsyncArenaEnterReqMessage() {}
    
    /// <summary>
    /// spriteId uses ZigZag encoding, which maps 0 to 0, -1 to 1, 1 to 2 and -2 to 3 before writing
    /// the varint. As a result, -1 takes one byte instead of the ten a plain varint needs. A peer
    /// that reads field 1 as a plain varint would see 2 for an id of 1, so both sides must agree on
    /// the format.
    /// </summary>
    private int _spriteId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"spriteId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int spriteId
    {
      get { return _spriteId; }
      set { _spriteId = value; }
    }
    /// <summary>
    /// Unlike spriteId, spriteRank is a plain varint in field 2. Small positive ranks take one
    /// byte, for example 100 encodes as the single byte 0x64, but any negative rank takes ten.
    /// </summary>
    private int _spriteRank = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spriteRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int spriteRank
    {
      get { return _spriteRank; }
      set { _spriteRank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0410_AsyncArenaEnterRespMessage")]
  public partial class C0410_AsyncArenaEnterRespMessage : global::ProtoBuf.IExtensible {
    public C0410_AsyncArenaEnterRespMessage() {}
    
    /// <summary>
    /// flag is field 1. If flag is 0 and info is empty, the whole response encodes to zero bytes,
    /// because both values match their defaults.
    /// </summary>
    private int _flag = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    /// <summary>
    /// info is field 2 and defaults to the empty string. A reader gets "" rather than null when the
    /// field is absent.
    /// </summary>
    private string _info = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0411_AsyncArenaListReqMessage")]
  public partial class C0411_AsyncArenaListReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This request has no fields and encodes to an empty payload. Anything received for it is kept
    /// only in the extension object.
    /// </summary>
    public C0411_AsyncArenaListReqMessage() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0411_AsyncArenaListRespMessage")]
  public partial class C0411_AsyncArenaListRespMessage : global::ProtoBuf.IExtensible {
    public C0411_AsyncArenaListRespMessage() {}
    
    /// <summary>
    /// rank is field 1. It is independent of the ranks inside the spriteDataItem entries; nothing
    /// here checks that they agree.
    /// </summary>
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// curNum and maxNum are separate ints in fields 2 and 3. No relation between them, such as
    /// curNum staying at or below maxNum, is enforced by these contracts.
    /// </summary>
    private int _curNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curNum
    {
      get { return _curNum; }
      set { _curNum = value; }
    }
    private int _maxNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxNum
    {
      get { return _maxNum; }
      set { _maxNum = value; }
    }
    /// <summary>
    /// Repeated field 4 keeps entries in the order they arrive on the wire. The list is readonly,
    /// so decoding appends into it. A fresh instance therefore starts empty, but merging into an
    /// existing one adds to what is already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoAsyncArena.AsyncSpriteDataItem> _spriteDataItem = new global::System.Collections.Generic.List<global::ProtoAsyncArena.AsyncSpriteDataItem>();
    [global::ProtoBuf.ProtoMember(4, Name=@"spriteDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoAsyncArena.AsyncSpriteDataItem> spriteDataItem
    {
      get { return _spriteDataItem; }
    }
  
    /// <summary>
    /// Field 5 is a ProtoRole.TokenItem that is null when absent. It is a different field from
    /// buyNumTokenItem (field 8), even though both have the same type.
    /// </summary>
    private global::ProtoRole.TokenItem _tokenItem = default(global::ProtoRole.TokenItem);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::ProtoRole.TokenItem))]
    public global::ProtoRole.TokenItem tokenItem
    {
      get { return _tokenItem; }
      set { _tokenItem = value; }
    }
    /// <summary>
    /// type is field 6 and defaults to 0. The values it may take are not defined by these
    /// contracts.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// False is the default and is not written. Only true puts field 7 on the wire.
    /// </summary>
    private bool _showDouble = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"showDouble", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool showDouble
    {
      get { return _showDouble; }
      set { _showDouble = value; }
    }
    /// <summary>
    /// Field 8 is a second TokenItem, separate from tokenItem. Setting one does not affect the
    /// other, and each decodes to null when omitted.
    /// </summary>
    private global::ProtoRole.TokenItem _buyNumTokenItem = default(global::ProtoRole.TokenItem);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"buyNumTokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::ProtoRole.TokenItem))]
    public global::ProtoRole.TokenItem buyNumTokenItem
    {
      get { return _buyNumTokenItem; }
      set { _buyNumTokenItem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpriteOutwardItem")]
  public partial class SpriteOutwardItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Within these contracts this type appears only as field 6 of AsyncSpriteDataItem. It carries
    /// three integer ids and a repeated RoleOutwardItem list.
    /// </summary>
    public SpriteOutwardItem() {}
    
    /// <summary>
    /// hearId, spirtProtoId and bipResId are fields 1 to 3, all plain varints. Each one is left off
    /// the wire when it is 0.
    /// </summary>
    private int _hearId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hearId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hearId
    {
      get { return _hearId; }
      set { _hearId = value; }
    }
    private int _spirtProtoId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spirtProtoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int spirtProtoId
    {
      get { return _spirtProtoId; }
      set { _spirtProtoId = value; }
    }
    private int _bipResId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bipResId
    {
      get { return _bipResId; }
      set { _bipResId = value; }
    }
    /// <summary>
    /// Repeated field 4 has no setter. Decoded RoleOutwardItem entries are added to this list in
    /// wire order, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
    [global::ProtoBuf.ProtoMember(4, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> outwardList
    {
      get { return _outwardList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AsyncSpriteDataItem")]
  public partial class AsyncSpriteDataItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This contract is the entry type of both C0411_AsyncArenaListRespMessage and
    /// C0413_AsyncArenaRefRespMessage, so an entry decodes the same way from either response.
    /// </summary>
    public AsyncSpriteDataItem() {}
    
    /// <summary>
    /// Like spriteId in C0410_AsyncArenaEnterReqMessage, this field uses ZigZag. An id of 1 is sent
    /// as varint 2, and an id of 0 is not sent at all.
    /// </summary>
    private int _spriteId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"spriteId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int spriteId
    {
      get { return _spriteId; }
      set { _spriteId = value; }
    }
    /// <summary>
    /// rank is field 2, a plain varint. It is 0 when the sender leaves it out.
    /// </summary>
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// spriteName starts as "", so an entry decoded without field 3 has an empty name, not null.
    /// </summary>
    private string _spriteName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"spriteName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string spriteName
    {
      get { return _spriteName; }
      set { _spriteName = value; }
    }
    /// <summary>
    /// level is field 4. Like the other int fields, 0 here is indistinguishable from an absent
    /// value.
    /// </summary>
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// battleScore is field 5, a plain varint. A negative score would take ten bytes on the wire.
    /// </summary>
    private int _battleScore = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleScore
    {
      get { return _battleScore; }
      set { _battleScore = value; }
    }
    /// <summary>
    /// Field 6 nests the SpriteOutwardItem declared above. It is null unless the sender includes
    /// it.
    /// </summary>
    private global::ProtoAsyncArena.SpriteOutwardItem _outwardItem = default(global::ProtoAsyncArena.SpriteOutwardItem);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"outwardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::ProtoAsyncArena.SpriteOutwardItem))]
    public global::ProtoAsyncArena.SpriteOutwardItem outwardItem
    {
      get { return _outwardItem; }
      set { _outwardItem = value; }
    }
    /// <summary>
    /// Repeated field 7 holds this entry's own reward list. It is separate from the reward lists
    /// carried by the notify and daily reward messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
    [global::ProtoBuf.ProtoMember(7, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> rewardItems
    {
      get { return _rewardItems; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0412_AsyncArenaBattleResultNotifyMessage")]
  public partial class C0412_AsyncArenaBattleResultNotifyMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The notify carries one battle outcome: a type, two reward lists and four rank values. No
    /// field links it to a particular request message.
    /// </summary>
    public C0412_AsyncArenaBattleResultNotifyMessage() {}
    
    /// <summary>
    /// type is field 1. A value of 0 is not written, so a notify with only default values and empty
    /// lists encodes to zero bytes.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// rewardItems (field 2) and bestRewardItems (field 6) are separate readonly lists. Decoding
    /// fills each one only from its own field number, so entries never cross between them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> rewardItems
    {
      get { return _rewardItems; }
    }
  
    /// <summary>
    /// hisRank and nowRank are fields 3 and 4. They are carried side by side, and nothing here
    /// compares them.
    /// </summary>
    private int _hisRank = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hisRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hisRank
    {
      get { return _hisRank; }
      set { _hisRank = value; }
    }
    private int _nowRank = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nowRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nowRank
    {
      get { return _nowRank; }
      set { _nowRank = value; }
    }
    /// <summary>
    /// battleTime is field 5, a plain varint that defaults to 0. Its unit is not fixed by these
    /// contracts.
    /// </summary>
    private int _battleTime = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleTime
    {
      get { return _battleTime; }
      set { _battleTime = value; }
    }
    private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _bestRewardItems = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
    [global::ProtoBuf.ProtoMember(6, Name=@"bestRewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> bestRewardItems
    {
      get { return _bestRewardItems; }
    }
  
    /// <summary>
    /// targetOldRank and targetRank are fields 7 and 8. They are independent of hisRank and nowRank
    /// on the wire, even though all four are ints.
    /// </summary>
    private int _targetOldRank = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"targetOldRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetOldRank
    {
      get { return _targetOldRank; }
      set { _targetOldRank = value; }
    }
    private int _targetRank = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"targetRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetRank
    {
      get { return _targetRank; }
      set { _targetRank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0413_AsyncArenaRefReqMessage")]
  public partial class C0413_AsyncArenaRefReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This request declares no fields, so sending it costs only the message framing.
    /// </summary>
    public C0413_AsyncArenaRefReqMessage() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0413_AsyncArenaRefRespMessage")]
  public partial class C0413_AsyncArenaRefRespMessage : global::ProtoBuf.IExtensible {
    public C0413_AsyncArenaRefRespMessage() {}
    
    /// <summary>
    /// Repeated field 1 reuses AsyncSpriteDataItem. A refresh therefore decodes into the same entry
    /// shape as the list response's field 4, though under a different field number.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoAsyncArena.AsyncSpriteDataItem> _spriteDataItem = new global::System.Collections.Generic.List<global::ProtoAsyncArena.AsyncSpriteDataItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"spriteDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoAsyncArena.AsyncSpriteDataItem> spriteDataItem
    {
      get { return _spriteDataItem; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0414_AsyncArenaDailyRewardReqMessage")]
  public partial class C0414_AsyncArenaDailyRewardReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This request declares no fields and encodes to an empty payload.
    /// </summary>
    public C0414_AsyncArenaDailyRewardReqMessage() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0414_AsyncArenaDailyRewardRespMessage")]
  public partial class C0414_AsyncArenaDailyRewardRespMessage : global::ProtoBuf.IExtensible {
    public C0414_AsyncArenaDailyRewardRespMessage() {}
    
    /// <summary>
    /// Repeated field 1 is filled in wire order. It is separate from nextRewardItems in field 3.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> rewardItems
    {
      get { return _rewardItems; }
    }
  
    /// <summary>
    /// nextRank is field 2 and defaults to 0. An omitted value reads back as 0.
    /// </summary>
    private int _nextRank = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nextRank
    {
      get { return _nextRank; }
      set { _nextRank = value; }
    }
    /// <summary>
    /// Field 3 is a separate readonly list. A response without it decodes with an empty
    /// nextRewardItems, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _nextRewardItems = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"nextRewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> nextRewardItems
    {
      get { return _nextRewardItems; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0415_AsyncArenaRankReqMessage")]
  public partial class C0415_AsyncArenaRankReqMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This request has no fields. Its payload is empty, and any bytes received for it are kept
    /// only in the extension object.
    /// </summary>
    public C0415_AsyncArenaRankReqMessage() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
