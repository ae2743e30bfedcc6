/*
 * Pairs a role, given by roleId and roleType, with a repeated list of
 * ProtoCommon.AttriTypeValueItem entries in one protobuf-net message. protobuf-net reads the list
 * in place under field 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAttri
{
    [Serializable, ProtoContract(Name="C0400_AttriChangeRespMessage")]
    public class C0400_AttriChangeRespMessage : IExtensible
    {
        private int _roleId;
        private int _roleType;
        private readonly List<ProtoCommon.AttriTypeValueItem> _attriList = new List<ProtoCommon.AttriTypeValueItem>();
        /// <summary>
        /// roleId uses ZigZag, unlike roleType here and unlike roleId in
        /// C0405_SpriteAttrReqMessage. ZigZag writes -1 as 1 and 1 as 2, so small negatives stay
        /// one byte. A peer that reads field 1 as TwosComplement gets a different number without
        /// any error.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
        [ProtoMember(3, Name="attriList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueItem> attriList
        {
            get { return this._attriList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
