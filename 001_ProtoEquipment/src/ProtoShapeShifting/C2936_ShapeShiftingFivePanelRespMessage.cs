/*
 * Protobuf-net reply contract with two repeated lists, ShapeShiftingFiveItem entries on tag 1 and
 * ShapeShiftingFiveAttrItem entries on tag 2, plus the fiveType int on tag 3.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2936_ShapeShiftingFivePanelRespMessage")]
    public class C2936_ShapeShiftingFivePanelRespMessage : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// Both lists are readonly and get-only, and protobuf-net appends decoded entries to them.
        /// They are never null, but either can be empty when its tag does not appear.
        /// </summary>
        private readonly List<ShapeShiftingFiveItem> _fiveItems = new List<ShapeShiftingFiveItem>();
        private readonly List<ShapeShiftingFiveAttrItem> _fiveAttrItems = new List<ShapeShiftingFiveAttrItem>();
        private int _fiveType;

        [ProtoMember(1, Name="fiveItems", DataFormat=DataFormat.Default)]
        public List<ShapeShiftingFiveItem> fiveItems {
            get { return this._fiveItems; }
        }

        [ProtoMember(2, Name="fiveAttrItems", DataFormat=DataFormat.Default)]
        public List<ShapeShiftingFiveAttrItem> fiveAttrItems {
            get { return this._fiveAttrItems; }
        }

        /// <summary>
        /// A fiveType of 0 is skipped on write and reads back as 0, the same as a missing field.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="fiveType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int fiveType {
            get { return this._fiveType; }
            set { this._fiveType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
