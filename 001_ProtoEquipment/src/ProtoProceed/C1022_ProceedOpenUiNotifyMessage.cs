/*
 * Carries four optional int ids, for module, panel, function and goods, as protobuf-net fields 1
 * to 4, plus an extension slot for unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoProceed
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1022_ProceedOpenUiNotifyMessage")]
    public class C1022_ProceedOpenUiNotifyMessage : IExtensible
    {
        /// <summary>
        /// Each id is a varint that is skipped at 0, so a notification that sets only panelId = 3
        /// and goodsId = 200 encodes as 0x10 0x03 0x20 0xC8 0x01, five bytes.
        /// </summary>
        private int _moduleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"moduleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moduleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }

        private int _panelId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"panelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int panelId
        {
            get { return _panelId; }
            set { _panelId = value; }
        }

        private int _functionId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int functionId
        {
            get { return _functionId; }
            set { _functionId = value; }
        }

        private int _goodsId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        /// <summary>
        /// Stays null until it is requested with createIfMissing true, so messages without unknown
        /// fields carry no extra object.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
