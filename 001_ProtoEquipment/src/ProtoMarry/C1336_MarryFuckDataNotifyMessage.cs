/*
 * Protobuf-net message carrying two int counters at fields 1 and 2 and a TokenAndGoodsLiteItem
 * sub-message at field 3.
 */
using System;
using ProtoBuf;

namespace ProtoMarry
{
  [global::ProtoBuf.ProtoContract(Name=@"C1336_MarryFuckDataNotifyMessage")]
  [Serializable]
  public class C1336_MarryFuckDataNotifyMessage : IExtensible
  {
    public C1336_MarryFuckDataNotifyMessage() {}
    
    /// <summary>
    /// Zero is not written. Nothing in this class ties this value to maxFuckTimes, so the code that
    /// uses them must check any bound between the two.
    /// </summary>
    private int _curFuckTimes = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curFuckTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curFuckTimes
    {
      get { return _curFuckTimes; }
      set { _curFuckTimes = value; }
    }
    /// <summary>
    /// A varint like field 1, with key byte 0x10 ((2 &lt;&lt; 3) | 0); 0 is omitted.
    /// </summary>
    private int _maxFuckTimes = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxFuckTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxFuckTimes
    {
      get { return _maxFuckTimes; }
      set { _maxFuckTimes = value; }
    }
    /// <summary>
    /// Null by default and skipped on write, so a decoded message without field 3 leaves this null.
    /// When present, it is written length-prefixed under key byte 0x1A.
    /// </summary>
    private ProtoGoodsCommon.TokenAndGoodsLiteItem _liteItem = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"liteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoGoodsCommon.TokenAndGoodsLiteItem liteItem
    {
      get { return _liteItem; }
      set { _liteItem = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
