/*
 * Declares a protobuf-net message holding a list of PuzzleDataItem and a shop id, and declares
 * PuzzleDataItem itself. Each PuzzleDataItem is a flat record of ints and one string, with no
 * nested messages. It has no chip or attribute lists like PuzzleItem, so one message can carry
 * many groups in few bytes. Each member left at its default is omitted from the wire.
 */
using System;

namespace ProtoPuzzle
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0882_PuzzleListNotifyMessage")]
    public class C0882_PuzzleListNotifyMessage : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Readonly and get-only. protobuf-net adds one PuzzleDataItem per tag 1 element, in wire
        /// order, and appends to any entries already present. An empty list sends nothing and a
        /// reader sees an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PuzzleDataItem> _dataItem = new global::System.Collections.Generic.List<PuzzleDataItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"dataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PuzzleDataItem> dataItem
        {
            get { return _dataItem; }
        }
  
        /// <summary>
        /// A tag 2 varint, independent of the list. Zero is omitted.
        /// </summary>
        private int _shopId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PuzzleDataItem")]
    public class PuzzleDataItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries a group id at tag 1 like PuzzleItem.groupId, but this is a separate contract
        /// with its own tag layout after tag 2.
        /// </summary>
        private int _groupId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        private string _puzzleName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"puzzleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string puzzleName
        {
            get { return _puzzleName; }
            set { _puzzleName = value; }
        }
        /// <summary>
        /// A tag 3 varint. For example, 60 is one payload byte after key 0x18, while 200 needs two.
        /// </summary>
        private int _openLevel = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int openLevel
        {
            get { return _openLevel; }
            set { _openLevel = value; }
        }
        private int _imageId = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int imageId
        {
            get { return _imageId; }
            set { _imageId = value; }
        }
        /// <summary>
        /// A plain int copy of a strengthen level at tag 5. It is not tied to any
        /// PuzzleStrengthenAttrItem in these classes.
        /// </summary>
        private int _strengthenLevel = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strengthenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int strengthenLevel
        {
            get { return _strengthenLevel; }
            set { _strengthenLevel = value; }
        }
        private int _quality = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        /// <summary>
        /// frontImageId and backImageId are separate tags 7 and 8, each omitted when zero.
        /// </summary>
        private int _frontImageId = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"frontImageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int frontImageId
        {
            get { return _frontImageId; }
            set { _frontImageId = value; }
        }
        private int _backImageId = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"backImageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int backImageId
        {
            get { return _backImageId; }
            set { _backImageId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
