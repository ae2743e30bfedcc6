/*
 * Protobuf-net element contract with a level int on tag 1 and name and detail strings on tags 2
 * and 4.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ShapeShiftingVerveDataItem")]
    public class ShapeShiftingVerveDataItem : IExtensible {
        private IExtension extensionObject;
        private int _level;
        private string _name = string.Empty;
        private string _detail = string.Empty;

        /// <summary>
        /// No member uses tag 3. When decoding, a tag 3 field is kept in extensionObject through
        /// IExtensible and written back on re-encode, and any new member given tag 3 would start
        /// reading that data.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int level {
            get { return this._level; }
            set { this._level = value; }
        }

        [ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name {
            get { return this._name; }
            set { this._name = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="detail", DataFormat=DataFormat.Default), DefaultValue("")]
        public string detail {
            get { return this._detail; }
            set { this._detail = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
