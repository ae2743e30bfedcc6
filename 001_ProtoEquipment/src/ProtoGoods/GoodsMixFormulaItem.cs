/*
 * One mix formula entry: srcId and srcNum in fields 1 and 2, a fee in field 3, and the targetInfo
 * goods as an embedded GoodsBaseItem in field 4. The three ints are TwosComplement varints skipped
 * at 0, and targetInfo is skipped while null, so a formula with a zero fee carries no field 3.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoGoodsCommon;

    [Serializable, ProtoContract(Name="GoodsMixFormulaItem")]
    public class GoodsMixFormulaItem : IExtensible
    {
        private int _srcId;
        private int _srcNum;
        private int _fee;
        /// <summary>
        /// Null until set or read; a formula read without field 4 leaves it null, so code showing
        /// the target must check it first.
        /// </summary>
        private GoodsBaseItem _targetInfo;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="srcId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int srcId
        {
            get
            {
                return this._srcId;
            }
            set
            {
                this._srcId = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="srcNum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int srcNum
        {
            get
            {
                return this._srcNum;
            }
            set
            {
                this._srcNum = value;
            }
        }

        /// <summary>
        /// Plain varint: a fee of 300 takes two bytes, AC 02, after its one-byte tag 18.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="fee", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int fee
        {
            get
            {
                return this._fee;
            }
            set
            {
                this._fee = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="targetInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GoodsBaseItem targetInfo
        {
            get
            {
                return this._targetInfo;
            }
            set
            {
                this._targetInfo = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
