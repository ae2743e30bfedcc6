/*
 * Holds an attribute type and its text value as a protobuf-net message. Its two fields match the
 * first two of ShowAttrInfoItem in number, name and format. Bytes written from either type can be
 * read as the other, and ShowAttrInfoItem's extra fields end up in the extension store.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAttri
{
    [Serializable, ProtoContract(Name="ShowAttrItem")]
    public class ShowAttrItem : IExtensible
    {
        private int _attrType;
        private string _value = string.Empty;
        [ProtoMember(1, IsRequired = false, Name="attrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attrType
        {
            get { return _attrType; }
            set { _attrType = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
