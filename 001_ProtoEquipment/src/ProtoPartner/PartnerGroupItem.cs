/*
 * Describes a partner group as a protobuf-net message holding groupId, attrPerc, level, playLock,
 * groupName and a list of PartnerGroupPointItem entries. Properties are declared out of tag order.
 * The encoding identifies each field only by its tag, so declaration order does not affect the
 * bytes. Every scalar is optional and omitted at its default.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoPartner
{
    [Serializable, ProtoContract(Name = @"PartnerGroupItem")]
    public class PartnerGroupItem : global::ProtoBuf.IExtensible
    {
        public PartnerGroupItem() {}
        
        private int _groupId;
        [ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        private int _attrPerc;
        [ProtoMember(2, IsRequired = false, Name=@"attrPerc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int attrPerc
        {
            get { return _attrPerc; }
            set { _attrPerc = value; }
        }

        /// <summary>
        /// pointItems carries tag 5 although it is declared third. protobuf-net fills this
        /// getter-only list by appending decoded points in stream order, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly List<PartnerGroupPointItem> _pointItems = new List<PartnerGroupPointItem>();
        [ProtoMember(5, Name=@"pointItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PartnerGroupPointItem> pointItems
        {
            get { return _pointItems; }
        }

        private string _groupName = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"groupName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string groupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        private int _level;
        /// <summary>
        /// level carries tag 3 and playLock tag 4 even though both are declared last. A new field
        /// must take a tag unused anywhere in this class, such as 7 or above.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private bool _playLock;
        [ProtoMember(4, IsRequired = false, Name=@"playLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool playLock
        {
            get { return _playLock; }
            set { _playLock = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
