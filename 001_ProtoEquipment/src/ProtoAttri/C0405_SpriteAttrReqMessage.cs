/*
 * Carries a roleId and roleType pair as a protobuf-net request, with both written as plain
 * varints.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAttri
{
    [Serializable, ProtoContract(Name="C0405_SpriteAttrReqMessage")]
    public class C0405_SpriteAttrReqMessage : IExtensible
    {
        private int _roleId;
        private int _roleType;
        /// <summary>
        /// Here roleId uses TwosComplement, so a negative id costs ten bytes. A value written by a
        /// ZigZag field 1 would decode here as a different number.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
