/*
 * Protobuf-net element contract pairing an int shapeId with an int shapePersistTime, on tags 1 and
 * 2.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ShapeShiftingPersistTimeItem")]
    public class ShapeShiftingPersistTimeItem : IExtensible {
        private IExtension extensionObject;
        private int _shapeId;
        private int _shapePersistTime;

        /// <summary>
        /// Both fields default to 0 and are omitted when 0. An entry with shapeId 3 and
        /// shapePersistTime 0 encodes as just two bytes, 0x08 0x03.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="shapeId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapeId {
            get { return this._shapeId; }
            set { this._shapeId = value; }
        }

        [ProtoMember(2, IsRequired=false, Name="shapePersistTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shapePersistTime {
            get { return this._shapePersistTime; }
            set { this._shapePersistTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
