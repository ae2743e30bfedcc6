/*
 * Returns a success flag (tag 1), an info string (tag 2) and an integer id (tag 3) in a
 * protobuf-net message. Each is omitted from the encoding when it equals its default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0444_WingShapeChangeRespMessage")]
    [Serializable]
    public partial class C0444_WingShapeChangeRespMessage : IExtensible
    {
        private bool _success = default(bool);
        /// <summary>
        /// Starting at string.Empty means info is not null after construction unless a caller
        /// assigns null.
        /// </summary>
        private string _info = string.Empty;
        private int _id = default(int);
        /// <summary>
        /// A false success is not written, so an empty payload reads as success false, info empty
        /// and id 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
