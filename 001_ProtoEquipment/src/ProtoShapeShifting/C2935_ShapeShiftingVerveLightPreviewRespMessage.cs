/*
 * Protobuf-net reply contract with an int result, info text and an int score, on tags 1 to 3.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="C2935_ShapeShiftingVerveLightPreviewRespMessage")]
    public class C2935_ShapeShiftingVerveLightPreviewRespMessage : IExtensible {
        private int _result;
        private int _score;
        private IExtension extensionObject;
        private string _info = string.Empty;

        /// <summary>
        /// result and score use TwosComplement varints. A value of 0 is skipped; 100 takes one key
        /// byte plus one value byte; a negative value takes ten value bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result {
            get { return this._result; }
            set { this._result = value; }
        }

        /// <summary>
        /// info starts empty and still reads as empty when tag 2 is absent, so callers never see
        /// null from a decode.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
        public string info {
            get { return this._info; }
            set { this._info = value; }
        }

        [ProtoMember(3, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int score {
            get { return this._score; }
            set { this._score = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
