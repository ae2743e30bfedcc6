/*
 * Carries one integer, type, as field 1 of a protobuf-net request. C1101_RoleAttrPanelRespMessage
 * declares a member of the same name under field 6.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAttri
{
    [Serializable, ProtoContract(Name="C1101_RoleAttrPanelReqMessage")]
    public class C1101_RoleAttrPanelReqMessage : IExtensible
    {
        /// <summary>
        /// The default 0 is not written, so a request with type 0 serializes to an empty body
        /// unless unknown fields were kept.
        /// </summary>
        private int _type;
        [ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
