/*
 * Notification that a role put on equipment, carrying roleId, bodyType and resId as fields 1 to 3.
 * All three default to 0 and are left off the wire when they are 0.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0512_GoodsWearEquipNotifyMessage")]
    public class C0512_GoodsWearEquipNotifyMessage : IExtensible
    {
        private int _roleId;
        private int _bodyType;
        private int _resId;
        private IExtension extensionObject;

        /// <summary>
        /// ZigZag encoded, unlike roleId in the equipment detail messages: -1 is written as the
        /// one-byte varint 1 instead of taking ten bytes. A peer that decodes it as a plain varint
        /// would read 1, so both sides must agree on this format.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
        public int roleId
        {
            get
            {
                return this._roleId;
            }
            set
            {
                this._roleId = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="bodyType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int bodyType
        {
            get
            {
                return this._bodyType;
            }
            set
            {
                this._bodyType = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="resId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int resId
        {
            get
            {
                return this._resId;
            }
            set
            {
                this._resId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
