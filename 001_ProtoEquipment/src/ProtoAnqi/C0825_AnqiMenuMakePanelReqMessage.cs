/*
 * Asks for the make panel of one anqi with a protobuf-net request whose only field is anqiId at
 * number 1. That field is a plain varint and is omitted from the wire when it is 0.
 */
using System;
using ProtoBuf;

namespace ProtoAnqi
{
    /// <summary>
    /// 请求指定暗器制作面板
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0825_AnqiMenuMakePanelReqMessage")]
    public partial class C0825_AnqiMenuMakePanelReqMessage : IExtensible
    {
        private int _anqiId;

        [ProtoMember(1, IsRequired = false, Name = @"anqiId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int anqiId
        {
            get { return _anqiId; }
            set { _anqiId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
