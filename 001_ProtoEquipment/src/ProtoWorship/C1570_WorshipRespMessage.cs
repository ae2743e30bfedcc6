/*
 * Returns an integer result (tag 1), an info string (tag 2) and an integer curTimes (tag 3) in a
 * protobuf-net message. Each is optional and omitted when it equals its default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWorship
{
    [global::ProtoBuf.ProtoContract(Name = @"C1570_WorshipRespMessage")]
    [Serializable]
    public partial class C1570_WorshipRespMessage : IExtensible
    {
        private int _result = default(int);
        /// <summary>
        /// Empty by default, so info is "" rather than null when tag 2 is absent.
        /// </summary>
        private string _info = string.Empty;
        private int _curTimes = default(int);
        /// <summary>
        /// result and curTimes are plain varints. A result of 0 and an absent result read the same,
        /// so any meaning given to 0 must also hold for an empty message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"curTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curTimes
        {
            get { return _curTimes; }
            set { _curTimes = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
