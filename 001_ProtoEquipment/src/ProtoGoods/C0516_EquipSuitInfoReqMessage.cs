/*
 * Asks for a suit by its integer suitId in field 1; the matching reply carries a suitId of its own
 * in field 2.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0516_EquipSuitInfoReqMessage")]
    public class C0516_EquipSuitInfoReqMessage : IExtensible
    {
        private int _suitId;
        private IExtension extensionObject;

        /// <summary>
        /// A suitId of 0 equals the default and is not written, and this message then serializes to
        /// zero bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="suitId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int suitId
        {
            get
            {
                return this._suitId;
            }
            set
            {
                this._suitId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
