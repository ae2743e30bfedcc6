/*
 * Describes one entry of the list in C1101_RoleAttrPanelRespMessage. It holds an integer attribute
 * type, a text value, an info string and an integer category, each an optional protobuf-net field.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAttri
{
    [Serializable, ProtoContract(Name="ShowAttrInfoItem")]
    public class ShowAttrInfoItem : IExtensible
    {
        private int _attrType;
        /// <summary>
        /// value is held as a string rather than a number. Whatever text arrives is kept as sent
        /// and is not parsed here.
        /// </summary>
        private string _value = string.Empty;
        private string _info = string.Empty;
        private int _category;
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
            // Inside this setter, value is the implicit setter parameter, not the property of the
            // same name. This line therefore stores the incoming string.
            set { _value = value; }
        }
        [ProtoMember(3, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [ProtoMember(4, IsRequired = false, Name="category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int category
        {
            get { return _category; }
            set { _category = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
