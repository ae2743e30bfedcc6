/*
 * Builds a tree of id and name nodes. Each AuctionInfoItem holds child AuctionInfoItem entries
 * under field 3, written as nested messages to any depth. C0850_AuctionInfoNotifyMessage keeps two
 * lists of these nodes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAuction
{
    [Serializable, ProtoContract(Name="AuctionInfoItem")]
    public class AuctionInfoItem : IExtensible
    {
        private int _id;
        private string _name = string.Empty;
        /// <summary>
        /// A leaf is a node whose list is empty. The list is created with the object and only
        /// filled in place, so it is never null. A node with no children writes nothing for field
        /// 3.
        /// </summary>
        private readonly List<AuctionInfoItem> _subItems = new List<AuctionInfoItem>();
        [ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [ProtoMember(3, Name="subItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuctionInfoItem> subItems
        {
            get { return this._subItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
