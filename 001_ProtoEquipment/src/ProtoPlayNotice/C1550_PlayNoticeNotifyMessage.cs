/*
 * Describes a list of play entries plus one overall open level as protobuf-net contracts.
 * C1550_PlayNoticeNotifyMessage holds the repeated PlayItem field, and each PlayItem carries its
 * own name, level, icon and detail text. Both types keep unknown fields in a lazily created
 * extension object, so data from a wider schema survives a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoPlayNotice
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1550_PlayNoticeNotifyMessage")]
    public class C1550_PlayNoticeNotifyMessage : IExtensible
    {
        /// <summary>
        /// Repeated field 1 is written as one length-prefixed PlayItem record per element, in list
        /// order, and an empty list writes nothing. Decoding appends to this same list instance,
        /// which is why there is no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoPlayNotice.PlayItem> _playItems = new global::System.Collections.Generic.List<ProtoPlayNotice.PlayItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"playItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoPlayNotice.PlayItem> playItems
        {
            get { return _playItems; }
        }

        /// <summary>
        /// Field 2 of the outer message is separate from PlayItem.openLevel, which is field 2
        /// inside each item; field numbers are scoped per contract, so the two never collide.
        /// </summary>
        private int _openLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int openLevel
        {
            get { return _openLevel; }
            set { _openLevel = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayItem")]
    public class PlayItem : IExtensible
    {
        /// <summary>
        /// A null assigned here is not written, so the receiver sees the empty-string default
        /// instead.
        /// </summary>
        private string _playName = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playName
        {
            get { return _playName; }
            set { _playName = value; }
        }

        private int _openLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int openLevel
        {
            get { return _openLevel; }
            set { _openLevel = value; }
        }

        private int _iconId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        private string _detail = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
