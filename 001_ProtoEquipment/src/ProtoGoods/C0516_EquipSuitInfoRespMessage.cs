/*
 * Reply describing an equipment suit: a status flag, suitId and suitName, then the repeated int
 * places in field 4 and the repeated EquipSuitAttriItem entries in field 5. Scalar fields are
 * skipped on write when they hold their defaults of false, 0 and the empty string. Both lists are
 * filled by appending into the readonly lists created with the object.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="C0516_EquipSuitInfoRespMessage")]
    public class C0516_EquipSuitInfoRespMessage : IExtensible
    {
        /// <summary>
        /// Defaults to false, which is not written, so a reply with status false carries no field 1
        /// at all.
        /// </summary>
        private bool _status;
        private int _suitId;
        private string _suitName = string.Empty;
        private IExtension extensionObject;
        private readonly List<int> _places = new List<int>();
        private readonly List<EquipSuitAttriItem> _items = new List<EquipSuitAttriItem>();

        [ProtoMember(1, IsRequired=false, Name="status", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="suitId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int suitId
        {
            get
            {
                return this._suitId;
            }
            set
            {
                this._suitId = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="suitName", DataFormat=DataFormat.Default), DefaultValue("")]
        public string suitName
        {
            get
            {
                return this._suitName;
            }
            set
            {
                this._suitName = value;
            }
        }

        /// <summary>
        /// Not packed: each int is written with its own field-4 tag, so the places 1, 2, 3 take six
        /// bytes, rather than five in packed form.
        /// </summary>
        [ProtoMember(4, Name="places", DataFormat=DataFormat.TwosComplement)]
        public List<int> places
        {
            get
            {
                return this._places;
            }
        }

        [ProtoMember(5, Name="items", DataFormat=DataFormat.Default)]
        public List<EquipSuitAttriItem> items
        {
            get
            {
                return this._items;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
