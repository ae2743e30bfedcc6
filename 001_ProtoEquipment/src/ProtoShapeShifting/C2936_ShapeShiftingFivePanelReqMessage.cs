/*
 * Protobuf-net request contract carrying one int, fiveType, under tag 1.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2936_ShapeShiftingFivePanelReqMessage")]
    public class C2936_ShapeShiftingFivePanelReqMessage : IExtensible {
        private IExtension extensionObject;
        private int _fiveType;

        /// <summary>
        /// A fiveType of 0 equals the default and is not written, so a request for type 0 encodes
        /// to zero bytes and decodes back to 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="fiveType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int fiveType {
            get { return this._fiveType; }
            set { this._fiveType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
