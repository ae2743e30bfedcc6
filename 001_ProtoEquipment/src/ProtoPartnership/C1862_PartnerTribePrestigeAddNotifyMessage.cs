/*
 * Carries a notification about partner tribe prestige as a protobuf-net contract with five
 * properties on field numbers 1 to 5, plus an extension slot that keeps any fields the reader does
 * not know. Decoding fills a fresh instance through the setters and the getter-only goods list.
 * Encoding writes each scalar only when it differs from its declared default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoPartnership
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1862_PartnerTribePrestigeAddNotifyMessage")]
    public class C1862_PartnerTribePrestigeAddNotifyMessage : IExtensible
    {
        private int _tribeId;
        public C1862_PartnerTribePrestigeAddNotifyMessage()
        {
        }
        
        /// <summary>
        /// Written as a plain varint with tag byte 0x08 (field 1, wire type 0), so a tribeId of 5
        /// costs two bytes and a negative id takes ten. A value of 0 is not written at all because
        /// it equals the DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tribeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tribeId
        {
            get { return _tribeId; }
            set { _tribeId = value; }
        }
        private int _prestigeValue;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prestigeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int prestigeValue
        {
            get { return _prestigeValue; }
            set { _prestigeValue = value; }
        }
        private bool _isLevelUp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isLevelUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isLevelUp
        {
            get { return _isLevelUp; }
            set { _isLevelUp = value; }
        }
        /// <summary>
        /// Starts as empty rather than null, so a message that omits field 4 still reads back as an
        /// empty string.
        /// </summary>
        private string _prestigeLevelName = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"prestigeLevelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string prestigeLevelName
        {
            get { return _prestigeLevelName; }
            set { _prestigeLevelName = value; }
        }
        private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsLiteItem> _goods = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsLiteItem>();
        [global::ProtoBuf.ProtoMember(5, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsLiteItem> goods
        {
            get { return _goods; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
