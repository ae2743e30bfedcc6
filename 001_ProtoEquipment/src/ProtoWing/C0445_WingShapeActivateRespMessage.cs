/*
 * Carries a success flag, an info string, an integer id, a nested
 * ProtoMount.MountActiveOrTrainItem and an integer expiredTime under tags 1 to 5 in order. Scalars
 * equal to their defaults and a null trainItem are left out of the encoding. Fields with unknown
 * tags go to the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0445_WingShapeActivateRespMessage")]
    [Serializable]
    public partial class C0445_WingShapeActivateRespMessage : IExtensible
    {
        private bool _success = default(bool);
        private string _info = string.Empty;
        private int _id = default(int);
        /// <summary>
        /// Null unless set; an absent tag 4 leaves it null, so receivers must check for null.
        /// </summary>
        private ProtoMount.MountActiveOrTrainItem _trainItem = null;
        /// <summary>
        /// Stored as a signed 32-bit int. A negative value is valid on the wire but costs 10 bytes
        /// as a varint, and 0 is omitted.
        /// </summary>
        private int _expiredTime = default(int);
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
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"trainItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoMount.MountActiveOrTrainItem trainItem
        {
            get { return _trainItem; }
            set { _trainItem = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"expiredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int expiredTime
        {
            get { return _expiredTime; }
            set { _expiredTime = value; }
        }

        /// <summary>
        /// Extensible.GetExtensionObject creates this lazily when createIfMissing is true;
        /// otherwise it stays null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
