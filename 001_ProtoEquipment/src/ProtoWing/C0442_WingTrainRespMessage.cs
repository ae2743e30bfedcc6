/*
 * Carries a success flag, an info string, a nested ProtoMount.MountActiveOrTrainItem, an integer
 * newNum, a bool up and an integer newShapeId. The tags used are 1, 2, 5, 7, 8 and 9; fields under
 * tags 3, 4 or 6 have no property here and land in the extension object. Each field is optional
 * and defaults to false, empty, null or 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0442_WingTrainRespMessage")]
    [Serializable]
    public partial class C0442_WingTrainRespMessage : IExtensible
    {
        private bool _success = default(bool);
        private string _info = string.Empty;
        /// <summary>
        /// Typed from the ProtoMount namespace and null by default. When it is null, tag 5 is not
        /// written and readers get null back.
        /// </summary>
        private ProtoMount.MountActiveOrTrainItem _trainItem = null;
        private int _newNum = default(int);
        private bool _up = default(bool);
        private int _newShapeId = default(int);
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
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"trainItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoMount.MountActiveOrTrainItem trainItem
        {
            get { return _trainItem; }
            set { _trainItem = value; }
        }
        /// <summary>
        /// Varint-encoded; a newNum of 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"newNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int newNum
        {
            get { return _newNum; }
            set { _newNum = value; }
        }
        /// <summary>
        /// Encoded as a varint bool; a false up is omitted, so receivers cannot tell false from
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"up", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool up
        {
            get { return _up; }
            set { _up = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"newShapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int newShapeId
        {
            get { return _newShapeId; }
            set { _newShapeId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
