/*
 * Defines the protobuf-net contracts for mount messages: a reply to shape activation, an on/off
 * request, two notifications keyed by a role id, a request with map coordinates, and an empty
 * request paired with a reply that lists role ids. The activation reply nests a
 * MountActiveOrTrainItem, which in turn holds a repeated attribute list and a MountTrainItem, so
 * one reply carries that whole tree. Each class keeps a private backing field per member and
 * exposes it through a property tagged with a fixed field number. Each `DefaultValue` matches the
 * field's initial value, so unset members add nothing to the payload. Each class also implements
 * IExtensible, so fields it does not declare are kept and written back out.
 */
using ProtoBuf;
using System.Collections.Generic;

///C0754_MountShapeActivateRespMessage
namespace ProtoMount
{
    [global::ProtoBuf.ProtoContract(Name = @"C0754_MountShapeActivateRespMessage")]
    [System.Serializable]
    public partial class C0754_MountShapeActivateRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor that protobuf-net uses to create the instance before it fills
        /// the fields from the stream.
        /// </summary>
        public C0754_MountShapeActivateRespMessage() { }

        private bool _success;

        /// <summary>
        /// Field 1. Because DefaultValue is false, a false success is never written, so a reader
        /// cannot tell an explicit false from a missing field; both read back as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        /// <summary>
        /// Starts as "" rather than null, matching DefaultValue(""). A fresh reply therefore reads
        /// an empty string, and an empty info is left off the wire.
        /// </summary>
        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private int _id;

        /// <summary>
        /// Written as a plain varint under tag byte 0x18 (field 3, wire type 0), so id 300 becomes
        /// 0x18 0xAC 0x02. A negative id takes ten bytes, because two's-complement varints are
        /// sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private MountActiveOrTrainItem _trainItem;

        /// <summary>
        /// Nested message under field 4. It stays null unless set, a null value is omitted from the
        /// wire, and it reads back as null, so callers must check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"trainItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MountActiveOrTrainItem))]
        public MountActiveOrTrainItem trainItem
        {
            get { return _trainItem; }
            set { _trainItem = value; }
        }
        private int _expiredTime;

        /// <summary>
        /// Field 5, encoded like id. A zero expiredTime is not sent and reads back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"expiredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expiredTime
        {
            get { return _expiredTime; }
            set { _expiredTime = value; }
        }
        /// <summary>
        /// Holds fields found on the wire whose numbers this class does not declare.
        /// GetExtensionObject creates the holder only when createIfMissing is true, so a message
        /// without unknown fields never allocates one.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0755_MountReqMessage
namespace ProtoMount
{
    [global::ProtoBuf.ProtoContract(Name = @"C0755_MountReqMessage")]
    [System.Serializable]
    public partial class C0755_MountReqMessage : global::ProtoBuf.IExtensible
    {
        public C0755_MountReqMessage() { }

        private bool _on;

        /// <summary>
        /// Field 1. Only true produces bytes (0x08 0x01); a request with on false serializes to an
        /// empty payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"on", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool on
        {
            get { return _on; }
            set { _on = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0756_MountNotifyMessage
namespace ProtoMount
{
    [global::ProtoBuf.ProtoContract(Name = @"C0756_MountNotifyMessage")]
    [System.Serializable]
    public partial class C0756_MountNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C0756_MountNotifyMessage() { }

        private int _roleId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private ProtoCommon.ShapeItem _mountShapeItem;

        /// <summary>
        /// Nested ProtoCommon message under field 2; it is omitted while null and reads back as
        /// null when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mountShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoCommon.ShapeItem))]
        public ProtoCommon.ShapeItem mountShapeItem
        {
            get { return _mountShapeItem; }
            set { _mountShapeItem = value; }
        }
        private bool _success;

        /// <summary>
        /// Field 3 here, unlike field 1 in C0754_MountShapeActivateRespMessage; the tag number is
        /// the wire identity, so the two must not be mixed up when copying.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///MountActiveOrTrainItem
namespace ProtoMount
{
    [global::ProtoBuf.ProtoContract(Name = @"MountActiveOrTrainItem")]
    [System.Serializable]
    public partial class MountActiveOrTrainItem : global::ProtoBuf.IExtensible
    {
        public MountActiveOrTrainItem() { }

        private int _type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Created with the object and readonly, with no setter, so protobuf-net adds decoded
        /// elements into this same list. Reading into an instance that already has items appends to
        /// them rather than replacing them.
        /// </summary>
        private readonly List<ProtoCommon.AttriTypeValueWithChangedItem> _attrItems = new List<ProtoCommon.AttriTypeValueWithChangedItem>();

        /// <summary>
        /// Repeated field 2. Each element is written as its own length-delimited record under tag
        /// byte 0x12, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueWithChangedItem> attrItems
        {
            get { return _attrItems; }
        }

        private MountTrainItem _mountTrainItem;

        /// <summary>
        /// Optional nested message under field 3; null means it is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mountTrainItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MountTrainItem))]
        public MountTrainItem mountTrainItem
        {
            get { return _mountTrainItem; }
            set { _mountTrainItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0757_MountSeatNotifyMessage
namespace ProtoMount
{
    [global::ProtoBuf.ProtoContract(Name = @"C0757_MountSeatNotifyMessage")]
    [System.Serializable]
    public partial class C0757_MountSeatNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C0757_MountSeatNotifyMessage() { }

        private int _roleId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private bool _seat;

        /// <summary>
        /// Field 2. A false seat is not written, so the receiver sees only roleId and reads seat as
        /// false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"seat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool seat
        {
            get { return _seat; }
            set { _seat = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0758_MountBusReqMessage
namespace ProtoMount
{
    [global::ProtoBuf.ProtoContract(Name = @"C0758_MountBusReqMessage")]
    [System.Serializable]
    public partial class C0758_MountBusReqMessage : global::ProtoBuf.IExtensible
    {
        public C0758_MountBusReqMessage() { }

        private bool _invite;

        /// <summary>
        /// Field 1. A false invite sends nothing for this member, and the reader gets false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"invite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool invite
        {
            get { return _invite; }
            set { _invite = value; }
        }
        private int _roleId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private float _mapX;

        /// <summary>
        /// FixedSize stores the float as four little-endian bytes after tag byte 0x1D (field 3,
        /// wire type 5), whatever its size. For example, 1.5f is sent as 0x1D 00 00 C0 3F, while
        /// 0.0f is omitted as the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mapX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }
        private float _mapY;

        /// <summary>
        /// Same fixed four-byte encoding under tag byte 0x25 (field 4, wire type 5).
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mapY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mapY
        {
            get { return _mapY; }
            set { _mapY = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0759_MountBusOutReqMessage
namespace ProtoMount
{
    [global::ProtoBuf.ProtoContract(Name = @"C0759_MountBusOutReqMessage")]
    [System.Serializable]
    public partial class C0759_MountBusOutReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares no fields, so it serializes to zero bytes unless extension data is present;
        /// only the message type carries meaning.
        /// </summary>
        public C0759_MountBusOutReqMessage() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0759_MountBusOutRespMessage
namespace ProtoMount
{
    [global::ProtoBuf.ProtoContract(Name = @"C0759_MountBusOutRespMessage")]
    [System.Serializable]
    public partial class C0759_MountBusOutRespMessage : global::ProtoBuf.IExtensible
    {
        public C0759_MountBusOutRespMessage() { }

        /// <summary>
        /// Readonly list with no setter; decoding appends into it. The list is not marked packed,
        /// so each id gets its own tag: roleIds [5, 7] is written as 0x08 0x05 0x08 0x07.
        /// </summary>
        private readonly List<int> _roleIds = new List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"roleIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> roleIds
        {
            get { return _roleIds; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
