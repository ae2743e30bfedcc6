/*
 * Protobuf-net contract carrying one int, shapeCdTime, under tag 1.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoBuf.ProtoContract(Name="C2928_ShapeShiftingCdNotifyMessage")]
    public class C2928_ShapeShiftingCdNotifyMessage : IExtensible {
        private IExtension extensionObject;
        private int _shapeCdTime;

        /// <summary>
        /// A value of 0 equals the default and is skipped, so a decoded 0 cannot be told apart from
        /// a missing field. With TwosComplement, any negative value costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="shapeCdTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeCdTime {
            get { return this._shapeCdTime; }
            set { this._shapeCdTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
