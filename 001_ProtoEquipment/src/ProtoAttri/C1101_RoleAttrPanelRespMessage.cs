/*
 * Returns a list of ShowAttrInfoItem entries together with five optional integer and string
 * members in one protobuf-net message. The list is read in place under field 1. The other members
 * use fields 2 to 6, and each is left out of the stream when it equals its default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAttri
{
    [Serializable, ProtoContract(Name="C1101_RoleAttrPanelRespMessage")]
    public class C1101_RoleAttrPanelRespMessage : IExtensible
    {
        /// <summary>
        /// The list is get-only and readonly, so protobuf-net appends decoded items here.
        /// Deserializing into an instance that already holds items adds to them instead of
        /// replacing them.
        /// </summary>
        private readonly List<ShowAttrInfoItem> _items = new List<ShowAttrInfoItem>();
        private int _worldLevel;
        private int _ratio;
        private int _integral;
        /// <summary>
        /// Starts as empty, so an omitted gradeName reads back as an empty string, not null.
        /// </summary>
        private string _gradeName = string.Empty;
        private int _type;
        [ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ShowAttrInfoItem> items
        {
            get { return this._items; }
        }
        [ProtoMember(2, IsRequired = false, Name="worldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int worldLevel
        {
            get { return _worldLevel; }
            set { _worldLevel = value; }
        }
        [ProtoMember(3, IsRequired = false, Name="ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }
        [ProtoMember(4, IsRequired = false, Name="integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int integral
        {
            get { return _integral; }
            set { _integral = value; }
        }
        [ProtoMember(5, IsRequired = false, Name="gradeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gradeName
        {
            get { return _gradeName; }
            set { _gradeName = value; }
        }
        /// <summary>
        /// The shared name type does not link this member to the request's field 1 on the wire.
        /// Each message binds type to its own field number, here 6.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
