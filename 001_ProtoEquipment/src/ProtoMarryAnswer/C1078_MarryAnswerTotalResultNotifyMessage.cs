/*
 * Defines a protobuf-net notification whose only member is an optional nested TokenAndGoodsItem at
 * tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1078_MarryAnswerTotalResultNotifyMessage")]
    public class C1078_MarryAnswerTotalResultNotifyMessage : IExtensible
    {
        /// <summary>
        /// Null by default and omitted when null. A message with no item therefore serializes empty
        /// and deserializes with item still null.
        /// </summary>
        private TokenAndGoodsItem _item = default(TokenAndGoodsItem);
        [ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TokenAndGoodsItem item
        {
            get { return _item; }
            set { _item = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
