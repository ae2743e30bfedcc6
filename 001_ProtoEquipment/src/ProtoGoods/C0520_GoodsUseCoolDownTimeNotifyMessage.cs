/*
 * Notification pairing a coolDownId with a coolDownTime, both plain varints in fields 1 and 2 that
 * are left off the wire when 0.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0520_GoodsUseCoolDownTimeNotifyMessage")]
    public class C0520_GoodsUseCoolDownTimeNotifyMessage : IExtensible
    {
        private int _coolDownId;
        private int _coolDownTime;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="coolDownId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int coolDownId
        {
            get
            {
                return this._coolDownId;
            }
            set
            {
                this._coolDownId = value;
            }
        }

        /// <summary>
        /// No unit is fixed here. A value of 0 is not written and reads back the same as an absent
        /// field, and a negative value costs ten bytes as a TwosComplement varint.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="coolDownTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int coolDownTime
        {
            get
            {
                return this._coolDownTime;
            }
            set
            {
                this._coolDownTime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
