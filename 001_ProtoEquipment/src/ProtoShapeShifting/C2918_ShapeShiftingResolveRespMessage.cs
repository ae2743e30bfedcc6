/*
 * Response body with four fields as tags 1 to 4: a repeated instanceIdArr, result, info and a
 * repeated list of ProtoGoodsCommon.TokenAndGoodsLiteItem rewards. Both lists are created with the
 * object and exposed without setters. protobuf-net fills them by adding items while reading, and
 * callers fill them the same way before writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoShapeShifting
{
    [Serializable]
    [ProtoContract(Name="C2918_ShapeShiftingResolveRespMessage")]
    public class C2918_ShapeShiftingResolveRespMessage : IExtensible
    {
        /// <summary>
        /// readonly keeps the list instance fixed. An empty list writes nothing for tag 1, and
        /// reading into an object that already holds items appends to them.
        /// </summary>
        private readonly List<string> _instanceIdArr = new List<string>();
        private int _result;
        private string _info = string.Empty;
        private readonly List<ProtoGoodsCommon.TokenAndGoodsLiteItem> _rewards = new List<ProtoGoodsCommon.TokenAndGoodsLiteItem>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="instanceIdArr", DataFormat=DataFormat.Default)]
        public List<string> instanceIdArr
        {
            get { return this._instanceIdArr; }
        }
        
        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        
        [ProtoMember(3, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }

        [ProtoMember(4, Name="rewards", DataFormat=DataFormat.Default)]
        public List<ProtoGoodsCommon.TokenAndGoodsLiteItem> rewards
        {
            get { return this._rewards; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
