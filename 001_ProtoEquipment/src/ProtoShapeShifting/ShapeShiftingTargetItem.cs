/*
 * Protobuf-net element contract for one entry with targetId, targetDetail text, current and
 * maximum progress, a targetGoId and an iconId, on tags 1 to 6.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ShapeShiftingTargetItem")]
    public class ShapeShiftingTargetItem : IExtensible {
        private IExtension extensionObject;
        private int _targetId;
        /// <summary>
        /// progressCur and progressMax are plain ints set separately, with no relation kept between
        /// them. A progressMax of 0 is a legal, unwritten default, so dividing by it needs a check.
        /// </summary>
        private int _progressCur;
        private int _progressMax;
        private int _targetGoId;
        private int _iconId;
        private string _targetDetail = string.Empty;

        [ProtoMember(1, IsRequired=false, Name="targetId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int targetId {
            get { return this._targetId; }
            set { this._targetId = value; }
        }

        [ProtoMember(2, IsRequired=false, Name="targetDetail", DataFormat=DataFormat.Default), DefaultValue("")]
        public string targetDetail {
            get { return this._targetDetail; }
            set { this._targetDetail = value; }
        }

        /// <summary>
        /// Worked encoding: progressCur 3 and progressMax 10 encode as 0x18 0x03 0x20 0x0A. With
        /// progressCur 0, the first pair is dropped.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="progressCur", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int progressCur {
            get { return this._progressCur; }
            set { this._progressCur = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="progressMax", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int progressMax {
            get { return this._progressMax; }
            set { this._progressMax = value; }
        }

        /// <summary>
        /// targetGoId is an int varint here, unlike the string goId members elsewhere in this
        /// namespace.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="targetGoId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int targetGoId {
            get { return this._targetGoId; }
            set { this._targetGoId = value; }
        }

        [ProtoMember(6, IsRequired=false, Name="iconId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iconId {
            get { return this._iconId; }
            set { this._iconId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
