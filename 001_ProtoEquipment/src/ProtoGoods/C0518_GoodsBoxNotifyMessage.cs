/*
 * Notification carrying one TokenAndGoodsItem in field 1 plus two repeated lists, activeItems and
 * resolveItems, in fields 2 and 3. The member named items holds a single embedded message, not a
 * list.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoGoodsCommon;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="C0518_GoodsBoxNotifyMessage")]
    public class C0518_GoodsBoxNotifyMessage : IExtensible
    {
        /// <summary>
        /// Null by default and not written while null, so readers must handle a missing field 1.
        /// </summary>
        private TokenAndGoodsItem _items;
        private IExtension extensionObject;
        /// <summary>
        /// Readonly list: deserialization adds to it, and an empty list writes nothing, so an empty
        /// list and an absent field read the same.
        /// </summary>
        private readonly List<GoodsActiveItem> _activeItems = new List<GoodsActiveItem>();
        private readonly List<GoodsResolveItem> _resolveItems = new List<GoodsResolveItem>();

        [ProtoMember(1, IsRequired=false, Name="items", DataFormat=DataFormat.Default), DefaultValue(null)]
        public TokenAndGoodsItem items
        {
            get
            {
                return this._items;
            }
            set
            {
                this._items = value;
            }
        }

        [ProtoMember(2, Name="activeItems", DataFormat=DataFormat.Default)]
        public List<GoodsActiveItem> activeItems
        {
            get
            {
                return this._activeItems;
            }
        }

        [ProtoMember(3, Name="resolveItems", DataFormat=DataFormat.Default)]
        public List<GoodsResolveItem> resolveItems
        {
            get
            {
                return this._resolveItems;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
