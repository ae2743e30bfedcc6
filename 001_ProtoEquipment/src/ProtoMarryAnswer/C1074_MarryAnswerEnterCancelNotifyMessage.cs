/*
 * Defines a protobuf-net notification whose only payload is the text info at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1074_MarryAnswerEnterCancelNotifyMessage")]
    public class C1074_MarryAnswerEnterCancelNotifyMessage : IExtensible
    {
        /// <summary>
        /// Initialised to empty, so a message with no tag 1 yields an empty string. An empty info
        /// is omitted on write, which gives a zero-length message.
        /// </summary>
        private string _info = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
