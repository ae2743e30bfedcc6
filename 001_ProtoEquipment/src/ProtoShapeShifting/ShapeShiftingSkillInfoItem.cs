/*
 * Describes one skill entry as a protobuf contract with six fields as tags 1 to 6: indexId,
 * skillName, iconId, skillLevel, detail and quality. Each is optional with a DefaultValue, so a
 * value equal to it is left off the wire and read back as that default. Unknown tags received with
 * it are kept in the extension object returned by GetExtensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="ShapeShiftingSkillInfoItem")]
    public class ShapeShiftingSkillInfoItem : IExtensible
    {
        /// <summary>
        /// indexId, iconId, skillLevel and quality are TwosComplement varints. 0 is not written, so
        /// a reader gets 0 for both an unset field and an explicit 0.
        /// </summary>
        private int _indexId;
        private string _skillName = string.Empty;
        private int _iconId;
        private int _skillLevel;
        /// <summary>
        /// skillName and detail are length-prefixed strings; a reader gets the declared default
        /// when either tag is absent.
        /// </summary>
        private string _detail = string.Empty;
        private int _quality;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=false, Name="indexId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int indexId
        {
            get { return this._indexId; }
            set { this._indexId = value; }
        }
        
        [ProtoMember(2, IsRequired=false, Name="skillName", DataFormat=DataFormat.Default), DefaultValue("")]
        public string skillName
        {
            get { return this._skillName; }
            set { this._skillName = value; }
        }
        
        [ProtoMember(3, IsRequired=false, Name="iconId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iconId
        {
            get { return this._iconId; }
            set { this._iconId = value; }
        }
        
        [ProtoMember(4, IsRequired=false, Name="skillLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int skillLevel
        {
            get { return this._skillLevel; }
            set { this._skillLevel = value; }
        }
        
        [ProtoMember(5, IsRequired=false, Name="detail", DataFormat=DataFormat.Default), DefaultValue("")]
        public string detail
        {
            get { return this._detail; }
            set { this._detail = value; }
        }
        
        [ProtoMember(6, IsRequired=false, Name="quality", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int quality
        {
            get { return this._quality; }
            set { this._quality = value; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
